using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    public class ValnotixLabel : Label
    {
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
