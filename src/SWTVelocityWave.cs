/*
 * Plots a depth profile of point picks and layer velocities in a user control split into four
 * picture boxes: a depth axis on the left, a velocity axis on top labelled in km/s, a time axis at
 * the bottom in ms, and the graph filling the rest. Reset binds a CPPTController and decides
 * whether anything can be drawn; RePaint calls calGraphArgs to rebuild the pixel scales and then
 * refreshes a chosen subset of boxes. Mouse and context-menu handlers change the controller's
 * layer and defect lists, recompute speeds, raise AnalyseInfoRefreshEvent and repaint. The scale
 * fields, _startTime and the stored mouse positions are shared by all handlers, so calGraphArgs
 * must run before painting or converting mouse pixels to data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace TorreDex
{
    public partial class SWTVelocityWave : UserControl
    {
        private int _titleSize = 12;
        private Color _titleColor = Color.FromArgb(22, 65, 139);
        private Color _ctrlBackColor = Color.FromArgb(227, 239, 255);
        private Color _graphBackColor = Color.FromArgb(255, 255, 255);
        private Color _coordinateLineColor = Color.FromArgb(0, 0, 0);
        private int _coordinateStringSize = 10;
        private Color _coordinateStringColor = Color.FromArgb(0, 0, 0);
        private Color _coordinateStringTitleColor = Color.FromArgb(0, 0, 0);
        private int _gridLineColorAlpha = 200;
        private Color _gridLineColor = Color.FromArgb(192, 192, 192);
        private Color _pointVelocityColor = Color.Blue;
        private Color _pointTimeColor = Color.DarkGreen;
        private Color _soilVelocityColor = Color.Red;
        private Color _soilLayerColor = Color.FromArgb(224, 224, 224);
        private bool _showDepthTime = true;
        private bool _showDepthSpeed = true;
        /// <summary>
        /// Pixels kept free at the right end of the time and velocity axes in calGraphArgs; the
        /// dotted current-depth line also stops this far short of the right edge.
        /// </summary>
        private readonly float _marginRight = 20;
        /// <summary>
        /// Pixels kept free below the deepest point when calGraphArgs computes the depth scale.
        /// </summary>
        private readonly float _marginBottom = 10;

        /// <summary>
        /// Set by Reset, and true only when the controller has PptData; the paint handlers and the
        /// mouse-down and mouse-move handlers return early while it is false.
        /// </summary>
        private bool _canShow = false;
        private CPPTController _controller;
        private float _zoneHeight;
        /// <summary>
        /// Velocity shown at the right end of the top axis; calGraphArgs replaces zero or negative
        /// values with 500.
        /// </summary>
        private float _maxVelocity;
        /// <summary>
        /// Horizontal pixels per velocity unit, pixels per depth unit and pixels per time unit; all
        /// three are rebuilt by calGraphArgs whenever the control is repainted.
        /// </summary>
        private float _pixelPerVelocityUnit;
        private float _pixelPerDepthUnit;
        private float _pixelPerTimeUnit;
        private bool _showMouseLine = true;
        /// <summary>
        /// Right end of the time axis, and its left end (filled by GetXAxisScale through ref);
        /// graph x = 0 corresponds to _startTime.
        /// </summary>
        private float _maxTime;
        private float _startTime;
        private float _endTime;
        /// <summary>
        /// Spacing of the velocity ticks on the top axis, chosen by calGraphArgs from _maxVelocity.
        /// </summary>
        private int _scaleUnit = 20;
        /// <summary>
        /// Last mouse position in graph pixels, plus its depth; set on every press and on moves
        /// while a defect is being added, and read by the trend-line menu items to choose a depth.
        /// </summary>
        private MousePosInfo _mousePosInfo = new MousePosInfo();
        /// <summary>
        /// Press anchor for a new defect; (-100, -100) means no anchor, and the graph paint draws
        /// the red drag line only when X differs from -100.
        /// </summary>
        private MousePosInfo _mousePosDown = new MousePosInfo(-100, -100);
        /// <summary>
        /// Armed by the add-defect menu item and cleared once a left-button release has created the
        /// defect, so each defect needs the menu again.
        /// </summary>
        private bool _addingDefect = false;

        public SWTVelocityWave()
        {
            InitializeComponent();
        }

        public int TitleSize { get => _titleSize; set => _titleSize = value; }
        public Color TitleColor { get => _titleColor; set => _titleColor = value; }
        public Color CtrlBackColor { get => _ctrlBackColor; set => _ctrlBackColor = value; }
        public Color GraphBackColor { get => _graphBackColor; set => _graphBackColor = value; }
        public Color CoordinateLineColor { get => _coordinateLineColor; set => _coordinateLineColor = value; }
        public int CoordinateStringSize { get => _coordinateStringSize; set => _coordinateStringSize = value; }
        public Color CoordinateStringColor { get => _coordinateStringColor; set => _coordinateStringColor = value; }
        public Color CoordinateStringTitleColor { get => _coordinateStringTitleColor; set => _coordinateStringTitleColor = value; }
        public int GridLineColorAlpha { get => _gridLineColorAlpha; set => _gridLineColorAlpha = value; }
        public Color GridLineColor { get => _gridLineColor; set => _gridLineColor = value; }
        public Color PointVelocityColor { get => _pointVelocityColor; set => _pointVelocityColor = value; }
        public Color PointTimeColor { get => _pointTimeColor; set => _pointTimeColor = value; }
        public Color SoilVelocityColor { get => _soilVelocityColor; set => _soilVelocityColor = value; }
        public Color SoilLayerColor { get => _soilLayerColor; set => _soilLayerColor = value; }
        /// <summary>
        /// The setter keeps the menu check mark in step and hides the bottom time axis, which only
        /// the depth-time curve uses.
        /// </summary>
        public bool ShowDepthTime
        {
            get => _showDepthTime;
            set
            {
                _showDepthTime = value;
                this.tsmiShowDepthTime.Checked = _showDepthTime;
                this.pictureBoxBottom.Visible = _showDepthTime;

            }
        }
        /// <summary>
        /// The setter keeps the menu check mark in step and shows or hides the top velocity axis,
        /// which only the layer velocity profile uses.
        /// </summary>
        public bool ShowDepthSpeed
        {
            get => _showDepthSpeed;
            set
            {
                _showDepthSpeed = value;
                this.tsmiShowDepthSpeed.Checked = _showDepthSpeed;
                if (!_showDepthSpeed)
                {
                    this.pictureBoxTop.Visible = false;
                }
                else
                {
                    this.pictureBoxTop.Visible = true;
                }
            }
        }

        public event SWTVelocityWave.WaveClickEventHandler WaveClickEvent;
        public delegate void WaveClickEventHandler(object sender, SWTVelocityWave.WaveClickEventArgs e);
        /// <summary>
        /// mayCancel carries a ChangeTimeState value cast to int: ClickWave after a mouse release
        /// on the graph, Other after a curve visibility toggle.
        /// </summary>
        public class WaveClickEventArgs : EventArgs
        {
            public int mayCancel; // 一个用来报告数字的成员。
            public WaveClickEventArgs(int Cancel = 0)
            {
                mayCancel = Cancel;
            }
        }
        protected virtual void OnWaveClickEvent(SWTVelocityWave.WaveClickEventArgs e)
        {
            WaveClickEvent?.Invoke(this, e);
        }

        public event SWTVelocityWave.WaveDbClickEventHandler WaveDbClickEvent;
        public delegate void WaveDbClickEventHandler(object sender, SWTVelocityWave.WaveDbClickEventArgs e);
        public class WaveDbClickEventArgs : EventArgs
        {
            public WaveDbClickEventArgs()
            {
                
            }
        }
        protected virtual void OnWaveDbClickEvent(SWTVelocityWave.WaveDbClickEventArgs e)
        {
            WaveDbClickEvent?.Invoke(this, e);
        }


        /// <summary>
        /// Raised after any change to the layers or defects, so listeners can refresh their
        /// analysis text.
        /// </summary>
        public event SWTVelocityWave.AnalyseInfoRefreshEventHandler AnalyseInfoRefreshEvent;
        public delegate void AnalyseInfoRefreshEventHandler(object sender, SWTVelocityWave.AnalyseInfoRefreshEventArgs e);
        public class AnalyseInfoRefreshEventArgs : EventArgs
        {
            public AnalyseInfoRefreshEventArgs()
            {

            }
        }
        protected virtual void OnAnalyseInfoRefreshEvent(SWTVelocityWave.AnalyseInfoRefreshEventArgs e)
        {
            AnalyseInfoRefreshEvent?.Invoke(this, e);
        }

        /// <summary>
        /// ctrl must hold a non-null CPPTController, because the cast and the PptData read come
        /// before any check. The context menu is disabled whenever there is nothing to draw, which
        /// stops layer and defect edits on empty data.
        /// </summary>
        public void Reset(ref object ctrl)
        {
            _controller = (CPPTController)ctrl;
            if (_controller.PptData == null)
            {
                _canShow = false;
            }
            else
            {
                _canShow = true;
            }
            contextMenu.Enabled = _canShow;
            RePaint();
        }

        /// <summary>
        /// type 0 refreshes all four boxes, 1 refreshes the depth axis and graph, 2 only the graph,
        /// 3 the top axis, bottom axis and graph; any other value still recomputes the scales but
        /// refreshes nothing. Nothing happens without a controller and its data.
        /// </summary>
        public void RePaint(int type = 0)
        {
            if (_controller != null && _controller.PptData != null)
            {
                calGraphArgs();
                if (type == 0)
                {
                    pictureBoxLeft.Refresh();
                    pictureBoxTop.Refresh();
                    pictureBoxBottom.Refresh();
                    pictureBoxGraph.Refresh();
                }
                else if (type == 1)
                {
                    pictureBoxLeft.Refresh();
                    pictureBoxGraph.Refresh();
                }
                else if (type == 2)
                {
                    pictureBoxGraph.Refresh();
                }
                else if (type == 3)
                {
                    pictureBoxTop.Refresh();
                    pictureBoxBottom.Refresh();
                    pictureBoxGraph.Refresh();
                }
            }
        }

        /// <summary>
        /// Draws one tick per PointGap from depth 0 down to the deepest point, with a long labelled
        /// tick every step ticks and short ticks in between.
        /// </summary>
        private void pictureBoxLeft_Paint(object sender, PaintEventArgs e)
        {
            int nWidth = this.pictureBoxLeft.Width;
            int nHeight = this.pictureBoxLeft.Height;
            Graphics g = e.Graphics;
            using (SolidBrush backBrush1 = new SolidBrush(_ctrlBackColor))
            using (Pen lineCoordinatePen = new Pen(_coordinateLineColor, 1))
            using (SolidBrush coordinateStringBrush = new SolidBrush(_coordinateStringColor))
            using (StringFormat sf = new StringFormat())
            using (Font font_y = new Font("宋体", _coordinateStringSize))
            {
                g.FillRectangle(backBrush1, e.ClipRectangle);
                if (!_canShow) return;
                float x = nWidth; // x轴起始位置
                float y = 0; // y轴起始位置
                float x_line_len = 8; // x轴刻度线长度
                float x_line_len2 = 5; // x轴细刻度线长度
                // With PointGap 1 or more, every fifth tick is labelled (gap 1 gives labels at 0,
                // 5, 10 m); below 1, step = (int)(5 / gap) + 1, so gap 0.5 gives step 11 and
                // labels every 5.5 m.
                int step = 5;
                if (_controller.PptData.Config.PointGap < 1)
                {
                    step = (int)(5 / _controller.PptData.Config.PointGap) + 1;
                }
                RectangleF rect = new RectangleF(2, y, _coordinateStringSize * 4, _coordinateStringSize * 2);
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Near;

                g.DrawLine(lineCoordinatePen, nWidth - 1, y, nWidth - 1, nHeight);
                rect.Y = (float)(y - _coordinateStringSize * 2.5);
                float depthNow;
                // Tick count comes from the last point's depth, so at least one point must exist;
                // a depth of 20 with a gap of 0.5 gives ticks 0 through 40.
                float tickCount = _controller.PptData.Points[_controller.PointsCount - 1].Depth / _controller.PptData.Config.PointGap;
                for (int i = 0; i <= tickCount; i++)
                {
                    if (i % step == 0)
                    {
                        g.DrawLine(lineCoordinatePen, x - x_line_len, y, x, y);
                        depthNow = i * _controller.PptData.Config.PointGap;
                        rect.Y = y - _coordinateStringSize;
                        // The label at depth 0 would be clipped at the top edge, so it is moved
                        // down: with size 10, rect.Y is -10 and the label box starts at -10 + 10 -
                        // 5 = -5.
                        if (i == 0)
                        {
                            RectangleF rect1 = new RectangleF(rect.X, rect.Y + (rect.Height / 2) - 5, rect.Width, rect.Height);
                            g.DrawString($"{depthNow.ToString("F1")}", font_y, coordinateStringBrush, rect1, sf);
                            rect1.Y = rect1.Y + rect.Height - 5;
                        }
                        else
                        {
                            g.DrawString($"{depthNow.ToString("F1")}", font_y, coordinateStringBrush, rect, sf);
                        }
                    }
                    else
                    {
                        g.DrawLine(lineCoordinatePen, x - x_line_len2, y, x, y);
                    }
                    y += _controller.PptData.Config.PointGap * _pixelPerDepthUnit; // 纵坐标 +1 需要移动的高度
                }
            }

        }

        /// <summary>
        /// Velocity axis: the origin is at the left axis's width, so it lines up with x = 0 in the
        /// graph box, and ticks go up in steps of _scaleUnit and are labelled as velocity / 1000
        /// with one decimal.
        /// </summary>
        private void pictureBoxTop_Paint(object sender, PaintEventArgs e)
        {
            int nWidth = this.pictureBoxTop.Width;
            int nHeight = this.pictureBoxTop.Height;
            int nLeftWidth = this.pictureBoxLeft.Width;

            Graphics g = e.Graphics;
            using (SolidBrush backBrush1 = new SolidBrush(_ctrlBackColor))
            using (Pen lineCoordinatePen = new Pen(_coordinateLineColor, 1))
            using (SolidBrush coordinateStringBrush = new SolidBrush(_coordinateStringColor))
            using (StringFormat sf = new StringFormat())
            using (Font font_y = new Font("宋体", _coordinateStringSize))
            {
                g.FillRectangle(backBrush1, e.ClipRectangle);
                if (!_canShow) return;
                float x = nLeftWidth; // x轴起始位置
                float y = nHeight; // y轴起始位置
                float x_line_len = 8; // x轴刻度线长度
                float velocityNow = 0;
                RectangleF rect = new RectangleF(nLeftWidth, nHeight - x_line_len - _coordinateStringSize * 1.2f, _coordinateStringSize * 4, _coordinateStringSize * 1.2f);
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Near;

                // 画 x 轴
                g.DrawLine(lineCoordinatePen, nLeftWidth, nHeight - 1, nWidth, nHeight - 1);
                g.DrawLine(lineCoordinatePen, x, y, x, y - x_line_len);     // 绘制 x轴初始 坐标线
                g.DrawString($"{velocityNow.ToString("F0")}", font_y, coordinateStringBrush, rect, sf);
                sf.Alignment = StringAlignment.Center;
                string str = "";
                if (_controller.PptData.Config.PointGap >= 1)
                {
                    str = "F1";
                }
                else if (_controller.PptData.Config.PointGap < 1 && _controller.PptData.Config.PointGap > 0.1)
                {
                    str = "F1";
                }
                else
                {
                    str = "F1";
                }
                // Counts how many whole velocity units fit across the box; more than 10 units sets
                // the label step to 2, and this is checked together with _scaleUnit.
                float posX = x;
                while (posX + _pixelPerVelocityUnit < nWidth)
                {
                    posX += _pixelPerVelocityUnit;
                    velocityNow++;
                }
                int step = 1;
                if (velocityNow > 10)
                {
                    step = 2;
                }
                velocityNow = 0;
                // Walks one velocity unit per pass, so the number of passes grows with the axis
                // range; the walk stops at the box edge or once it passes _maxVelocity. With
                // _maxVelocity 2500 the ticks fall at 500, 1000, ... and read 0.5, 1.0, ...
                while (x + _pixelPerVelocityUnit < nWidth)
                {
                    x += _pixelPerVelocityUnit; // 横坐标 +1 需要移动的宽度
                    velocityNow += 1;
                    if (velocityNow % _scaleUnit == 0)
                    {
                        rect.X = x - _coordinateStringSize * 2;
                        g.DrawLine(lineCoordinatePen, x, y, x, y - x_line_len);
                        if (velocityNow % step == 0)
                        {
                            g.DrawString($"{(velocityNow / 1000).ToString(str)}", font_y, coordinateStringBrush, rect, sf);
                        }
                    }
                    if (velocityNow > _maxVelocity)
                    {
                        break;
                    }
                }
                g.DrawString($"km/s", font_y, coordinateStringBrush, nWidth - _coordinateStringSize * 3, nHeight - _coordinateStringSize - 3);
            }
        }

        /// <summary>
        /// Time axis: starts at _startTime at the left axis edge, matching how the graph subtracts
        /// _startTime from every time it plots.
        /// </summary>
        private void pictureBoxBottom_Paint(object sender, PaintEventArgs e)
        {
            int nWidth = this.pictureBoxBottom.Width;
            int nHeight = this.pictureBoxBottom.Height;
            int nLeftWidth = this.pictureBoxLeft.Width;
            Graphics g = e.Graphics;
            using (SolidBrush backBrush1 = new SolidBrush(_ctrlBackColor))
            using (Pen lineCoordinatePen = new Pen(_coordinateLineColor, 1))
            using (SolidBrush coordinateStringBrush = new SolidBrush(_coordinateStringColor))
            using (StringFormat sf = new StringFormat())
            using (Font font_y = new Font("宋体", _coordinateStringSize))
            {
                g.FillRectangle(backBrush1, e.ClipRectangle);
                if (!_canShow) return;
                float x = nLeftWidth; // x轴起始位置
                float y = 0; // y轴起始位置
                float x_line_len = 8; // x轴刻度线长度
                float xNow = _startTime;
                RectangleF rect = new RectangleF(nLeftWidth - 9, nHeight - x_line_len - _coordinateStringSize * 1.2f, _coordinateStringSize * 4, _coordinateStringSize * 1.2f);
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Near;
                                                     // 画 x 轴
                g.DrawLine(lineCoordinatePen, nLeftWidth, 0, nWidth, 0);
                g.DrawLine(lineCoordinatePen, x, y, x, y + x_line_len);     // 绘制 x轴初始 坐标线
                g.DrawString($"{xNow.ToString("F0")}", font_y, coordinateStringBrush, rect, sf);
                sf.Alignment = StringAlignment.Center;

                while (x + _pixelPerTimeUnit < nWidth)
                {
                    x += _pixelPerTimeUnit;    // 横坐标 +1 需要移动的宽度
                    xNow += 1;                              // 当前 x轴 显示的值
                    // Labels are kept at least about 45 pixels apart and never closer than 10
                    // units: 3 px per ms gives step 15, while 10 px per ms gives 4, raised to 10.
                    int step = (int)(45 / _pixelPerTimeUnit);
                    step = step < 10 ? 10 : step;
                    if (xNow % step == 0)
                    {
                        rect.X = x - _coordinateStringSize * 2;
                        g.DrawLine(lineCoordinatePen, x, y, x, y + x_line_len);
                        g.DrawString($"{xNow.ToString("F0")}", font_y, coordinateStringBrush, rect, sf);
                    }
                    if (xNow > _maxTime)
                    {
                        break;
                    }
                }
                g.DrawString($"ms", font_y, coordinateStringBrush, nWidth - _coordinateStringSize * 3, nHeight - _coordinateStringSize - 2);
            }

        }

        /// <summary>
        /// Layers are painted in order: the layer velocity profile, the depth-time picks, layer
        /// lines, defect lines, the dotted current-point line, the crosshair and then the drag
        /// line, so later items draw over earlier ones.
        /// </summary>
        private void pictureBoxGraph_Paint(object sender, PaintEventArgs e)
        {

            if (!_canShow) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int nWidth = this.pictureBoxGraph.Width;
            int nHeight = this.pictureBoxGraph.Height;

            Graphics g = e.Graphics;
            SolidBrush backBrush = new SolidBrush(_titleColor);
            StringFormat sf = new StringFormat();
            Font font_y = new Font("宋体", _coordinateStringSize);
            Pen curvePen = new Pen(_coordinateLineColor, 1);
            float x = 0;
            float y = 0;
            float cx = 0;
            float cy = 0;
            float offset = 0;
            RectangleF rect = new RectangleF(nWidth - font_y.Size * 20, 0, font_y.Size * 20 - 5, font_y.Size * 1.2f);
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Far;

            // The velocity profile is drawn only when there are exactly two layers: each layer is
            // a vertical segment at its Speed from StartDepth to EndDepth, and the two segments
            // are joined by a line from the first layer's end to the second layer's start.
            if (_showDepthSpeed && _controller.PptData.Layers.Data.Count == 2)
            {
                CPPTLayerList layer = _controller.PptData.Layers;
                curvePen.Color = _pointVelocityColor;
                curvePen.Width = 2;
                x = 0;
                y = 0;
                List<PointF> points = new List<PointF>(); // 创建 PointF 数组
                float p1 = layer.Data[0].Speed;
                float p2 = layer.Data[1].Speed;
                cx = p1 * _pixelPerVelocityUnit;
                cy = layer.Data[0].StartDepth * _pixelPerDepthUnit;
                points.Add(new PointF(cx, cy));
                cx = p1 * _pixelPerVelocityUnit;
                cy = layer.Data[0].EndDepth * _pixelPerDepthUnit;
                points.Add(new PointF(cx, cy));
                cx = p2 * _pixelPerVelocityUnit;
                cy = layer.Data[1].StartDepth * _pixelPerDepthUnit;
                points.Add(new PointF(cx, cy));
                cx = p2 * _pixelPerVelocityUnit;
                cy = layer.Data[1].EndDepth * _pixelPerDepthUnit;
                points.Add(new PointF(cx, cy));
                g.DrawLines(curvePen, points.ToArray());
            }

            if (_showDepthTime)
            {
                curvePen.Color = _pointTimeColor;
                curvePen.Width = 1;
                List<PointF> points = new List<PointF>(); // 创建 PointF 数组
                for (int i = 0; i < _controller.PointsCount; i++)
                {
                    // Times are shifted by _startTime so the start of the time axis falls at x =
                    // 0.
                    cx = (_controller.PptData.Points[i].PwTime - _startTime) * _pixelPerTimeUnit;
                    cy = _controller.PptData.Points[i].Depth * _pixelPerDepthUnit;
                    points.Add(new PointF(cx, cy));
                }
                // The line needs two points; a single point gets its marker only.
                if (points.Count > 1)
                {
                    g.DrawLines(curvePen, points.ToArray());
                }

                // Every pick gets a 5-pixel black dot centred on it, including when only one
                // exists.
                for(int i = 0; i < points.Count; i++)
                {
                    g.FillEllipse(Brushes.Black, points[i].X - 2.5f, points[i].Y - 2.5f, 5, 5);
                }
            }

            curvePen.Color = _soilVelocityColor;
            curvePen.Width = 2;
            CPPTLayerList layerList = _controller.PptData.Layers;
            x = y = 0;
            cx = cy = offset;
            #region 分层曲线
            // Each layer is drawn as a line from (StartTime, StartDepth) to (EndTime, EndDepth)
            // with a 12-pixel circle at both ends; defects below use the same pen and shape.
            for (int i = 0; i < layerList.Data.Count; i++)
            {
                x = (layerList.Data[i].StartTime - _startTime) * _pixelPerTimeUnit;
                y = layerList.Data[i].StartDepth * _pixelPerDepthUnit;
                cx = (layerList.Data[i].EndTime - _startTime) * _pixelPerTimeUnit;
                cy = layerList.Data[i].EndDepth * _pixelPerDepthUnit;
                g.DrawEllipse(curvePen, x - 6, y - 6, 12, 12);      // 绘制 标记圆
                g.DrawEllipse(curvePen, cx - 6, cy - 6, 12, 12);      // 绘制 标记圆
                g.DrawLine(curvePen, x, y - offset, cx, cy - offset);
            }
            #endregion

            #region 缺陷曲线
            layerList = _controller.PptData.Layers;
            x = y = 0;
            cx = cy = offset;
            for (int i = 0; i < layerList.DefectData.Count; i++)
            {
                x = (layerList.DefectData[i].StartTime - _startTime) * _pixelPerTimeUnit;
                y = layerList.DefectData[i].StartDepth * _pixelPerDepthUnit;
                cx = (layerList.DefectData[i].EndTime - _startTime) * _pixelPerTimeUnit;
                cy = layerList.DefectData[i].EndDepth * _pixelPerDepthUnit;
                g.DrawEllipse(curvePen, x - 6, y - 6, 12, 12);      // 绘制 标记圆
                g.DrawEllipse(curvePen, cx - 6, cy - 6, 12, 12);      // 绘制 标记圆
                g.DrawLine(curvePen, x, y - offset, cx, cy - offset);
            }
            #endregion


            curvePen.Color = _pointVelocityColor;
            curvePen.Width = 1;
            // Horizontal dotted line at the depth of the controller's current point; CurPointIndex
            // must be a valid index into Points.
            y = _controller.PptData.Points[_controller.CurPointIndex].Depth * _pixelPerDepthUnit;
            // The dash style is put back so the crosshair and drag line that follow are solid.
            DashStyle dashStyle = curvePen.DashStyle;
            curvePen.DashStyle = DashStyle.Dot;
            g.DrawLine(curvePen, 0, y, nWidth - _marginRight, y);
            curvePen.DashStyle = dashStyle;
            // The crosshair uses the stored mouse position, which outside defect mode only changes
            // on a press, so it marks the last click rather than following the cursor.
            if (_showMouseLine)
            {
                curvePen.Color = Color.FromArgb(224, 224, 224);
                g.DrawLine(curvePen, 0, _mousePosInfo.Y, nWidth, _mousePosInfo.Y);
                g.DrawLine(curvePen, _mousePosInfo.X, 0, _mousePosInfo.X, nHeight);
            }
            // While a defect is being added and a press anchor exists, a red line runs from the
            // anchor to the current mouse position.
            if(_addingDefect && _mousePosDown.X != -100)
            {
                curvePen.Color = Color.Red;
                g.DrawLine(curvePen, _mousePosDown.X, _mousePosDown.Y, _mousePosInfo.X, _mousePosInfo.Y);
            }
            backBrush.Dispose();
            sf.Dispose();
            font_y.Dispose();
            curvePen.Dispose();
        }

        private void SWTVelocityWave_Resize(object sender, EventArgs e)
        {
            RePaint();
        }

        /// <summary>
        /// Stores the click in pixels and as depth, then makes the point the controller finds for
        /// that depth the current point, falling back to index 0 when it returns -1. Nothing is
        /// repainted here; the release handler repaints.
        /// </summary>
        private void pictureBoxGraph_MouseDown(object sender, MouseEventArgs e)
        {
            if (!_canShow)
            {
                return;
            }
            _mousePosInfo.X = e.X;
            _mousePosInfo.Y = e.Y;
            _mousePosInfo.Depth = _mousePosInfo.Y / _pixelPerDepthUnit;
            // Only a left press in defect mode sets the anchor for the drag line and the new
            // defect.
            if(_addingDefect && e.Button == MouseButtons.Left)
            {
                _mousePosDown.X = e.X;
                _mousePosDown.Y = e.Y;
            }
            int pt = _controller.GetPointIndexOfDepth(_mousePosInfo.Depth);
            if (pt != -1)
            {
                _controller.CurPointIndex = pt;
            }
            else
            {
                _controller.CurPointIndex = 0;
            }
        }


        /// <summary>
        /// Outside defect mode, moves are ignored, so no repaint happens on ordinary hovering.
        /// </summary>
        private void pictureBoxGraph_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_canShow)
            {
                return;
            }
            if(_addingDefect)
            {
                _mousePosInfo.X = e.X;
                _mousePosInfo.Y = e.Y;
                _mousePosInfo.Depth = _mousePosInfo.Y / _pixelPerDepthUnit;
                pictureBoxGraph.Refresh();
            }
        }

        /// <summary>
        /// Raises WaveClickEvent with ClickWave on every release, before any defect handling.
        /// </summary>
        private void pictureBoxGraph_MouseUp(object sender, MouseEventArgs e)
        {
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.ClickWave));
            if(_addingDefect && e.Button == MouseButtons.Left)
            {
                // Pixels are turned back into data with the same scales used for painting: time =
                // _startTime + x / pixels per time unit, and depth = y / pixels per depth unit,
                // snapped by the controller in mode 3.
                float t1 = _startTime + _mousePosDown.X / _pixelPerTimeUnit;
                float t2 = _startTime + e.X / _pixelPerTimeUnit;
                float d1 = _controller.GetPointDepthOfDepth(_mousePosDown.Y / _pixelPerDepthUnit, 3);
                float d2 = _controller.GetPointDepthOfDepth(e.Y / _pixelPerDepthUnit, 3);
                CLayer layer = new CLayer();
                // The defect is stored with the shallower end first; when the depths are equal the
                // release point becomes the start. A press at y 100 and a release at y 50 with 10
                // px/m give start depth near 5 (from the release) and end depth near 10.
                if (d2 > d1)
                {
                    layer.StartDepth = d1;
                    layer.StartTime = t1;

                    layer.EndDepth = d2;
                    layer.EndTime = t2;
                }
                else
                {
                    layer.StartDepth = d2;
                    layer.StartTime = t2;

                    layer.EndDepth = d1;
                    layer.EndTime = t1;
                }
                layer.CalSpeed();
                _controller.PptData.Layers.DefectData.Add(layer);
                _controller.PptData.Layers.CreateDesc();
                OnAnalyseInfoRefreshEvent(new AnalyseInfoRefreshEventArgs());
                // Clearing the anchor and the flag ends defect mode after one defect.
                _mousePosDown = new MousePosInfo(-100, -100);
                _addingDefect = false;
            }
            pictureBoxGraph.Refresh();
        }

        private void pictureBoxGraph_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// Builds every scale the painters and mouse handlers need; it does nothing until Reset has
        /// found data.
        /// </summary>
        private void calGraphArgs()
        {
            if (!_canShow)
            {
                return;
            }

            _endTime = _controller.GetXAxisScale(ref _startTime);
            _maxTime = _controller.PptData.GetMaxTime();
            // _maxTime is kept above _startTime and at most _endTime, then rounded and stretched
            // by 10 percent. Start 0, data maximum 37.4 and end 50 give 37 * 1.1 = 40.7; start 5
            // and data maximum 3 give 6 * 1.1 = 6.6.
            if (_maxTime <= _startTime)
            {
                _maxTime = _startTime + 1;
            }
            else
            {
                if (_maxTime >= _endTime)
                {
                    _maxTime = _endTime;
                }
            }
            _maxTime = (float)(Math.Round(_maxTime) * 1.1);
            // Usable width is the full box width minus the left axis and the right margin: 300 -
            // 40 - 20 = 240 pixels over 40.7 ms gives about 5.9 px per ms.
            _pixelPerTimeUnit = (pictureBoxBottom.Width - pictureBoxLeft.Width - _marginRight) / (_maxTime - _startTime);// 横轴图像长度/（计划显示的最大值-最小值）
            _maxVelocity = _controller.PptData.GetMaxVelocity();
            _maxVelocity = _maxVelocity <= 0 ? 500 : _maxVelocity;
            _pixelPerVelocityUnit = (pictureBoxTop.Width - pictureBoxLeft.Width - _marginRight) / _maxVelocity;// 横轴图像长度/（计划显示的最大值-最小值）
            // Tick spacing grows with the velocity range: above 4000 it is 1000, above 2000 it is
            // 500, down to 20 for 100 or less; 2500 therefore gets ticks every 500.
            if (_maxVelocity> 4000)
            {
                _scaleUnit = 1000;
            }
            else if (_maxVelocity > 2000)
            {
                _scaleUnit = 500;
            }
            else if (_maxVelocity > 1000)
            {
                _scaleUnit = 300;
            }
            else if (_maxVelocity > 500)
            {
                _scaleUnit = 200;
            }
            else if (_maxVelocity >= 300)
            {
                _scaleUnit = 100;
            }
            else if (_maxVelocity > 100)
            {
                _scaleUnit = 50;
            }
            else
            {
                _scaleUnit = 20;
            }
            int zero = 0;

            _zoneHeight = pictureBoxLeft.Height - pictureBoxTop.Height - _marginBottom;
            if (_controller.PointsCount > 1)
            {
                _zoneHeight /= (_controller.PointsCount - 1);
            }
            // The deepest point fills the left box height minus the bottom margin: 340 - 10 = 330
            // pixels over 20 m gives 16.5 px per m. The float division gives an infinite scale
            // rather than an exception when the deepest depth is 0.
            _pixelPerDepthUnit = (pictureBoxLeft.Height - zero - _marginBottom) / _controller.PptData.Points[_controller.PointsCount - 1].Depth;
        }

        /// <summary>
        /// Depth comes from the last click, snapped by the controller in mode 0, and time from the
        /// controller's current point, which the press handler just selected.
        /// </summary>
        private void tsmSetStart_Click(object sender, EventArgs e)
        {
            if(_controller == null)
            {
                return;
            }
            float depth = _controller.GetPointDepthOfDepth(_mousePosInfo.Depth, 0);
            float time = _controller.CurPointTime;
            int cnt = _controller.PptData.Layers.Data.Count();
            // With no layers yet, two zero-length layers are created at the picked point so the
            // start, center and end items always find two layers to edit. Other counts leave the
            // layers unchanged, but point speeds are still recomputed.
            if(cnt == 0)
            {
                CLayer layer1 = new CLayer();
                layer1.StartDepth = depth;
                layer1.StartTime = time;
                layer1.EndDepth = depth;
                layer1.EndTime = time;
                _controller.PptData.Layers.Data.Add(layer1);

                CLayer layer2 = new CLayer();
                layer2.StartDepth = depth;
                layer2.StartTime = time;
                layer2.EndDepth = depth;
                layer2.EndTime = time;
                _controller.PptData.Layers.Data.Add(layer2);
            }
            else if(cnt == 2)
            {
                _controller.PptData.Layers.Data[0].StartDepth = depth;
                _controller.PptData.Layers.Data[0].StartTime = time;
                _controller.PptData.Layers.Data[0].CalSpeed();
            }
            // The order matters: speeds are recomputed before listeners are told, and calGraphArgs
            // runs before the repaint because the maximum velocity may have changed.
            _controller.PptData.CalEveryPointSpeed();
            OnAnalyseInfoRefreshEvent(new AnalyseInfoRefreshEventArgs());
            calGraphArgs();
            pictureBoxTop.Refresh();
            pictureBoxGraph.Refresh();

        }

        private void tsmSetCenter_Click(object sender, EventArgs e)
        {
            if (_controller == null)
            {
                return;
            }
            // Depth is snapped in mode 1 for the shared boundary.
            float depth = _controller.GetPointDepthOfDepth(_mousePosInfo.Depth, 1);
            float time = _controller.CurPointTime;
            int cnt = _controller.PptData.Layers.Data.Count();
            if (cnt == 0)
            {
                CLayer layer1 = new CLayer();
                layer1.StartDepth = depth;
                layer1.StartTime = time;
                layer1.EndDepth = depth;
                layer1.EndTime = time;
                _controller.PptData.Layers.Data.Add(layer1);

                CLayer layer2 = new CLayer();
                layer2.StartDepth = depth;
                layer2.StartTime = time;
                layer2.EndDepth = depth;
                layer2.EndTime = time;
                _controller.PptData.Layers.Data.Add(layer2);
            }
            else if (cnt == 2)
            {
                // The end of the first layer and the start of the second are set to the same point
                // so the two layers stay joined, and both speeds are recalculated.
                _controller.PptData.Layers.Data[0].EndDepth = depth;
                _controller.PptData.Layers.Data[0].EndTime = time;
                _controller.PptData.Layers.Data[1].StartDepth = depth;
                _controller.PptData.Layers.Data[1].StartTime = time;
                _controller.PptData.Layers.Data[0].CalSpeed();
                _controller.PptData.Layers.Data[1].CalSpeed();
            }
            _controller.PptData.CalEveryPointSpeed();
            OnAnalyseInfoRefreshEvent(new AnalyseInfoRefreshEventArgs());
            calGraphArgs();
            pictureBoxTop.Refresh();
            pictureBoxGraph.Refresh();

        }

        private void tsmSetEnd_Click(object sender, EventArgs e)
        {
            if (_controller == null)
            {
                return;
            }
            // Depth is snapped in mode 2; only the end of the second layer moves.
            float depth = _controller.GetPointDepthOfDepth(_mousePosInfo.Depth, 2);
            float time = _controller.CurPointTime;
            int cnt = _controller.PptData.Layers.Data.Count();
            if (cnt == 0)
            {
                CLayer layer1 = new CLayer();
                layer1.StartDepth = depth;
                layer1.StartTime = time;
                layer1.EndDepth = depth;
                layer1.EndTime = time;
                _controller.PptData.Layers.Data.Add(layer1);

                CLayer layer2 = new CLayer();
                layer2.StartDepth = depth;
                layer2.StartTime = time;
                layer2.EndDepth = depth;
                layer2.EndTime = time;
                _controller.PptData.Layers.Data.Add(layer2);
            }
            else if (cnt == 2)
            {
                _controller.PptData.Layers.Data[1].EndDepth = depth;
                _controller.PptData.Layers.Data[1].EndTime = time;
                _controller.PptData.Layers.Data[1].CalSpeed();
            }
            _controller.PptData.CalEveryPointSpeed();
            OnAnalyseInfoRefreshEvent(new AnalyseInfoRefreshEventArgs());
            calGraphArgs();
            pictureBoxTop.Refresh();
            pictureBoxGraph.Refresh();
        }

        /// <summary>
        /// Only arms defect mode; the next left press and release on the graph create the defect.
        /// </summary>
        private void tsmAddDefect_Click(object sender, EventArgs e)
        {
            if(_controller == null)
            {
                return;
            }
            _addingDefect = true;
        }

        /// <summary>
        /// Removes the most recently added defect first; an empty list is left as it is, and
        /// CreateDesc is called again after each removal.
        /// </summary>
        private void tsmRemoveLastDefect_Click(object sender, EventArgs e)
        {
            if (_controller == null)
            {
                return;
            }
            if(_controller.PptData.Layers.DefectData.Count>0)
            {

                _controller.PptData.Layers.DefectData.RemoveAt(_controller.PptData.Layers.DefectData.Count - 1);
                _controller.PptData.Layers.CreateDesc();
                pictureBoxGraph.Refresh();
                OnAnalyseInfoRefreshEvent(new AnalyseInfoRefreshEventArgs());
            }
        }

        /// <summary>
        /// Clears every defect, rebuilds the description and tells listeners even when the list was
        /// already empty.
        /// </summary>
        private void tsmRemoveAllDefect_Click(object sender, EventArgs e)
        {
            if (_controller == null)
            {
                return;
            }
            _controller.PptData.Layers.DefectData.Clear();
            _controller.PptData.Layers.CreateDesc();
            pictureBoxGraph.Refresh();
            OnAnalyseInfoRefreshEvent(new AnalyseInfoRefreshEventArgs());
        }

        /// <summary>
        /// The property setter updates the check mark and axis visibility; RePaint(1) then redraws
        /// the depth axis and graph.
        /// </summary>
        private void tsmiShowDepthSpeed_Click(object sender, EventArgs e)
        {
            ShowDepthSpeed = !ShowDepthSpeed;

            RePaint(1);
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.Other));
        }

        private void tsmiShowDepthTime_Click(object sender, EventArgs e)
        {
            ShowDepthTime = !ShowDepthTime;
            RePaint(1);
            OnWaveClickEvent(new WaveClickEventArgs((int)ChangeTimeState.Other));
        }

        /// <summary>
        /// type 0 raises the current point's PwSpeed by the velocity that one top-axis pixel
        /// represents, and any other value lowers it by the same amount; at 0.096 px per unit one
        /// step is about 10.4.
        /// </summary>
        public void VelocityChanged(int type)
        {
            float velocityNow = 0;
            if(type == 0)
            {
                velocityNow = _controller.PptData.Points[_controller.CurPointIndex].PwSpeed + 1 / _pixelPerVelocityUnit;
                if(velocityNow >= 4000)
                {
                    return;
                }
                // Stored only within the limit, so the speed and its times stay in step.
                _controller.PptData.Points[_controller.CurPointIndex].PwSpeed = velocityNow;
            }
            else
            {
                velocityNow = _controller.PptData.Points[_controller.CurPointIndex].PwSpeed - 1 / _pixelPerVelocityUnit;
                // Rejecting zero or negative speeds also keeps the time divisions below from
                // dividing by zero.
                if (velocityNow <= 0)
                {
                    return;
                }
                _controller.PptData.Points[_controller.CurPointIndex].PwSpeed = velocityNow;
            }
            
            // The adjusted time is depth * 1000 / speed for the first point (10 m at 500 gives
            // 20), and for later points the previous point's adjusted time plus the gap to that
            // point divided by the speed; points further down are not recomputed here.
            if(_controller.CurPointIndex == 0)
            {
                _controller.PptData.Points[_controller.CurPointIndex].PwAdjTime = _controller.PptData.Points[_controller.CurPointIndex].Depth * 1000 / velocityNow;
            }
            else
            {
                float t = (_controller.PptData.Points[_controller.CurPointIndex].Depth - _controller.PptData.Points[_controller.CurPointIndex - 1].Depth) * 1000 / velocityNow;
                _controller.PptData.Points[_controller.CurPointIndex].PwAdjTime = _controller.PptData.Points[_controller.CurPointIndex - 1].PwAdjTime + t;
            }
            // PwTime is derived from the adjusted time by the controller's algorithm object, and
            // RePaint(3) refreshes the top axis, bottom axis and graph.
            _controller.PptData.Points[_controller.CurPointIndex].PwTime = _controller.Alogrithm.GetTime(_controller.PptData.Points[_controller.CurPointIndex].PwAdjTime, _controller.PptData.Points[_controller.CurPointIndex].Depth, _controller.PptData.Config);
            RePaint(3);
        }
    }
}
