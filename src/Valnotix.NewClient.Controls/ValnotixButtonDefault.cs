using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valnotix.NewClient.Controls.Commons;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 三态背景图片按钮（图片横向三等分：正常、鼠标经过、按下）
    /// </summary>
    public class ValnotixButtonDefault : Button
    {
        public ValnotixButtonDefault()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
            this.ResizeRedraw = true;
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
        }

        private Bitmap _backImg;
        /// <summary>
        /// 按钮背景图片
        /// </summary>
        [Category("自定义属性"), Description("按钮背景图片")]
        public Bitmap BackImage
        {
            get { return _backImg; }
            set { _backImg = value; Invalidate(); }
        }

        private Rectangle _backlightLTRB;
        /// <summary>
        /// 按钮背景光泽重绘边界
        /// </summary>
        [Category("自定义属性"), Description("按钮背景光泽重绘边界")]
        public Rectangle BacklightLTRB
        {
            get { return _backlightLTRB; }
            set { _backlightLTRB = value; Invalidate(); }
        }

        private bool _threeState;
        /// <summary>
        /// 是否三态
        /// </summary>
        [Category("自定义属性"), Description("是否三态"), DefaultValue(false)]
        public bool ThreeState
        {
            get { return _threeState; }
            set { _threeState = value; }
        }

        private ValnotixButtonCaption.State _state = ValnotixButtonCaption.State.Normal;

        protected override void OnMouseEnter(EventArgs e)
        {
            _state = ValnotixButtonCaption.State.MouseOver;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _state = ValnotixButtonCaption.State.Normal;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                _state = ValnotixButtonCaption.State.MouseDown;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                _state = ValnotixButtonCaption.State.MouseOver;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (BackImage == null)
            {
                base.OnPaint(e);
                return;
            }
            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            InvokePaintBackground(this, new PaintEventArgs(g, rect));
            int index = this.Enabled ? (int)_state : (int)ValnotixButtonCaption.State.Normal;
            Rectangle lr = _backlightLTRB != Rectangle.Empty
                ? Rectangle.FromLTRB(_backlightLTRB.X, _backlightLTRB.Y, _backlightLTRB.Width, _backlightLTRB.Height)
                : Rectangle.FromLTRB(10, 10, 10, 10);
            try
            {
                ImageDrawRect.DrawRect(g, BackImage, rect, lr, index, 3);
            }
            catch { }

            Image image = this.Image;
            if (image == null && this.ImageList != null && this.ImageIndex != -1)
                image = this.ImageList.Images[this.ImageIndex];
            rect.Inflate(-4, -4);
            if (image != null)
            {
                Rectangle imageRect = ImageDrawRect.HAlignWithin(image.Size, rect, this.ImageAlign);
                imageRect = ImageDrawRect.VAlignWithin(image.Size, imageRect, this.ImageAlign);
                if (this.Enabled)
                    g.DrawImage(image, imageRect.Left, imageRect.Top, image.Width, image.Height);
                else
                    ControlPaint.DrawImageDisabled(g, image, imageRect.Left, imageRect.Top, this.BackColor);
            }
            TextRenderer.DrawText(g, this.Text, this.Font, rect, this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlagsOf(this.TextAlign));
        }

        private static TextFormatFlags TextFormatFlagsOf(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine;
            if ((align & ImageDrawRect.AnyCenter) != 0) flags |= TextFormatFlags.HorizontalCenter;
            else if ((align & ImageDrawRect.AnyRight) != 0) flags |= TextFormatFlags.Right;
            if ((align & ImageDrawRect.AnyMiddle) != 0) flags |= TextFormatFlags.VerticalCenter;
            else if ((align & ImageDrawRect.AnyBottom) != 0) flags |= TextFormatFlags.Bottom;
            return flags;
        }
    }
}
