/*
 * Draws a scrolling list of waveform bands, one per measurement point held by a CPPTController,
 * with depth labels in pictureBoxLeft and the traces in pictureBoxGraph. Reset must run first to
 * attach the controller. After that, each graph paint works out the page layout in calGraphArgs,
 * reads the visible time range from the controller, shows or hides the scroll bar and draws the
 * visible points. Both painters, the mouse wheel and the scroll bar share _pointIdxOffset as the
 * first visible point. Clicks, keys and menu items change the current point, pick times or the
 * point list, call SaveOperate before edits, and raise WaveClickEvent so the host can react.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace TorreDex
{
    public partial class SWTListWave : UserControl
    {
        // 波形列表图
        public int TitleSize { get { return _titleSize; } set { _titleSize = value; } }
        int _titleSize = 12;
        public Color TitleColor { get { return _titleColor; } set { _titleColor = value; } }
        Color _titleColor = Color.FromArgb(22, 65, 139);
        public Color CtrlBackColor { get { return _ctrlBackColor; } set { _ctrlBackColor = value; } }
        Color _ctrlBackColor = Color.FromArgb(227, 239, 255);
        public Color GraphBackColor { get { return _graphBackColor; } set { _graphBackColor = value; } }
        Color _graphBackColor = Color.FromArgb(255, 255, 255);
        public Color CoordinateLineColor { get { return _coordinateLineColor; } set { _coordinateLineColor = value; } }
        Color _coordinateLineColor = Color.FromArgb(0, 0, 0);
        public int CoordinateStringSize { get { return _coordinateStringSize; } set { _coordinateStringSize = value; } }
        int _coordinateStringSize = 10;
        public Color CoordinateStringColor { get { return _coordinateStringColor; } set { _coordinateStringColor = value; } }
        Color _coordinateStringColor = Color.FromArgb(0, 0, 0);
        public Color CoordinateStringTitleColor { get { return _coordinateStringTitleColor; } set { _coordinateStringTitleColor = value; } }
        Color _coordinateStringTitleColor = Color.FromArgb(0, 0, 0);
        public int GridLineColorAlpha { get { return _gridLineColorAlpha; } set { _gridLineColorAlpha = value; } }
        /// <summary>
        /// Used as the alpha of the coordinate line color for the pen in drawPointWave.
        /// Color.FromArgb throws for values outside 0 to 255, so drawing fails on such a value.
        /// </summary>
        int _gridLineColorAlpha = 200;
        public Color GridLineColor { get { return _gridLineColor; } set { _gridLineColor = value; } }
        Color _gridLineColor = Color.FromArgb(192, 192, 192);
        public Color XWaveColor { get { return _xWaveColor; } set { _xWaveColor = value; } }
        Color _xWaveColor = Color.Blue;
        public Color YWaveColor { get { return _yWaveColor; } set { _yWaveColor = value; } }
        Color _yWaveColor = Color.Red;
        public Color ZWaveColor { get { return _zWaveColor; } set { _zWaveColor = value; } }
        Color _zWaveColor = Color.Black;
        public Color CurPointBackColor { get { return _curPointBackColor; } set { _curPointBackColor = value; } }
        /// <summary>
        /// Fills the band of the controller's CurPointIndex in pictureBoxGraph_Paint.
        /// </summary>
        Color _curPointBackColor = Color.FromArgb(150, 150, 150);
        public Color VelocityJudgeColor { get { return _velocityJudgeColor; } set { _velocityJudgeColor = value; } }
        Color _velocityJudgeColor = Color.Red;

        /// <summary>
        /// Starts at -1, so the brown cursor line is drawn just left of the visible area until
        /// RefreshPartWave(float) sets a real position.
        /// </summary>
        float _mouseCurXPos = -1;
        // 鼠标的当前X点位置

        public bool AltPressed;

        /// <summary>
        /// Set by Reset from whether the controller has PptData. Gates both painters and mouse
        /// clicks, and decides whether the context menu is enabled.
        /// </summary>
        private bool _canShow;

        /// <summary>
        /// Assigned only in Reset. Nearly every handler dereferences it, so Reset must run before
        /// painting with data or using any menu item.
        /// </summary>
        private CPPTController _controller;

        // 绘制波列图的一些属性
        private int _pointIdxOffset;
        /// <summary>
        /// Number of points held by the controller, refreshed by calGraphArgs.
        /// </summary>
        private int _totalPointCount;
        /// <summary>
        /// Rows shown on one page. It comes from SysConfig.ListWavePageCount but is cut down to
        /// _totalPointCount.
        /// </summary>
        private int _pagePointCount;
        /// <summary>
        /// Pixel height of one band: graph height divided by _pagePointCount.
        /// </summary>
        private float _zoneHeight;
        /// <summary>
        /// Time at the left edge of the graph, filled by GetXAxisScale through its ref argument.
        /// </summary>
        private float _startTime;
        private float _endTime;
        /// <summary>
        /// Time per pixel. It converts times to x positions in drawPointWave and clicked x
        /// positions back to times.
        /// </summary>
        private float _msPerPixel;

        // 响应超列表点击事件
        public event WaveClickEventHandler WaveClickEvent;

        /// <summary>
        /// 单击捕获事件
        /// </summary>
        public class WaveClickEventArgs : EventArgs
        {
            /// <summary>
            /// Set to 1 by enableScrollBar and 2 by disableScrollbar, and left at 0 by every other
            /// caller.
            /// </summary>
            public int enable;
            /// <summary>
            /// Callers pass ChangeTimeState values cast to int, such as Undo, Redo or ClickWave.
            /// </summary>
            public int mayCancel;
            //mayCancel=0：一般性操作,如修改延时等；
            //mayCancel=1：对参数文件数据进行了修改，如航次修改等；
            //mayCancel=2：撤销；
            //mayCancel=3：恢复
            public WaveClickEventArgs(int enableScroll = 0, int cancel = 0)
            {
                mayCancel = cancel;
                enable = enableScroll;
            }
        }

        public delegate void WaveClickEventHandler(object sender, WaveClickEventArgs e);

        /// <summary>
        /// The null-conditional call means raising the event does nothing when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnWaveClickEvent(WaveClickEventArgs e)
        {
            WaveClickEvent?.Invoke(this, e);
        }
        //响应超双击列表点击事件
        public event WaveDbClickEventHandler WaveDbClickEvent;

        /// <summary>
        /// 双击捕获事件
        /// </summary>
        public class WaveDbClickEventArgs : EventArgs
        {
            public WaveDbClickEventArgs()
            {
            }
        }
        public delegate void WaveDbClickEventHandler(object sender, WaveDbClickEventArgs e);

        /// <summary>
        /// Raises WaveDbClickEvent; nothing happens when no handler is attached.
        /// </summary>
        protected virtual void OnWaveDbClickEvent(WaveDbClickEventArgs e)
        {
            WaveDbClickEvent?.Invoke(this, e);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SWTListWave()
        {

            // The designer creates vsbRight hidden and 17 pixels wide.
            InitializeComponent();
            // Gives the hidden bar's width to the graph and zeroes the bar, so enableScrollBar's
            // fixed 17-pixel swap puts it back. Example: a graph 533 wide plus a 17-pixel bar
            // becomes a graph 550 wide.
            if (!vsbRight.Visible)
            {
                pictureBoxGraph.Width = pictureBoxGraph.Width + vsbRight.Width;
                vsbRight.Width = 0;
            }
            // The wheel handler is attached in code. pictureBoxGraph_MouseMove focuses the graph
            // so it receives wheel messages.
            pictureBoxGraph.MouseWheel += new MouseEventHandler(listWave_MouseWheel);
        }

        /// <summary>
        /// 重设参数
        /// </summary>
        public void Reset(ref object ctrl)
        {
            // A non-CPPTController argument throws InvalidCastException here. A null argument
            // casts to null and then fails on the PptData access below.
            _controller = (CPPTController)ctrl;
            if (_controller.PptData == null)
            {
                _canShow = false;
            }
            else
            {
                // Caps the page at 30 points. Example: 45 points give 30 per page, and 12 points
                // give 12.
                _controller.SysConfig.ListWavePageCount = _controller.PointsCount > 30 ? 30 : _controller.PointsCount;//2015-11-26不明白此语句有什么意义?修改一下可见的测点
                _canShow = true;
                // The layout must be computed first, because the scroll bar decision compares page
                // size against total.
                calGraphArgs();
                if ((_pagePointCount < _totalPointCount) && (!vsbRight.Visible)) enableScrollBar();
                else if ((_pagePointCount >= _totalPointCount) && (vsbRight.Visible)) disableScrollbar();

                //2015-11-26添加以下部分语句
                _endTime = _controller.GetXAxisScale(ref _startTime);
                // Example: a start of 0, an end of 50 and a width of 500 give 0.1 per pixel.
                _msPerPixel = (_endTime - _startTime) / pictureBoxGraph.Width;
            }
            // Always scrolls back to the first point, including when there is no data.
            _pointIdxOffset = 0;
            // Blocks menu commands while there is no data, because they index into PptData.
            contextMenu.Enabled = _canShow;
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
        }

        /// <summary>
        /// 重新绘制波列 and 时间坐标需要更新（大小更改等）
        /// </summary>
        public void RePaint()
        {
            // Returns without data. Before Reset, _controller is null and this access throws.
            if (_controller.PptData == null)
                return;
            // Repeats the constructor's width reclaim whenever the bar is hidden.
            if (!vsbRight.Visible)
            {
                pictureBoxGraph.Width = pictureBoxGraph.Width + vsbRight.Width;
                vsbRight.Width = 0;
            }
            _endTime = _controller.GetXAxisScale(ref _startTime);
            _msPerPixel = (_endTime - _startTime) / pictureBoxGraph.Width;
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
        }

        /// <summary>
        /// 绘制测点列表的深度标志
        /// </summary>
        private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            int width = pictureBoxLeft.Width;
            int height = pictureBoxLeft.Height;
            Graphics grap = e.Graphics;

            using (SolidBrush backBrush = new SolidBrush(_ctrlBackColor))
            using (Pen coordinatePen = new Pen(_coordinateLineColor, 1))
            using (SolidBrush coordinateStringBrush = new SolidBrush(_coordinateStringColor))
            using (StringFormat drawFormat = new StringFormat())
            using (Font coordinateFont = new Font("宋体", _coordinateStringSize))
            {

                // The background is filled before the _canShow check, so an empty control still
                // shows the back color.
                grap.FillRectangle(backBrush, e.ClipRectangle);
                if (!_canShow) return;
                int unitLen = 6;
                // Each depth label sits at the middle of its band. Example: with a band height of
                // 20 the ticks fall at 10, 30, 50 and so on.
                float startPosY = _zoneHeight / 2;
                float depth = _pointIdxOffset;
                // Draws the ruler's vertical axis along the right edge, next to the graph.
                grap.DrawLine(coordinatePen, width - 1, 0, width - 1, height);
                for (int i = 0; i < _pagePointCount; i++)
                {
                    grap.DrawLine(coordinatePen, width - unitLen, startPosY, width, startPosY);
                    // Stops drawing once the index passes the last point, so a short final page
                    // leaves blank rows.
                    if ((i + _pointIdxOffset) >= _controller.PointsCount)
                        return;
                    depth = _controller.PptData.Points[i + _pointIdxOffset].Depth;
                    // Integer division centers the text roughly on the tick. Example: a size of 10
                    // moves it up 5 pixels.
                    grap.DrawString(depth.ToString("F2"), coordinateFont, coordinateStringBrush, 2, startPosY - _coordinateStringSize / 2,
                        drawFormat);
                    startPosY += _zoneHeight;
                }
            }
        }

        /// <summary>
        /// 重新绘制波列条列 and 时间坐标需要更新（大小更改等）
        /// </summary>
        private void SWTListWave_Paint(object sender, PaintEventArgs e)
        {
            // Repaints both child picture boxes whenever the control itself paints.
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
        }

        //绘制列表界面
        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {
            Graphics grap = e.Graphics;
            if (!_canShow)
                return;
            // Layout is recomputed on every paint, so changes to page count, point count or size
            // take effect without a separate call.
            calGraphArgs();
            if ((_pagePointCount < _totalPointCount) && (!vsbRight.Visible))
                enableScrollBar();
            else if ((_pagePointCount >= _totalPointCount) && (vsbRight.Visible))
                disableScrollbar();
            // With LargeChange equal to the page size, the highest value a user can scroll to is
            // Maximum minus LargeChange plus 1. Example: 40 points and 30 per page give Maximum 39
            // and offsets 0 to 10, so the last page ends at point 39.
            vsbRight.Maximum = _totalPointCount - 1;

            int width = pictureBoxGraph.Width;
            int height = pictureBoxGraph.Height;
            // The time axis is read again on each paint, so x positions follow the controller's
            // current scale.
            _endTime = _controller.GetXAxisScale(ref _startTime);
            _msPerPixel = (_endTime - _startTime) / pictureBoxGraph.Width;
            float begPosY = 0;
            using (SolidBrush curbackBrush = new SolidBrush(CurPointBackColor))
            using (Pen coordinatePen = new Pen(_coordinateLineColor, 1))
            {
                for (int i = _pointIdxOffset; i < _pointIdxOffset + _pagePointCount; i++)
                {
                    // Guard for a page that would run past the last point.
                    if (i == _totalPointCount) break;
                    begPosY = (i - _pointIdxOffset) * _zoneHeight;
                    // The current point's band gets a filled background before its trace is drawn
                    // over it.
                    if (i == _controller.CurPointIndex)//绘制当前选择的波列颜色
                    {
                        coordinatePen.Color = CurPointBackColor;
                        grap.FillRectangle(curbackBrush, 0, begPosY, width, _zoneHeight);
                    }
                    drawPointWave(grap, i);
                }
                coordinatePen.Color = Color.Brown;
                // The brown vertical cursor is drawn last, across all bands, at _mouseCurXPos.
                grap.DrawLine(coordinatePen, _mouseCurXPos, 0, _mouseCurXPos, height);
            }
        }

        /// <summary>
        /// 绘制测点波列
        /// </summary>
        /// <param name="grap">要绘制的图面</param>
        /// <param name="pointIdx">要绘制测点的测点索引</param>
        private void drawPointWave(Graphics grap, int pointIdx)
        {
            int width = pictureBoxGraph.Width;
            int height = pictureBoxGraph.Height;
            // Disposed at the end of the method. Its color changes from baseline color to wave
            // color to pick-marker color as drawing goes on.
            Pen penWave = new Pen(Color.FromArgb(_gridLineColorAlpha, _coordinateLineColor), 1);//绘制线路所设定的笔
            float firstAmendPosX = -1.0f;           // 修正后的第一波波列
            CPPTPointData point = _controller.PptData.Points[pointIdx];

            // Time at the left edge. Every x position is measured from it.
            float pPwDelayTime = _startTime;

            float maxAmplitute = point.GetMaxY(_controller.CurDirection);
            // Scales amplitude so the largest sample fills 95% of half a band. Example: a band of
            // 40 and a maximum of 2 give 40/2/2*0.95 = 9.5 pixels per unit, before
            // WaveMultipleUnit is applied. A maximum of 0 or below gives 0, which flattens the
            // trace onto the baseline.
            float ampZoneHeight = maxAmplitute > 0 ? _zoneHeight / 2 / maxAmplitute * 95 / 100 : 0;
            float sampleInteval = _controller.SampleInteval;

            // The baseline is the middle of the band. Example: point 5 with offset 3 and a band of
            // 40 gives (2 + 0.5) * 40 = 100.
            float startPosY = (float)((pointIdx - _pointIdxOffset + 0.5) * _zoneHeight); //该测点在本窗口中绘制的起始Y坐标

            penWave.DashStyle = DashStyle.Dot;
            // A dotted baseline across the full width, drawn before the solid trace.
            grap.DrawLine(penWave, 0, startPosY, width, startPosY);
            penWave.DashStyle = DashStyle.Solid;
            float amendPwDelayTime = point.PwDelayTime;

            penWave.Color = ZWaveColor;
            float ampPosx, dataPosx;
            float ampPosy, dataPosy;
            List<PointF> pointCollect = new List<PointF>();
            // The first sample's x is the point's delay plus its left-right shift, minus the
            // left-edge time, in pixels. Example: (2 + 0.5 - 0) / 0.1 = 25.
            ampPosx = dataPosx = (amendPwDelayTime + point.MoveLRCounter - pPwDelayTime) / _msPerPixel;
            // The value is subtracted because screen y grows downward, so positive samples rise
            // above the baseline.
            ampPosy = dataPosy = startPosY - point.Data[0] * _controller.SysConfig.WaveMultipleUnit * ampZoneHeight;
            // When the trace starts right of the left edge, a flat line runs from the edge and a
            // vertical step leads to the first sample.
            if (ampPosx > 0)
            {
                grap.DrawLine(penWave, 0, startPosY, ampPosx, startPosY);
                grap.DrawLine(penWave, ampPosx, startPosY, ampPosx, ampPosy);
            }
            pointCollect.Add(new PointF(ampPosx, ampPosy));
            for (int i = 1; i < _controller.SampleLen; i++)
            {
                // Each sample moves right by the sample interval converted to pixels.
                dataPosx += sampleInteval / _msPerPixel;
                dataPosy = startPosY - point.Data[i] * _controller.SysConfig.WaveMultipleUnit * ampZoneHeight;
                pointCollect.Add(new PointF(dataPosx, dataPosy));
                // The first sample beyond the right edge is still added, so the line reaches the
                // edge, and then collection stops.
                if (dataPosx > width) break;
            }
            grap.DrawLines(penWave, pointCollect.ToArray());
            // When the trace ends before the right edge, it drops back to the baseline and
            // continues flat to the edge.
            if (dataPosx < width)
            {
                grap.DrawLine(penWave, dataPosx, dataPosy, dataPosx, startPosY);
                grap.DrawLine(penWave, dataPosx, startPosY, width, startPosY);
            }

            // The pick marker's x comes from PwTime. It is drawn only when positive, as a vertical
            // line spanning the band minus one pixel at each end.
            firstAmendPosX = (point.PwTime - pPwDelayTime) / _msPerPixel;

            if (firstAmendPosX > 0)
            {
                penWave.Color = VelocityJudgeColor;
                grap.DrawLine(penWave, firstAmendPosX, startPosY - _zoneHeight / 2 + 1,
                    firstAmendPosX, startPosY + _zoneHeight / 2 - 1);
            }
            penWave.Dispose();
        }

        /// <summary>
        /// 重绘局部上次测点及当前测点对应波列
        /// </summary>
        public void RefreshPartWave(bool freshlast = true)
        {
            float begPosY = 0;
            // Repaints only the current point's band. The rectangle is padded 5 pixels above and
            // below, height band plus 10, to cover rounding from the float-to-int casts.
            begPosY = (_controller.CurPointIndex - _pointIdxOffset) * _zoneHeight;
            Rectangle repaintCurRect = new Rectangle(0, (int)begPosY - 5, pictureBoxGraph.Width, (int)_zoneHeight + 10);

            pictureBoxGraph.Invalidate(repaintCurRect);

            // Also repaints the band of the controller's LastPointIndex, so the previous highlight
            // is cleared.
            if (freshlast)
            {
                begPosY = (_controller.LastPointIndex - _pointIdxOffset) * _zoneHeight;
                Rectangle repaintLastRect = new Rectangle(0, (int)begPosY - 5, pictureBoxGraph.Width, (int)_zoneHeight + 10);
                pictureBoxGraph.Invalidate(repaintLastRect);
            }
        }
        //为了实现时间论(手轮控制)改变算法的调整而添加的新函数
        public void RefreshPartWave(float posX)
        {
            // Moves the brown cursor. Only 2-pixel strips around the new and previous x are
            // invalidated, so the paint clip limits the redraw to those strips.
            float prepos = _mouseCurXPos;
            _mouseCurXPos = posX;
            Rectangle repaintCurRect = new Rectangle((int)posX - 1, 0, 2, pictureBoxGraph.Height);
            pictureBoxGraph.Invalidate(repaintCurRect);
            Rectangle repaintLastRect = new Rectangle((int)prepos - 1, 0, 2, pictureBoxGraph.Height);
            pictureBoxGraph.Invalidate(repaintLastRect);
        }

        /// <summary>
        /// 鼠标滚动调用控制超列表滚动
        /// </summary>
        private void listWave_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event moves one point, whatever the size of Delta. Scrolling up stops at
            // 0, and scrolling down stops when the page reaches the last point.
            if (!SystemInformation.MouseWheelPresent)
                return;
            if (e.Delta > 0)
            {
                if (_pointIdxOffset > 0)
                    _pointIdxOffset--;
            }
            else
            {
                if ((_pointIdxOffset + _pagePointCount) < _totalPointCount)
                    _pointIdxOffset++;
            }
            // Setting Value raises vsbRight_valueChanged when the value actually changes, and that
            // handler refreshes as well.
            vsbRight.Value = _pointIdxOffset;
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
        }

        /// <summary>
        /// 鼠标点击响应事件 记录当前超列表的行数
        /// </summary>
        private void pictureBoxGraph_MouseClick(object sender, MouseEventArgs e)
        {
            // Right clicks are left to the context menu.
            if (e.Button == MouseButtons.Right)
                return;
            // Without data there are no bands to pick from.
            if (!_canShow)
                return;
            // Maps click y to a point index. Example: y of 95, a band of 40 and offset 3 give 2 +
            // 3 = 5.
            int index = (int)(e.Y / _zoneHeight) + _pointIdxOffset;
            if (AltPressed)//alt键按下进行平移测点已进行参数判断
            {
                // In pick mode the clicked x becomes a time: start + x * time per pixel. Times of
                // zero or below are ignored.
                float pos_x = _startTime + e.X * _msPerPixel;
                if (pos_x <= 0)
                    return;
                // The state is saved before PwTime changes so the pick can be undone.
                _controller.SaveOperate();//每次改变超值之前都保留一次
                float depth = _controller.PptData.Points[index].Depth;
                // The adjusted time comes from the controller's algorithm, using the point's depth
                // and the data configuration.
                float adjPos_x = _controller.Alogrithm.GetAmendTime(pos_x, depth, _controller.PptData.Config);
                _controller.PptData.Points[index].PwTime = pos_x;
                _controller.PptData.Points[index].PwAdjTime = adjPos_x;
            }
            // Clicking the current point only redraws its band. Otherwise the current index
            // changes, and both the old and the new bands redraw.
            if (_controller.CurPointIndex == index)
                RefreshPartWave(false);
            else
            {
                _controller.CurPointIndex = index;
                RefreshPartWave(true);
            }
            // Notifies the host with default arguments, 0 and 0.
            OnWaveClickEvent(new WaveClickEventArgs());
        }

        /// <summary>
        /// 鼠标滑过 让超列表控件获取焦点
        /// </summary>
        private void pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
        {
            // Focusing on hover lets wheel events reach the graph without a click first.
            pictureBoxGraph.Focus();
        }

        /// <summary>
        /// 超列表控件改变大小时重新计算每像素时间
        /// </summary>
        private void SWTListWave_Resize(object sender, EventArgs e)
        {
            // Uses the last known time range. The full paint reads the range again anyway.
            _msPerPixel = (_endTime - _startTime) / pictureBoxGraph.Width;
        }

        /// <summary>
        /// 撤销上次超预处理
        /// </summary>
        private void tsmiUndo_Click(object sender, EventArgs e)
        {
            // The control does not undo anything itself. The host acts on the Undo code in the
            // event, and this only repaints.
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.Undo));
            pictureBoxGraph.Refresh();
        }

        private void tsmiRedo_Click(object sender, EventArgs e)
        {
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.Redo));
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 复制当前超值
        /// </summary>
        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            // Copying changes no data, so default event arguments are enough.
            _controller.CopyPoint();
            OnWaveClickEvent(new WaveClickEventArgs());
        }

        /// <summary>
        /// 粘贴超值数据
        /// </summary>
        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            // The state is saved before pasting so the paste can be undone. Only the current band
            // is redrawn.
            _controller.SaveOperate();//每次改变超值之前都保留一次
            _controller.PastePoint();
            RefreshPartWave(false);
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
        }
        private void tsmListAnalyse_Click(object sender, EventArgs e)
        {
            // Toggles pick mode, in which left clicks set PwTime. The menu check mark mirrors the
            // flag.
            AltPressed = AltPressed ? false : true;
            tsmListAnalyse.Checked = AltPressed;
        }

        // 插入增加测点
        private void tsmiInsertPointUp_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            // The message is shown when InsertPoint reports failure.
            if (!_controller.InsertPoint(1))
                MessageBox.Show("测点深度不可小于等于零", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
        }
        private void tsmiInsertPointDown_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.InsertPoint(0);
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
        }
        // 删除当前测点
        private void tsmiDeleteCurPoint_Click(object sender, EventArgs e)
        {
            _controller.SaveOperate();
            _controller.DeletePoint();
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
        }

        /// <summary>
        /// 波列展开
        /// </summary>
        private void tsmiListExpand_Click(object sender, EventArgs e)
        {
            // Fewer points per page means taller bands. Example: going from 30 to 29 makes each
            // band height/29. The count never goes below 1.
            if (_controller.SysConfig.ListWavePageCount <= 1)
                return;
            _controller.SaveOperate();
            _controller.SysConfig.ListWavePageCount--;
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
            return;
        }

        /// <summary>
        /// 波列压缩
        /// </summary>
        private void tsmiListCompress_Click(object sender, EventArgs e)
        {
            // More points per page means shorter bands. There is no upper bound here, but
            // calGraphArgs cuts the page to the point count when drawing.
            _controller.SaveOperate();
            _controller.SysConfig.ListWavePageCount++;
            pictureBoxGraph.Refresh();
            pictureBoxLeft.Refresh();
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
            return;
        }

        /// <summary>
        /// 修改当前测点参数
        /// </summary>
        private void tsmiEditCurPoint_Click(object sender, EventArgs e)
        {
            // The dialog is prefilled with the current point's depth, the sample interval and the
            // current point's delay.
            SWTFrmPointEdit editForm = new SWTFrmPointEdit(_controller.CurPointDepth, _controller.SampleInteval, _controller.CurPointDelay);
            DialogResult result = editForm.ShowDialog();
            // Its values are plain fields, still readable once the dialog is disposed.
            editForm.Dispose();
            if (result == DialogResult.Cancel)
                return;
            // The state is saved before the dialog values are written, so the edit can be undone.
            _controller.SaveOperate();
            _controller.SampleInteval = editForm.m_sampleInterval;
            _controller.CurPointDelay = editForm.m_sampleDelay;
            pictureBoxGraph.Refresh();
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
        }

        /// <summary>
        /// 恢复当前小组参数
        /// </summary>
        private void tsmiRecoveryCurPoint_Click(object sender, EventArgs e)
        {
            if (_controller.PptData == null)
                return;
            _controller.SaveOperate();
            // true restores only the current point; the handler below passes false for all points.
            _controller.Recovery(true);
            pictureBoxGraph.Refresh();
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
        }

        /// <summary>
        /// 恢复所有小组参数
        /// </summary>
        private void tsmiRecoveryAllPoint_Click(object sender, EventArgs e)
        {
            if (_controller.PptData == null)
                return;
            _controller.SaveOperate();
            _controller.Recovery(false);
            pictureBoxGraph.Refresh();
            OnWaveClickEvent(new WaveClickEventArgs(0, (int)ChangeTimeState.ClickWave));
        }

        /// <summary>
        /// 计算波列显示参数
        /// </summary>
        private void calGraphArgs()
        {
            _totalPointCount = _controller.PointsCount;
            _pagePointCount = _controller.SysConfig.ListWavePageCount;
            // LargeChange takes the configured page count before it is capped to the total below.
            vsbRight.LargeChange = _pagePointCount;
            if (_totalPointCount < _pagePointCount)
                _pagePointCount = _totalPointCount;
            // Example: a height of 300 with 30 per page gives bands of 10. With only 12 points the
            // page drops to 12 and bands become 25.
            _zoneHeight = (float)pictureBoxGraph.Height / _pagePointCount;
        }

        /// <summary>
        /// 启用右侧滚动条
        /// </summary>
        private void enableScrollBar()
        {
            // The 17 pixels here and in disableScrollbar must stay paired, so the graph width
            // returns to what it was.
            vsbRight.Visible = true;
            vsbRight.Width = 17;
            pictureBoxGraph.Width -= 17;
            OnWaveClickEvent(new WaveClickEventArgs(1));
        }

        /// <summary>
        /// 禁用右侧滚动条
        /// </summary>
        private void disableScrollbar()
        {
            vsbRight.Visible = false;
            vsbRight.Width = 0;
            pictureBoxGraph.Width += 17;
            OnWaveClickEvent(new WaveClickEventArgs(2));
        }

        private void vsbRight_valueChanged(object sender, EventArgs e)
        {
            // The scroll bar's value is the first visible point index, shared with both painters.
            _pointIdxOffset = vsbRight.Value;
            pictureBoxLeft.Refresh();
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// 允许撤销操作
        /// </summary>
        public void EnableUndo(bool enable)
        {
            // Called by the host to match the menu to its undo state.
            tsmiUndo.Enabled = enable;

        }

        /// <summary>
        /// 允许恢复操作
        /// </summary>
        public void EnableRedo(bool enable)
        {
            tsmiRedo.Enabled = enable;
        }

        /// <summary>
        /// 上下左右按键控制
        /// </summary>
        public void ListWave_DownUpLeftRightKey(int type)
        {
            // Codes 3 and 2 move the current point's pick time by one sample interval, later for 3
            // and earlier for 2. 3 stops when the time is no longer before _endTime, and 2 when it
            // is no longer after _startTime. Example: an interval of 0.5 moves 10 to 10.5.
            if (type == 3 || type == 2)
            {
                float curDepth = _controller.PptData.Points[_controller.CurPointIndex].Depth;
                float pwtime = _controller.PptData.Points[_controller.CurPointIndex].PwTime;
                if (type == 3)
                {
                    if (pwtime < _endTime)
                    {
                        pwtime += _controller.SampleInteval;
                    }
                }
                else if (type == 2)
                {
                    if (pwtime > _startTime)
                    {
                        pwtime -= _controller.SampleInteval;
                    }
                }
                // The adjusted time is recomputed from the new pick time with the same algorithm
                // used by mouse picking.
                float adjTime = _controller.Alogrithm.GetAmendTime(pwtime, curDepth, _controller.PptData.Config);
                _controller.PptData.Points[_controller.CurPointIndex].PwTime = pwtime;
                _controller.PptData.Points[_controller.CurPointIndex].PwAdjTime = adjTime;
                RefreshPartWave(false);
                return;
            }
            if (type == 1)
            {
                // Code 1 scrolls so the current point becomes the last visible row. Example:
                // current 32 with 30 per page gives offset 3, showing points 3 to 32.
                if (_controller.CurPointIndex >= _pagePointCount)
                {
                    int bias = _controller.CurPointIndex - _pagePointCount + 1;
                    if (bias < 0)
                        bias = 0;
                    // If the view is already scrolled at least that far, only the bands are
                    // redrawn.
                    if (vsbRight.Value >= bias)
                    {
                        RefreshPartWave(true);
                        return;
                    }
                    // Changing the value runs vsbRight_valueChanged, which does a full refresh, so
                    // no partial refresh is needed.
                    vsbRight.Value = bias;
                    return;
                }

            }
            else if (type == 0)
            {
                if (_controller.CurPointIndex > 0)
                {
                    // For code 0 the same formula gives the offset. Example: current 10 with 30
                    // per page gives 0.
                    int bias = _controller.CurPointIndex - _pagePointCount + 1;
                    if (bias < 0)
                        bias = 0;
                    // At or below that offset, only the bands redraw. Otherwise the view scrolls
                    // up to that offset.
                    if (vsbRight.Value <= bias)
                    {
                        RefreshPartWave(true);
                        return;
                    }
                    vsbRight.Value = bias;
                    return;
                }
            }
            // Any other case redraws the current and previous bands.
            RefreshPartWave(true);
        }
    }
}
