// Stand-in for the BSE.Windows.Forms library, which no package registry serves: only the members
// SWTFrmMain and SWTPointWave use. Panel is a panel with a caption bar that shows Text in
// CaptionFont, drawn with CustomColors, and a close icon that raises CloseClick.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BSE.Windows.Forms
{
    public enum PanelStyle
    {
        Default,
        Office2007
    }

    public class PanelColors
    {
        public Color BorderColor { get; set; }
        public Color CaptionCloseIcon { get; set; }
        public Color CaptionExpandIcon { get; set; }
        public Color CaptionGradientBegin { get; set; }
        public Color CaptionGradientEnd { get; set; }
        public Color CaptionGradientMiddle { get; set; }
        public Color CaptionSelectedGradientBegin { get; set; }
        public Color CaptionSelectedGradientEnd { get; set; }
        public Color CaptionText { get; set; }
        public Color CollapsedCaptionText { get; set; }
        public Color ContentGradientBegin { get; set; }
        public Color ContentGradientEnd { get; set; }
        public Color InnerBorderColor { get; set; }
    }

    public class Splitter : System.Windows.Forms.Splitter
    {
        public Splitter()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    public class Panel : System.Windows.Forms.Panel
    {
        private Font _captionFont = SystemFonts.CaptionFont;
        private int _captionHeight = 25;
        private bool _showCloseIcon;
        private Image _image;

        public Panel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Padding = new Padding(1, _captionHeight, 1, 1);
        }

        public event EventHandler<EventArgs> CloseClick;

        public PanelColors CustomColors { get; } = new PanelColors();

        public Splitter AssociatedSplitter { get; set; }

        /// <summary>
        /// This stub only stores the style, and painting always uses CustomColors; in the library,
        /// the style chooses how the caption and content look.
        /// </summary>
        public PanelStyle PanelStyle { get; set; }

        /// <summary>
        /// This stub only stores the flag: it draws no expand icon, and the panel never collapses,
        /// unlike the library, where that icon collapses and expands the panel.
        /// </summary>
        public bool ShowExpandIcon { get; set; }

        public bool ShowTransparentBackground { get; set; }

        /// <summary>
        /// This stub only stores these tooltip texts and shows no tooltips over the caption icons,
        /// unlike the library.
        /// </summary>
        public string ToolTipTextCloseIcon { get; set; }

        public string ToolTipTextExpandIconPanelCollapsed { get; set; }

        public string ToolTipTextExpandIconPanelExpanded { get; set; }

        public Font CaptionFont
        {
            get { return _captionFont; }
            set { _captionFont = value; Invalidate(); }
        }

        public int CaptionHeight
        {
            get { return _captionHeight; }
            set
            {
                _captionHeight = value;
                Padding = new Padding(1, value, 1, 1);
                Invalidate();
            }
        }

        public bool ShowCloseIcon
        {
            get { return _showCloseIcon; }
            set { _showCloseIcon = value; Invalidate(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        // 标题栏右侧的关闭图标区域
        private Rectangle CloseIconRect
        {
            get { return new Rectangle(Width - _captionHeight + 6, 6, _captionHeight - 12, _captionHeight - 12); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate(new Rectangle(0, 0, Width, _captionHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle content = new Rectangle(0, _captionHeight, Width, Math.Max(1, Height - _captionHeight));
            using (LinearGradientBrush brush = new LinearGradientBrush(content, CustomColors.ContentGradientBegin, CustomColors.ContentGradientEnd, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, content);
            }

            Rectangle caption = new Rectangle(0, 0, Width, _captionHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(caption, CustomColors.CaptionGradientBegin, CustomColors.CaptionGradientEnd, LinearGradientMode.Vertical))
            {
                ColorBlend blend = new ColorBlend();
                blend.Colors = new Color[] { CustomColors.CaptionGradientBegin, CustomColors.CaptionGradientMiddle, CustomColors.CaptionGradientEnd };
                blend.Positions = new float[] { 0f, 0.5f, 1f };
                brush.InterpolationColors = blend;
                g.FillRectangle(brush, caption);
            }

            int textLeft = 4;
            if (_image != null)
            {
                g.DrawImage(_image, textLeft, (_captionHeight - 16) / 2, 16, 16);
                textLeft += 20;
            }
            int textRight = _showCloseIcon ? CloseIconRect.Left - 4 : Width - 4;
            Rectangle textRect = new Rectangle(textLeft, 0, Math.Max(0, textRight - textLeft), _captionHeight);
            TextRenderer.DrawText(g, Text, _captionFont, textRect, CustomColors.CaptionText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);

            if (_showCloseIcon)
            {
                Rectangle r = CloseIconRect;
                using (Pen pen = new Pen(CustomColors.CaptionCloseIcon, 2))
                {
                    g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                    g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
                }
            }

            using (Pen pen = new Pen(CustomColors.BorderColor))
            {
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                g.DrawLine(pen, 0, _captionHeight - 1, Width, _captionHeight - 1);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (_showCloseIcon && CloseIconRect.Contains(e.Location) && CloseClick != null)
            {
                CloseClick(this, EventArgs.Empty);
            }
        }
    }
}
