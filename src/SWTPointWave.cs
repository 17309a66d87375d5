/*
 * Draws one measurement point's waveform, taken from a CPPTController, in a WinForms user control.
 * The control has three picture boxes: the left box shows an amplitude multiplier, the bottom box
 * shows a millisecond time axis, and the main box shows either the time-domain wave (PointWaveType
 * 0) or its spectrum (PointWaveType 1). Reset must run first: it binds the controller and sets
 * _canShow, and until then every paint and mouse handler draws only backgrounds or returns.
 * RePaint reads the time window from the controller, and RefreshAll turns it into milliseconds per
 * pixel, which all the drawing and mouse-to-time conversions share. Clicks and context-menu
 * actions change the current point through the controller, usually after SaveOperate, and then
 * raise WaveClickEvent with a ChangeTimeState value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using BSE.Windows.Forms;

namespace TorreDex
{
    /// <summary>
    /// Holds the controller reference and the view state shared by the paint and mouse handlers:
    /// the time window, milliseconds per pixel, and the pixel positions of the cursor and the
    /// picked time.
    /// </summary>
    public class SWTPointWave : UserControl
    {
        /// <summary>
        /// Set only by Reset. Every paint, mouse and menu handler reads its data through this
        /// field, so it is null until Reset has run.
        /// </summary>
        private CPPTController _controller;
        /// <summary>
        /// Becomes true only when Reset finds PptData non-null. The paint and mouse handlers return
        /// early while it is false, and the context menu's Enabled state follows it.
        /// </summary>
        private bool _canShow = false;

        #region 用户自定义属性
        /// <summary>
        /// Besides the font size, this sets the layout: the readout strip at the bottom right is
        /// 1.5 times this tall, and the left box's label rows are twice this tall.
        /// </summary>
        private int _titleSize = 10;    //标题字体大小
        public int TitleSize
        {
            get { return _titleSize; }
            set { _titleSize = value; }
        }

        private Color _titleColor = Color.FromArgb(22, 65, 139);    //标题字体颜色
        public Color TitleColor
        {
            get { return _titleColor; }
            set { _titleColor = value; }
        }

        private Color _ctrlBackColor = Color.FromArgb(227, 239, 255);   //控件背景颜色
        public Color CtrlBackColor
        {
            get { return _ctrlBackColor; }
            set { _ctrlBackColor = value; }
        }

        private Color _graphBackColor = Color.FromArgb(255, 255, 255);  //绘图区背景颜色
        public Color GraphBackColor
        {
            get { return _graphBackColor; }
            set 
            { 
                _graphBackColor = value;
                // Unlike the other colour setters, this one pushes the colour straight onto the
                // graph box, so it takes effect without a repaint.
                pictureBoxGraph.BackColor = _graphBackColor;
            }
        }

        private Color _coordinateLineColor = Color.FromArgb(0, 0, 0);   //坐标轴线条颜色
        public Color CoordinateLineColor
        {
            get { return _coordinateLineColor; }
            set { _coordinateLineColor = value; }
        }

        private int _coordinateStringSize = 10;     //坐标轴字符大小
        public int CoordinateStringSize
        {
            get { return _coordinateStringSize; }
            set { _coordinateStringSize = value; }
        }

        private Color _coordinateStringColor = Color.FromArgb(0, 0, 0);   //坐标轴字符颜色
        public Color CoordinateStringColor
        {
            get { return _coordinateStringColor; }
            set { _coordinateStringColor = value; }
        }

        private Color _coordinateStringTitleColor = Color.FromArgb(0, 0, 0);    //坐标轴标题颜色
        public Color CoordinateStringTitleColor
        {
            get { return _coordinateStringTitleColor; }
            set { _coordinateStringTitleColor = value; }
        }

        private int _gridLineColorAlpha = 200;      //网格线颜色透明度
        public int GridLineColorAlpha
        {
            get { return _gridLineColorAlpha; }
            set { _gridLineColorAlpha = value; }
        }

        private Color _gridLineColor = Color.FromArgb(192,192,192);     //网格线颜色
        public Color GridLineColor
        {
            get { return _gridLineColor; }
            set { _gridLineColor = value; }
        }

        private Color _xWaveColor = Color.Blue;          //X方向波形颜色
        public Color XWaveColor
        {
            get { return _xWaveColor; }
            set { _xWaveColor = value; }
        }

        private Color _yWaveColor = Color.Red;          //Y方向波形颜色
        public Color YWaveColor
        {
            get { return _yWaveColor; }
            set { _yWaveColor = value; }
        }

        private Color _zWaveColor = Color.Black;          //Z方向波形颜色
        public Color ZWaveColor
        {
            get { return _zWaveColor; }
            set { _zWaveColor = value; }
        }

        private Color _mousePosColor = Color.Chocolate;        //鼠标放置位置的颜色
        public Color MousePosColor
        {
            get { return _mousePosColor; }
            set { _mousePosColor = value; }
        }

        /// <summary>
        /// This text is drawn at the bottom right of the graph box. MouseMove sets it, and Reset
        /// and MouseLeave clear it.
        /// </summary>
        private string mouseCurPosInfo = "";     //鼠标当前坐标
        public string MouseCurPosInfo
        {
            get { return mouseCurPosInfo; }
            set { mouseCurPosInfo = value; }
        }

        private Color _velocityJudgeColor = Color.Red;        //走时拾取颜色
        public Color VelocityJudgeColor
        {
            get { return _velocityJudgeColor; }
            set { _velocityJudgeColor = value; }
        }

        /// <summary>
        /// _startTime and _endTime are set by RePaint from the controller, and _msPerPixel is then
        /// computed by RefreshAll; for example, 0 to 500 ms across a 500-pixel graph gives 1 ms per
        /// pixel.
        /// </summary>
        private float _startTime;       //图像绘制的时间区间的初始值
        private float _endTime;         //图像绘制的时间区间的结束值
        private float _msPerPixel;      //一个像素包含的时间数ms

        /// <summary>
        /// This is a pixel x within the graph box, not a time. MouseLeave writes the field
        /// directly, while MouseMove goes through the property so that the previous value is kept.
        /// </summary>
        private float _mouseCurXPos = 0;        //鼠标的当前X位置
        private float _mouseLastXPos = 0;       //鼠标的上一次X位置
        public float MouseCurXPos
        {
            get { return _mouseCurXPos; }
            set
            {
                // The old position is saved first so RefreshGraphPart can invalidate the strip
                // where the previous cursor line was drawn, and so erase it.
                _mouseLastXPos = _mouseCurXPos;
                _mouseCurXPos = value;
            }
        }

        /// <summary>
        /// This is a pixel x of the picked-time line, recomputed on each time-domain paint. -1
        /// means it has not been computed yet, and only positive values are drawn.
        /// </summary>
        private float _curJudgeTimePos = -1;    //当前走时拾取坐标
        public float CurJudgeTimePos
        {
            get { return _curJudgeTimePos; }
            set
            {
                // The same shift as the cursor property, so that the old pick line's strip can be
                // invalidated.
                _lastJudgeTimePos = _curJudgeTimePos;
                _curJudgeTimePos = value;
            }
        }
        private float _lastJudgeTimePos = -1;    //上一次走时拾取坐标
        #endregion 用户自定义属性

        #region 自定义事件

        //单击事件
        public delegate void WaveClickEventHandler(object sender, WaveClickEventArgs e);
        /// <summary>
        /// Raised on a time pick in the graph and by every context-menu action. The argument
        /// carries a ChangeTimeState value cast to int.
        /// </summary>
        public event WaveClickEventHandler WaveClickEvent;
        protected virtual void OnWaveClickEvent(WaveClickEventArgs e)
        {
            // Raised only when a handler is attached.
            WaveClickEvent?.Invoke(this, e);
        }
        //单击事件的参数
        public class WaveClickEventArgs : EventArgs
        {
            /// <param name="may">是否撤销控制</param>
            public WaveClickEventArgs(int may = 0)
            {
                mayCancel = may;
            }
            /// <summary>
            /// Holds the ChangeTimeState cast to int that this control passes: ClickWave, Undo,
            /// Redo or Other.
            /// </summary>
            public int mayCancel;
        }


        //双击事件
        public delegate void WaveDbClickEventHandler(object sender,WaveDbClickEventArgs e);
        public event WaveDbClickEventHandler WaveDbClickEvent;
        protected virtual void OnWaveDbClickEvent(WaveDbClickEventArgs e)
        {
            WaveDbClickEvent?.Invoke(this, e);
        }
        public class WaveDbClickEventArgs : EventArgs
        {
            public WaveDbClickEventArgs() 
            {
            }            
        }


        //鼠标在绘图区移动
        public delegate void WaveMouseMoveEventHandler(object sender,WaveMouseMoveEventArgs e);
        /// <summary>
        /// Raised on each time-domain mouse move after the readout text has been updated, so
        /// handlers can read MouseCurPosInfo. It is not raised in frequency mode.
        /// </summary>
        public event WaveMouseMoveEventHandler WaveMouseMoveEvent;
        protected virtual void OnWaveMouseMoveEvent(WaveMouseMoveEventArgs e)
        {
            WaveMouseMoveEvent?.Invoke(this, e);
        }
        public class WaveMouseMoveEventArgs : EventArgs
        {
            public WaveMouseMoveEventArgs()
            {
            }
        }

        //鼠标离开绘图区
        public delegate void WaveMouseLeaveEventHandler(object sender, WaveMouseLeaveEventArgs e);
        /// <summary>
        /// Raised after the readout text and the cursor position have been cleared, but before the
        /// graph box is repainted.
        /// </summary>
        public event WaveMouseLeaveEventHandler WaveMouseLeaveEvent;
        protected virtual void OnWaveMouseLeaveEvent(WaveMouseLeaveEventArgs e)
        {
            WaveMouseLeaveEvent?.Invoke(this, e);
        }
        public class WaveMouseLeaveEventArgs : EventArgs
        {
            public WaveMouseLeaveEventArgs()
            {
            }
        }
        #endregion 自定义事件

        #region 自定义函数

        /// <summary>
        /// Only builds the child controls. Nothing is drawn beyond backgrounds until Reset supplies
        /// a controller with data.
        /// </summary>
        public SWTPointWave()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重计算
        /// <para>判断数据是否可以显示，刷新绘图</para>
        /// </summary>
        public void Reset(ref object ctrl)
        {
            // The argument is cast directly, so anything other than a CPPTController throws here.
            // The ref parameter is only read.
            _controller = (CPPTController)ctrl;

            //清空鼠标位置坐标信息
            mouseCurPosInfo = "";

            // No repaint is requested on this branch, so the boxes change only on their next
            // paint, which then draws backgrounds alone.
            if (_controller.PptData == null)
            {             
                _canShow = false;
            }
            else
            {
                _canShow = true;
                RePaint();
            }

            // The right-click menu is usable only while there is data to edit.
            contextMenu.Enabled = _canShow;
        }

        /// <summary>
        /// 重绘
        /// </summary>
        public void RePaint()
        {
            // Guards against calls made before Reset or after the data has gone, since the axis
            // range comes from the controller.
            if (_controller == null || _controller.PptData == null)
            {
                return;
            }
            // GetXAxisScale returns the end time and fills the start time through ref. Both must
            // be set before RefreshAll divides their difference by the width.
            _endTime = _controller.GetXAxisScale(ref _startTime);
            RefreshAll();            
        }

        /// <summary>
        /// 重绘所有控件图形
        /// </summary>
        private void RefreshAll()
        {
            // When the right strip is hidden, its width is given back to the bottom and graph
            // boxes and then zeroed, so repeated calls add nothing more.
            if (!pictureBoxRight.Visible)
            {
                pictureBoxBottom.Width += pictureBoxRight.Width;
                pictureBoxGraph.Width += pictureBoxRight.Width;
                pictureBoxRight.Width = 0;
            }

            // For example, a start of 0, an end of 200 ms and a width of 400 px give 0.5 ms per
            // pixel. Every time-to-pixel conversion in this control divides by this value.
            _msPerPixel = (_endTime - _startTime) / pictureBoxGraph.Width;
            // The boxes are repainted only after _msPerPixel is current, because the bottom axis
            // and the graph both read it.
            pictureBoxLeft.Refresh();
            pictureBoxBottom.Refresh();
            pictureBoxGraph.Refresh();            
        }

        /// <summary>
        /// 显示辅助绘图区
        /// </summary>
        public void EnablePictureBoxRight()
        {
            // Each call takes 17 pixels from the bottom and graph boxes. The width comes back only
            // when RefreshAll finds the strip hidden.
            pictureBoxRight.Visible = true;
            pictureBoxRight.Width = 17;
            pictureBoxBottom.Width -= 17;
            pictureBoxGraph.Width -= 17;
            RePaint();
        }

        /// <summary>
        /// 隐藏辅助绘图区
        /// </summary>
        public void DisablePictureBoxRight()
        {
            // Only hides the strip. The width is returned by the next RefreshAll, reached here
            // through RePaint when data is loaded, or later through a resize.
            pictureBoxRight.Visible = false;
            RePaint();
        }

        /// <summary>
        /// 设置能否取消
        /// </summary>
        /// <param name="flag"></param>
        public void EnableUndo(bool flag)
        {
            // The control keeps no undo history of its own. These two methods only toggle the menu
            // items for whoever handles WaveClickEvent.
            tsmiUndo.Enabled = flag;
        }

        /// <summary>
        /// 设置能否恢复
        /// </summary>
        /// <param name="flag"></param>
        public void EnableRedo(bool flag)
        {
            tsmiRedo.Enabled = flag;
        }

        #endregion 自定义函数

        #region 系统控件消息响应
        //=================系统控件及控制类函数接口=============================        

        /// <summary>
        /// 控件大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SWTPointWave_Resize(object sender, EventArgs e)
        {
            // A resize changes the graph width, so milliseconds per pixel must be recomputed
            // before the boxes repaint.
            RefreshAll();
        }

        /// <summary>
        /// 鼠标在绘图区的实时坐标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_canShow)
            {
                return;
            }

            // Goes through the property so the previous x is kept for the partial invalidation
            // below.
            MouseCurXPos = e.X;           
            // In frequency mode the cursor x is converted to hertz. For example, with x 100, 1 ms
            // per pixel, SampleInteval 0.5, SampleLen 1000 and FreqRefine 1: 100/0.5 = 200, /1000
            // = 0.2, ×1000 = 200, /(0.5×2×1) = 200 Hz.
            if (_controller.PointWaveType == 1)
            {
                float freq = e.X * _msPerPixel / _controller.SampleInteval / _controller.SampleLen * 1000 / (_controller.SampleInteval * 2 * _controller.SysConfig.FreqRefine);
                mouseCurPosInfo = String.Format("Fm：{0:F2}Hz", freq);
                // Frequency mode repaints the whole graph box and raises no mouse-move event.
                pictureBoxGraph.Refresh();
                return;
            }

            // For example, a start of 10 ms, x = 50 and 0.5 ms per pixel give 35 ms.
            float curTime = _startTime + e.X * _msPerPixel;
            float pointDepth = _controller.PptData.Points[_controller.CurPointIndex].Depth;
            _controller.Alogrithm.GetAmendTime(curTime, pointDepth, _controller.PptData.Config);
            mouseCurPosInfo = string.Format("当前时间：{0:F1}ms", curTime);
            OnWaveMouseMoveEvent(new WaveMouseMoveEventArgs());
            // Only the old and new cursor strips and the readout area are invalidated, which
            // avoids redrawing the whole wave on every move.
            RefreshGraphPart(true);
        }

        private void pictureBoxGraph_MouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks are left to the context menu, so they never pick a time or change the
            // active area.
            if (e.Button == MouseButtons.Right)
                return;
            if (!_canShow)
            {
                return;
            }

            // 在上半区单击单击，代表在X,Y,Z方向波形上切换
            if (e.Y < pictureBoxGraph.Height / 2)
            {
                // The half of the box that was clicked is recorded in the controller even in
                // frequency mode, before any time pick.
                _controller.CurCheckArea = (int)EPPTChartPart.EUp;
            }
            else
            {
                _controller.CurCheckArea = (int)EPPTChartPart.EDown;
            }
            pictureBoxLeft.Refresh();   //左右上标题区直接刷新

            // In frequency mode a click only repaints; no time is picked.
            if (_controller.PointWaveType == 1)
            {
                pictureBoxGraph.Refresh();
                return;
            }

            float curTime = _startTime + e.X * _msPerPixel;

            // Times at or before zero are ignored, and SaveOperate is not called for them.
            if (curTime <= 0)
            {
                return;
            }
            // Called only for accepted clicks, before the point's times are overwritten, as every
            // editing path in this control does.
            _controller.SaveOperate();

            //将鼠标当前位置的对应时间点为作为走时拾取的值
            //点击波形图，根据当前选择的方法切换走时拾取标识（红色竖线）
            float depth = _controller.PptData.Points[_controller.CurPointIndex].Depth;     //震源深度
            float adjtime = _controller.Alogrithm.GetAmendTime(curTime, depth, _controller.PptData.Config);  //校正时间
            // Stores both the raw and the corrected time on the current point. drawNormalWave
            // reads PwTime on the next paint to place the pick line.
            _controller.PptData.Points[_controller.CurPointIndex].PwTime = curTime;
            _controller.PptData.Points[_controller.CurPointIndex].PwAdjTime = adjtime;

            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            // Invalidates strips at the pick positions held in the fields. Those fields are
            // updated by drawNormalWave during painting, not by this click.
            RefreshGraphPart(false);
        }

        /// <summary>
        /// 鼠标离开绘图区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxGraph_MouseLeave(object sender, EventArgs e)
        {
            mouseCurPosInfo = "";
            // The field is written directly, so the last-position value stays as it was, and the
            // cursor line is drawn at x = 0 on the next paint.
            _mouseCurXPos = 0;
            OnWaveMouseLeaveEvent(new WaveMouseLeaveEventArgs());
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 重绘当前控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SWTPointWave_Paint(object sender, PaintEventArgs e)
        {
            // Painting the outer control repaints all three boxes. RefreshAll does the same, but
            // also recomputes the scale.
            pictureBoxLeft.Refresh();
            pictureBoxBottom.Refresh();
            pictureBoxGraph.Refresh();              
        }

        /// <summary>
        /// 左侧纵坐标绘制区
        /// </summary>
        private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            int cWidth = pictureBoxLeft.Width;
            int cHeight = pictureBoxLeft.Height;
            Graphics grap = e.Graphics;

            using (SolidBrush brush = new SolidBrush(_ctrlBackColor))
            using (Pen pen = new Pen(_coordinateStringColor, 2))
            using (SolidBrush mybrush = new SolidBrush(_coordinateStringColor))
            using (StringFormat format = new StringFormat())
            using (Font font = new Font("宋体", _titleSize))
            {
                //绘制控件背景
                grap.FillRectangle(brush, e.ClipRectangle);

                //绘制内容
                if(!_canShow)
                {
                    // Returning inside the using blocks still disposes the drawing objects, and
                    // the background has already been filled.
                    return;
                }

                // The top label row is twice the title font size tall and spans the full width of
                // the box.
                RectangleF rectf = new RectangleF(0, 0, cWidth, _titleSize * 2);
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;

                string str = "X";
                if (_controller.CurDirection == (int)EDirection.EDirectionY)
                {
                    str = "Y";
                }
                else if (_controller.CurDirection == (int)EDirection.EDirectionZ)
                {
                    str = "Z";
                }
                str = "";
                grap.DrawString(str, font, mybrush, rectf, format);

                // Centres the multiplier row vertically; for example, a height of 168 and a size
                // of 10 give Y = 74 for a 20-pixel row centred at 84.
                rectf.Y = cHeight / 2 - _titleSize;
                // Shows the controller's multiplier with one decimal, such as "x2.0".
                str = String.Format("x{0}", _controller.WaveExpandMultipleHHT.ToString("F1"));
                grap.DrawString(str, font, mybrush, rectf, format);
            }
        }

        /// <summary>
        /// 底部横坐标绘制区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxBottom_Paint(object sender, PaintEventArgs e)
        {
            int cWidth = pictureBoxBottom.Width;
            int cHeight = pictureBoxBottom.Height;
            Graphics grap = e.Graphics;
            using (SolidBrush brush = new SolidBrush(_ctrlBackColor))
            using (Pen pen = new Pen(_coordinateLineColor, 1))
            using (SolidBrush mybrush = new SolidBrush(_coordinateStringColor))
            using (StringFormat format = new StringFormat())
            using (Font font = new Font("宋体", _coordinateStringSize))
            {
                //绘制控件背景
                grap.FillRectangle(brush, e.ClipRectangle);

                //绘制内容
                if (!_canShow)
                {
                    return;
                }
                // The millisecond axis is drawn only for the time-domain view.
                if (_controller.PointWaveType == 1)
                {
                    return;
                }

                // The spacing of the major ticks in ms is chosen from the end time; for example,
                // an end of 500 gives 50, and an end of 8 gives 5.
                int fScale = 0; //比例尺
                // The bottom box spans under the left box too, so the axis starts at the left
                // box's width to line up with the graph's x = 0.
                int xzbLength = pictureBoxLeft.Width;  //X轴左边位置
                float pos = xzbLength;     //绘制的坐标起点值
                // Pixels per millisecond; the loop below steps one millisecond at a time.
                float mstoPixle = 1 / _msPerPixel;
                // xiao is the major tick length and the top of the labels, and da is the minor
                // tick length.
                float xiao = 8;
                float da = 5;
                // Each major interval is split into five minor intervals.
                int xiaoCount = 5; //记录刻度间隔
                // Both counters start at the start time truncated to whole ms and advance by 1 for
                // each millisecond step.
                int xVal = (int)_startTime;  //记录刻度值
                int xValCount = (int)_startTime;   //坐标值
                if (_endTime >= 700)
                {
                    fScale = 200;
                }
                else if (_endTime >= 100)
                {
                    fScale = 50;
                }
                else if (_endTime >= 10)
                {
                    fScale = 10;
                }
                else
                {
                    fScale = 5;
                }

                // Each label box is four characters wide and centred on its tick.
                RectangleF rectf = new RectangleF(xzbLength - _coordinateStringSize * 2, xiao, _coordinateStringSize * 4, (float)(_coordinateStringSize * 1.5));
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                grap.DrawLine(pen, xzbLength, 0, cWidth, 0);        //绘制X轴
                grap.DrawLine(pen, pos, 0, pos, xiao);//绘制左开始刻度线
                grap.DrawString(xVal.ToString("F0"), font, mybrush, rectf, format);

                // fScale / xiaoCount is integer division; with fScale 50 it is 10 ms, and at 2
                // pixels per ms the minor ticks are 20 px apart.
                float dValScale = fScale / xiaoCount * mstoPixle;   //ms减少的小刻度数

                int drawCount = 0;  //记录绘画次数                
                int count = 0;  //遍历
                float posBegin = 0; //记录开头刻度点

                // 绘制左侧最开始刻度线及大刻度值
                while (pos + mstoPixle < cWidth)    
                {
                    // At each multiple of fScale the loop draws a major tick and its label, then
                    // minor ticks going back from it. With fScale 50 and drawCount 50, count runs
                    // from 1 to 4, at 10, 20, 30 and 40 ms before the tick.
                    pos += mstoPixle;
                    drawCount++;
                    xVal++;
                    xValCount += 1;
                    if (xValCount % fScale == 0 || xValCount == 0)
                    {
                        grap.DrawLine(pen, pos, 0, pos, xiao);
                        posBegin = pos;
                        rectf.X = pos - _coordinateStringSize * 2;
                        // A label next to the right edge is right-aligned inside the last label
                        // width so it is not clipped.
                        if (pos > cWidth - mstoPixle && pos > cWidth - 2 * _coordinateStringSize)
                        {
                            rectf.X = cWidth - 4 * _coordinateStringSize;
                            format.Alignment = StringAlignment.Far;
                        }                        
                        grap.DrawString(xVal.ToString("F0"), font, mybrush, rectf, format);
                        count = 1;
                        while (count < drawCount / (fScale / xiaoCount))
                        {
                            grap.DrawLine(pen, pos - dValScale * count, 0, pos - dValScale * count, da);
                            count++;
                        }
                        // Counts the steps since the last major tick; this sets how many minor
                        // ticks the next major tick draws back.
                        drawCount = 0;
                    }
                }

                // 绘制左侧大刻度前的小刻度
                pos = posBegin;
                // After the last major tick, minor ticks continue at the same spacing up to the
                // right edge.
                while (pos + dValScale <= cWidth)
                {
                    pos += dValScale;
                    grap.DrawLine(pen, pos, 0, pos, da);
                }

                // 绘制坐标文字
                rectf.X = cWidth - _coordinateStringSize * 4;
                // The "ms" unit label sits in the bottom-right corner, below the tick labels.
                rectf.Y = cHeight - _coordinateStringSize * 1.5f;
                format.LineAlignment = StringAlignment.Far;
                grap.DrawString("ms", font, mybrush, rectf, format);
            }
        }

        /// <summary>
        /// 绘图区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {
            if (!_canShow)
            {
                return;
            }

            int cWidth = pictureBoxGraph.Width;
            int cHeight = pictureBoxGraph.Height;
            Graphics grap = e.Graphics;
            using (SolidBrush brush = new SolidBrush(_titleColor))
            using (StringFormat format = new StringFormat())
            using (Font font = new Font("宋体", _titleSize))
            {
            using (Pen pen = new Pen(_coordinateLineColor, 1))//定义画笔
                {
                    //绘制鼠标当前位置的坐标值，显示在右下角
                    RectangleF rectf = new RectangleF(cWidth / 2, cHeight - _titleSize * 1.5f, cWidth / 2, _titleSize * 1.5f);
                    // The readout is drawn before any transform, so it is placed in plain pixel
                    // coordinates in the bottom-right half.
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                    grap.DrawString(mouseCurPosInfo, font, brush, rectf, format);

                    //绘制十字横坐标--范围为整个控件高度
                    pen.Color = _mousePosColor;
                    // In the time domain the origin moves to the vertical middle and y is flipped,
                    // so positive samples rise. The cursor line then runs from -h/2 to h/2 in
                    // these coordinates.
                    if (_controller.PointWaveType == 0)
                    {
                        grap.TranslateTransform(0, pictureBoxGraph.Height / 2);//指定矩阵的对象相对于x轴和y轴的原点 
                        grap.ScaleTransform(1, -1);//指定矩阵的对象的比例缩放

                        drawNormalWave(grap);
                        grap.DrawLine(pen, _mouseCurXPos, -cHeight / 2, _mouseCurXPos, cHeight / 2);
                    }
                    else
                    {
                        // The spectrum is drawn without a transform, with its baseline at the
                        // bottom edge.
                        drawFreqWave(grap);
                        grap.DrawLine(pen, _mouseCurXPos, 0, _mouseCurXPos, cHeight);
                    }
               
                }
            }
        }

        /// <summary>
        /// 绘制时域图
        /// </summary>
        /// <param name="grap"></param>
        private void drawNormalWave(Graphics grap)
        {
            int cWidth = pictureBoxGraph.Width;
            int cHeight = pictureBoxGraph.Height;
            Pen pen = new Pen(GridLineColor, 1);
            // With the transform from the paint handler, y = 0 is the horizontal midline of the
            // box.
            grap.DrawLine(pen, 0, 0, cWidth, 0);//外边框绘制
            pen.Dispose();

            //波形画笔
            pen = new Pen(_xWaveColor, 1);
            // A negative index means no point is selected, so only the midline is drawn.
            if (_controller.CurPointIndex < 0)
            {
                pen.Dispose();
                return;
            }

            CPPTPointData point = _controller.PptData.Points[_controller.CurPointIndex];

            //计算相应的属性值
            float maxValue = point.GetMaxY(_controller.CurDirection);
            // Scales a sample equal to maxValue to 95% of half the height; for example, a height
            // of 168 and a max of 2 give 84 / 2 × 95 / 100 = 39.9. A max of zero or below flattens
            // the wave to 0.
            float fExpandY = maxValue > 0 ? cHeight / 2 / maxValue * 95 / 100 : 0;

            //水平方向波形延迟计算
            float fInter = _controller.SampleInteval;
            // The first sample's time is the point delay plus the point's own left/right shift.
            float PointXDelay = _controller.CurPointDelay + point.MoveLRCounter;
            pen.Color = _zWaveColor;     //X方向：蓝色；Y方向：红色；Z方向：黑色

            // For example, a delay of 20 ms, a start of 0 and 0.5 ms per pixel give x0 = 40.
            float x0 = (PointXDelay - _startTime) / _msPerPixel;
            float y0 = point.Data[0] * _controller.SysConfig.WaveMultipleUnit * fExpandY;

            //x, y
            float x1 = x0;
            float y1 = y0;

            // When the wave starts right of the left edge, a flat line leads from x = 0 and then
            // rises to the first sample.
            if (x0 > 0)
            {
                grap.DrawLine(pen, 0, 0, x0, 0);
                grap.DrawLine(pen, x0, 0, x0, y0);
            }
            //重采样的点生成
            List<PointF> points = new List<PointF>();
            points.Add(new PointF(x0, y0));
            // Each sample moves SampleInteval / msPerPixel pixels right. The loop stops after the
            // first point past the right edge, so the line reaches the edge.
            for (int i = 1; i < _controller.SampleLen; i++)
            {
                x1 += (fInter / _msPerPixel);
                float valtemp = point.Data[i] * _controller.SysConfig.WaveMultipleUnit * fExpandY;
                y1 = valtemp;
                points.Add(new PointF(x1, y1));
                if (x1 > cWidth)
                {
                    break;
                }
            }
            grap.DrawLines(pen, points.ToArray());
            // A wave that ends before the right edge drops back to zero and runs flat to the edge.
            if (x1 < cWidth)
            {
                grap.DrawLine(pen, x1, y1, x1, 0);
                grap.DrawLine(pen, x1, 0, cWidth, 0);
            }

            //绘制当前走时线
            CurJudgeTimePos = (point.PwTime - _startTime) / _msPerPixel;
            // A pick at or before the start time maps to zero or below and is not drawn.
            if (_curJudgeTimePos > 0)
            {
                pen.Color = _velocityJudgeColor; //走时拾取
                grap.DrawLine(pen, _curJudgeTimePos, cHeight / 2, _curJudgeTimePos, -cHeight / 2);
            }
            pen.Dispose();
        }

        /// <summary>
        /// 绘制频率图
        /// </summary>
        /// <param name="grap"></param>
        private void drawFreqWave(Graphics grap)
        {
            int cWidth = pictureBoxGraph.Width;
            int cHeight = pictureBoxGraph.Height;
            // A negative index means no point is selected, so there is no spectrum to draw.
            if (_controller.CurPointIndex < 0)
            {
                return;
            }

            //波形画笔
            Pen pen = new Pen(_xWaveColor, 1);

            //根据当前波形数据，建立FFt之后的数据，然后绘制在图上
            CPPTPointData point = new CPPTPointData(_controller.PptData.Points[_controller.CurPointIndex]);
            for (int i = 0; i < _controller.PptData.FileInf.SampleLen; i++)
            {
                Single tmp = _controller.PptData.Points[_controller.CurPointIndex].Data[i];
                point.Data[i] = tmp;
            }

            //傅里叶变换
            _controller.Psd(point);

            //计算相应的属性值
            Single maxValue = point.GetMaxY(_controller.CurDirection);
            // Unlike the time domain, the spectrum scales to 95% of the full height because it is
            // drawn only upward from the bottom.
            Single fExpandY = maxValue > 0 ? cHeight / maxValue * 95 / 100 : 0;

            //水平方向波形延迟计算
            Single fInter = _controller.SampleInteval;

            pen.Color = _zWaveColor;     //X方向：蓝色；Y方向：红色；Z方向：黑色

            float x0 = 0, x1 = x0;
            float y0 = cHeight - point.Data[0] * _controller.SysConfig.WaveMultipleUnit * fExpandY, y1 = y0;

            if (x0 > 0)
            {
                grap.DrawLine(pen, 0, cHeight, x0, cHeight);
                grap.DrawLine(pen, x0, cHeight, x0, y0);
            }

            //实时绘制频率图像
            for (int i = 1; i < _controller.SampleLen; i++)
            {
                x1 += (fInter / _msPerPixel);
                // y is measured from the top, so subtracting from cHeight makes larger values rise
                // from the bottom edge.
                y1 = cHeight - point.Data[i] * _controller.SysConfig.WaveMultipleUnit * fExpandY;
                grap.DrawLine(pen, x0, y0, x1, y1);
                x0 = x1;
                y0 = y1;
                if (x0 > cWidth)
                {
                    break;
                }
            }
            //线条封闭
            if (x1 < cWidth)
            {
                // Closes the outline down to the baseline and along it to the right edge.
                grap.DrawLine(pen, x1, y1, x1, cHeight);
                grap.DrawLine(pen, x1, cHeight, cWidth, cHeight);
            }
            pen.Dispose();
        }

        /// <summary>
        /// 局部刷新绘图区域
        /// </summary>
        public void RefreshGraphPart(bool curMousePos)
        {
            Rectangle rect;
            //当前鼠标坐标
            if (curMousePos)
            {
                // Invalidates 2-pixel strips at the new and old cursor x, plus the readout
                // rectangle, which matches the one drawn in the paint handler.
                rect = new Rectangle((int)_mouseCurXPos - 1, 0, 2, pictureBoxGraph.Height);
                pictureBoxGraph.Invalidate(rect);
                rect = new Rectangle((int)_mouseLastXPos - 1, 0, 2, pictureBoxGraph.Height);
                pictureBoxGraph.Invalidate(rect);
                rect = new Rectangle(pictureBoxGraph.Width / 2, (int)(pictureBoxGraph.Height - _titleSize * 1.5),
                                                pictureBoxGraph.Width / 2, (int)(_titleSize * 1.5f));
                pictureBoxGraph.Invalidate(rect);
            }
            else
            {
                // Invalidates 4-pixel strips around the current and previous pick positions, which
                // are wider because the pick line is drawn in its own colour.
                rect = new Rectangle((int)_curJudgeTimePos - 2,
                                                0, 4, pictureBoxGraph.Height);
                pictureBoxGraph.Invalidate(rect);
                rect = new Rectangle((int)_lastJudgeTimePos - 2,
                                                0, 4, pictureBoxGraph.Height);
                pictureBoxGraph.Invalidate(rect);
            }
           
        }

        #endregion 系统控件消息相应

        #region 控制函数

        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiUndo_Click(object sender, EventArgs e)
        {
            // No data changes here. Handlers receive Undo and do the work, and the graph is
            // repainted afterward.
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.Undo));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiRedo_Click(object sender, EventArgs e)
        {
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.Redo));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 测点左移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiMoveLeft_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            // Passing false keeps the point delay unchanged.
            _controller.MoveLeft(false); //表逻辑性质不修改延时
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 测点右移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiMoveRight_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.MoveRight(false); //表逻辑性质不修改延时
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 波形前清--需要根据当前走时拾取线为分界线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiClearFront_Click(object sender, EventArgs e)
        {
            if (_controller.CurPointIndex < 0)
            {
                return;
            }
            //位置点,走时拾取位置
            int count = (int)((_controller.PptData.Points[_controller.CurPointIndex].PwTime - _startTime) / _controller.SampleInteval);
            // Converts the picked time to a sample count from the start time; for example, a
            // PwTime of 30, a start of 10 and an interval of 0.5 give 40. A pick before the start
            // time gives a negative count and nothing is cleared.
            if (count < 0 || _controller.CurPointIndex < 0)
            {
                return;
            }

            _controller.SaveOperate();
            _controller.ClearWaveFront(count);
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 波形后清
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiClearBehind_Click(object sender, EventArgs e)
        {
            if (_controller.CurPointIndex < 0)
            {
                return;
            }
            //位置点,走时拾取位置
            int count = (int)((_controller.PptData.Points[_controller.CurPointIndex].PwTime - _startTime) / _controller.SampleInteval);
            // The same sample count as for clearing the front, here used to clear the samples
            // after the pick.
            if (count < 0 || _controller.CurPointIndex < 0)
            {
                return;
            }

            _controller.SaveOperate();
            _controller.ClearWaveBehind(count);
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 波形平滑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiSmooth_Click(object sender, EventArgs e)
        {
            // Smoothing is the only edit in this control that enables the undo item itself.
            tsmiUndo.Enabled = true;
            _controller.SaveOperate();
            _controller.Smooth();
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 波形翻转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiReversal_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.ReversalWave(false); //进行逻辑性质的修改--不重新拾取走时数据
            // Flipping and reversing report Other instead of ClickWave, and pass false so the
            // picked time is not redone.
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.Other));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 波形反向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiReverse_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.ReverseWave(false); //进行逻辑性质的修改--不重新拾取走时数据
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.Other));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 修改当前测点信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiEditPoint_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current depth, sample interval and point delay.
            SWTFrmPointEdit dlg = new SWTFrmPointEdit(_controller.CurPointDepth,
                                                                                        _controller.SampleInteval,
                                                                                        _controller.CurPointDelay);
            DialogResult result = dlg.ShowDialog();
            // Its values are plain fields, still readable once the dialog is disposed.
            dlg.Dispose();
            // Cancelling changes nothing and does not call SaveOperate.
            if (result == DialogResult.Cancel)
            {
                return;
            }
            _controller.SaveOperate();
            // Only the interval and the delay are written back; the depth is shown in the dialog
            // but not applied.
            _controller.SampleInteval = dlg.m_sampleInterval;
            _controller.CurPointDelay = dlg.m_sampleDelay;

            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            // RePaint fetches the axis range again and recomputes milliseconds per pixel, whereas
            // the other menu handlers repaint only the graph box.
            RePaint();
        }

        /// <summary>
        /// 删除当前测点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiDeletePoint_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.DeletePoint();
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 恢复原始波形数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiRecoveryPoint_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            // Passes true to Recovery after SaveOperate, like the other edits.
            _controller.Recovery(true);
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            pictureBoxGraph.Refresh(); 
        }
        #endregion 右键菜单响应

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns the context menu created in InitializeComponent, so disposing the control releases
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the boxes: the left box is 50 wide at x 0, the graph is 533 by 168 at x 50, the
        /// bottom box spans 583 under both at y 168, and the right strip is 17 wide at x 583. The
        /// context menu is attached only to the graph, with undo and redo initially disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMoveLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMoveRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClearFront = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearBehind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSmooth = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReversal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReverse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeletePoint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRecoveryPoint = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxBottom = new System.Windows.Forms.PictureBox();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxGraph
            // 
            this.pictureBoxGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxGraph.BackColor = System.Drawing.Color.White;
            this.pictureBoxGraph.ContextMenuStrip = this.contextMenu;
            this.pictureBoxGraph.ErrorImage = null;
            this.pictureBoxGraph.InitialImage = null;
            this.pictureBoxGraph.Location = new System.Drawing.Point(50, 0);
            this.pictureBoxGraph.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxGraph.Name = "pictureBoxGraph";
            this.pictureBoxGraph.Size = new System.Drawing.Size(533, 168);
            this.pictureBoxGraph.TabIndex = 7;
            this.pictureBoxGraph.TabStop = false;
            this.pictureBoxGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGraph_Paint);
            this.pictureBoxGraph.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseClick);
            this.pictureBoxGraph.MouseLeave += new System.EventHandler(this.pictureBoxGraph_MouseLeave);
            this.pictureBoxGraph.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxGraph_MouseMove);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.tsmiRedo,
            this.toolStripSeparator4,
            this.tsmiMoveLeft,
            this.tsmiMoveRight,
            this.toolStripSeparator1,
            this.tsmiClearFront,
            this.tsmiClearBehind,
            this.toolStripSeparator2,
            this.tsmiSmooth,
            this.tsmiReversal,
            this.tsmiReverse,
            this.toolStripSeparator3,
            this.tsmiEditPoint,
            this.tsmiDeletePoint,
            this.tsmiRecoveryPoint});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(149, 292);
            // 
            // tsmiUndo
            // 
            this.tsmiUndo.Enabled = false;
            this.tsmiUndo.Name = "tsmiUndo";
            this.tsmiUndo.Size = new System.Drawing.Size(148, 22);
            this.tsmiUndo.Text = "撤销";
            this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
            // 
            // tsmiRedo
            // 
            this.tsmiRedo.Enabled = false;
            this.tsmiRedo.Name = "tsmiRedo";
            this.tsmiRedo.Size = new System.Drawing.Size(148, 22);
            this.tsmiRedo.Text = "恢复";
            this.tsmiRedo.Click += new System.EventHandler(this.tsmiRedo_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiMoveLeft
            // 
            this.tsmiMoveLeft.Name = "tsmiMoveLeft";
            this.tsmiMoveLeft.Size = new System.Drawing.Size(148, 22);
            this.tsmiMoveLeft.Text = "波形左移";
            this.tsmiMoveLeft.Click += new System.EventHandler(this.tsmiMoveLeft_Click);
            // 
            // tsmiMoveRight
            // 
            this.tsmiMoveRight.Name = "tsmiMoveRight";
            this.tsmiMoveRight.Size = new System.Drawing.Size(148, 22);
            this.tsmiMoveRight.Text = "波形右移";
            this.tsmiMoveRight.Click += new System.EventHandler(this.tsmiMoveRight_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiClearFront
            // 
            this.tsmiClearFront.Name = "tsmiClearFront";
            this.tsmiClearFront.Size = new System.Drawing.Size(148, 22);
            this.tsmiClearFront.Text = "波形前清";
            this.tsmiClearFront.Click += new System.EventHandler(this.tsmiClearFront_Click);
            // 
            // tsmiClearBehind
            // 
            this.tsmiClearBehind.Name = "tsmiClearBehind";
            this.tsmiClearBehind.Size = new System.Drawing.Size(148, 22);
            this.tsmiClearBehind.Text = "波形后清";
            this.tsmiClearBehind.Click += new System.EventHandler(this.tsmiClearBehind_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiSmooth
            // 
            this.tsmiSmooth.Name = "tsmiSmooth";
            this.tsmiSmooth.Size = new System.Drawing.Size(148, 22);
            this.tsmiSmooth.Text = "波形平滑";
            this.tsmiSmooth.Click += new System.EventHandler(this.tsmiSmooth_Click);
            // 
            // tsmiReversal
            // 
            this.tsmiReversal.Name = "tsmiReversal";
            this.tsmiReversal.Size = new System.Drawing.Size(148, 22);
            this.tsmiReversal.Text = "波形翻转";
            this.tsmiReversal.Click += new System.EventHandler(this.tsmiReversal_Click);
            // 
            // tsmiReverse
            // 
            this.tsmiReverse.Name = "tsmiReverse";
            this.tsmiReverse.Size = new System.Drawing.Size(148, 22);
            this.tsmiReverse.Text = "波形反相";
            this.tsmiReverse.Click += new System.EventHandler(this.tsmiReverse_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiEditPoint
            // 
            this.tsmiEditPoint.Name = "tsmiEditPoint";
            this.tsmiEditPoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiEditPoint.Text = "修改测点参数";
            this.tsmiEditPoint.Click += new System.EventHandler(this.tsmiEditPoint_Click);
            // 
            // tsmiDeletePoint
            // 
            this.tsmiDeletePoint.Name = "tsmiDeletePoint";
            this.tsmiDeletePoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiDeletePoint.Text = "删除当前测点";
            this.tsmiDeletePoint.Click += new System.EventHandler(this.tsmiDeletePoint_Click);
            // 
            // tsmiRecoveryPoint
            // 
            this.tsmiRecoveryPoint.Name = "tsmiRecoveryPoint";
            this.tsmiRecoveryPoint.Size = new System.Drawing.Size(148, 22);
            this.tsmiRecoveryPoint.Text = "恢复原始波形";
            this.tsmiRecoveryPoint.Click += new System.EventHandler(this.tsmiRecoveryPoint_Click);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxLeft.BackColor = System.Drawing.Color.White;
            this.pictureBoxLeft.ErrorImage = null;
            this.pictureBoxLeft.InitialImage = null;
            this.pictureBoxLeft.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxLeft.MinimumSize = new System.Drawing.Size(40, 0);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(50, 168);
            this.pictureBoxLeft.TabIndex = 6;
            this.pictureBoxLeft.TabStop = false;
            this.pictureBoxLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLeft_Paint);
            // 
            // pictureBoxBottom
            // 
            this.pictureBoxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxBottom.BackColor = System.Drawing.Color.White;
            this.pictureBoxBottom.ErrorImage = null;
            this.pictureBoxBottom.InitialImage = null;
            this.pictureBoxBottom.Location = new System.Drawing.Point(0, 168);
            this.pictureBoxBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBottom.MinimumSize = new System.Drawing.Size(0, 30);
            this.pictureBoxBottom.Name = "pictureBoxBottom";
            this.pictureBoxBottom.Size = new System.Drawing.Size(583, 30);
            this.pictureBoxBottom.TabIndex = 5;
            this.pictureBoxBottom.TabStop = false;
            this.pictureBoxBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxBottom_Paint);
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxRight.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRight.Location = new System.Drawing.Point(583, 0);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(17, 198);
            this.pictureBoxRight.TabIndex = 8;
            this.pictureBoxRight.TabStop = false;
            // 
            // SWTPointWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBoxRight);
            this.Controls.Add(this.pictureBoxGraph);
            this.Controls.Add(this.pictureBoxLeft);
            this.Controls.Add(this.pictureBoxBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(400, 100);
            this.Name = "SWTPointWave";
            this.Size = new System.Drawing.Size(600, 198);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SWTPointWave_Paint);
            this.Resize += new System.EventHandler(this.SWTPointWave_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBoxGraph;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.PictureBox pictureBoxBottom;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiMoveLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmiMoveRight;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearFront;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearBehind;
        private System.Windows.Forms.ToolStripMenuItem tsmiSmooth;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeletePoint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiRecoveryPoint;
        private System.Windows.Forms.ToolStripMenuItem tsmiUndo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// The right strip has no paint handler; it only reserves 17 pixels beside the graph when
        /// shown.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private System.Windows.Forms.ToolStripMenuItem tsmiRedo;
        private System.Windows.Forms.ToolStripMenuItem tsmiReversal;
        private System.Windows.Forms.ToolStripMenuItem tsmiReverse;

        #endregion 组件设计器生成的代码
    }
}
