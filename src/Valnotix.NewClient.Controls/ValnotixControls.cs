/*
 * Thin subclasses of standard Windows Forms controls used by the client's forms. ValnotixLabel
 * switches to its own single-line drawing when a fixed-size label is too short for its font.
 * ValnotixPanel adds double buffering and an optional silver border. ValnotixFlowLayoutPanel
 * registers itself in the container it is given, and ValnotixPictureBox and ValnotixCheckBox add
 * nothing to their bases.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    public class ValnotixLabel : Label
    {
        /// <summary>
        /// Mono不绘制内边距内放不下一行的文字（按字体缩放后标签变矮），此时在整个高度内居中绘制
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base label drawing is kept for auto-sized labels and whenever the area inside
            // the vertical padding still fits one line of the font.
            if (AutoSize || ClientSize.Height - Padding.Vertical >= Font.Height)
            {
                base.OnPaint(e);
                return;
            }
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            int align = (int)TextAlign;
            // TextAlign is a ContentAlignment: 0x222 matches TopCenter, MiddleCenter and
            // BottomCenter, and 0x444 the three Right values. Only the horizontal part is kept,
            // since the text is always centred vertically here.
            if ((align & 0x222) != 0)
                flags |= TextFormatFlags.HorizontalCenter;
            else if ((align & 0x444) != 0)
                flags |= TextFormatFlags.Right;
            // Horizontal padding is still honoured, but the full client height is used so the line
            // is not clipped.
            Rectangle r = new Rectangle(Padding.Left, 0, ClientSize.Width - Padding.Horizontal, ClientSize.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }

    public class ValnotixPictureBox : PictureBox
    {
    }

    public class ValnotixCheckBox : CheckBox
    {
    }

    public class ValnotixFlowLayoutPanel : FlowLayoutPanel
    {
        public ValnotixFlowLayoutPanel(IContainer container)
        {
            // A null container throws here.
            container.Add(this);
        }
    }

    public class ValnotixPanel : Panel
    {
        public ValnotixPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        private bool _showBorder;
        /// <summary>
        /// 是否绘制1像素边框
        /// </summary>
        [Category("自定义属性"), Description("是否绘制边框"), DefaultValue(false)]
        public bool ShowBorder
        {
            get { return _showBorder; }
            set { _showBorder = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_showBorder)
            {
                using (Pen p = new Pen(Color.Silver))
                    e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
            }
        }
    }
}
