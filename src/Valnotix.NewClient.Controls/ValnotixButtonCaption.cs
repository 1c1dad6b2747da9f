/*
 * Paints a Button from a skin bitmap chosen by mouse state, then draws the button's own image and
 * caption on top. The mouse enter, leave, down and up handlers set a shared state field and
 * invalidate. OnPaint turns that state into an index for the skin drawing helper. When BackImage
 * is null, standard Button painting is used instead, so the tracked state has no visible effect.
 * The control disposes the assigned bitmap along with itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
using Valnotix.NewClient.Controls.Commons;

namespace Valnotix.NewClient.Controls
{
    #region ValnotixButtonCaption
    public class ValnotixButtonCaption : Button
    {
        public ValnotixButtonCaption()
        {
            try
            {
                // UserPaint sends all drawing through OnPaint. SupportsTransparentBackColor must
                // be set before BackColor is made transparent below, because WinForms rejects a
                // transparent BackColor without that style.
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                SetStyle(ControlStyles.StandardDoubleClick, false);
                SetStyle(ControlStyles.Selectable, true);
                this.ResizeRedraw = true;
                this.BackColor = Color.Transparent;
                this.Cursor = Cursors.Hand;
            }
            catch { }
        }
        #region 新添加的属性
        /// <summary>
        /// Setting the skin repaints at once. Dispose releases whatever bitmap is held here, so the
        /// control owns it, and the same bitmap should not be disposed or shared elsewhere.
        /// </summary>
        private Bitmap _backImg;
        /// <summary>
        /// 按钮背景图片
        /// </summary>
        [Category("自定义属性"),Description("按钮背景图片")]
        public Bitmap BackImage
        {
            get { return _backImg; }
            set { _backImg = value; Invalidate(); }
        }
        /// <summary>
        /// Four edge values packed into a Rectangle: OnPaint reads X, Y, Width and Height as left,
        /// top, right and bottom, so Rectangle(5, 6, 7, 8) becomes FromLTRB(5, 6, 7, 8). An
        /// all-zero value falls back to 10 on every edge. The setter does not invalidate, so a
        /// change shows on the next repaint.
        /// </summary>
        private Rectangle _backlightLTRB;
        /// <summary>
        /// 按钮背景光泽重绘边界
        /// </summary>
        [Category("自定义属性"), Description("按钮背景光泽重绘边界")]
        public Rectangle BacklightLTRB
        {
            get { return _backlightLTRB; }
            set { _backlightLTRB = value; }
        }
        private bool _isTabFocus = true;
        /// <summary>
        /// 是否允许Tab焦点
        /// </summary>
        [Category("自定义属性"),Description("是否允许Tab焦点"),DefaultValue(true)]
        public bool IsTabFocus
        {
            get { return _isTabFocus; }
            set { _isTabFocus = value; }
        }
        #endregion
        /// <summary>
        /// The numbers 1 to 3 matter, because OnPaint casts the current state to int and passes it
        /// to the skin drawing call.
        /// </summary>
        public enum State
        {
            Normal = 1,
            MouseOver = 2,
            MouseDown = 3
        }
        /// <summary>
        /// Shared by the mouse handlers and OnPaint; it starts as Normal.
        /// </summary>
        private State _state = State.Normal;

        private Brush _brush; 
        protected override void OnMouseEnter(EventArgs e)
        {
            _state = State.MouseOver;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _state = State.Normal;
            Invalidate();
            base.OnMouseLeave (e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a left press switches to the pressed look.
            if((e.Button&MouseButtons.Left) != MouseButtons.Left)
                return;
            _state = State.MouseDown;
            Invalidate();
            base.OnMouseDown (e);
        }
   
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any release repaints, but only a left release resets the state to Normal.
            if((e.Button&MouseButtons.Left) == MouseButtons.Left)
                _state = State.Normal;
            Invalidate();
            base.OnMouseUp (e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Without a skin the control paints as a plain Button.
            if (BackImage == null)
            {
                base.OnPaint(e);
                return;
            }
            int index = (int)_state;
            Rectangle rect = ClientRectangle;
            Graphics g = e.Graphics;
            //draw background
            this.InvokePaintBackground(this, new PaintEventArgs(e.Graphics, ClientRectangle));
            try
            {
                // Exceptions from the skin helper are swallowed, so the image and caption below
                // are still drawn.
                if (BackImage != null)
                    if (_backlightLTRB != Rectangle.Empty)
                        ImageDrawRect.DrawRect(g, BackImage, rect, Rectangle.FromLTRB(_backlightLTRB.X, _backlightLTRB.Y, _backlightLTRB.Width, _backlightLTRB.Height), index, 3);
                    else
                        ImageDrawRect.DrawRect(g, BackImage, rect, Rectangle.FromLTRB(10, 10, 10, 10), index, 3);
            }
            catch { }
            Image image = null;
            Size textSize = Size.Empty;
            Size imageSize = Size.Empty;
            //draw image
            if (this.Image != null)
            {
                image = this.Image;
            }
            else if (this.ImageList != null && this.ImageIndex != -1)
            {
                image = this.ImageList.Images[this.ImageIndex];
            }
            if (image != null)
            {
                imageSize.Width = image.Width;
                imageSize.Height = image.Height;
            }

            using (StringFormat sf = new StringFormat())
            {
                sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                // Text is measured with the same hotkey prefix mode used for drawing, bounded by
                // the full client size and rounded up to whole pixels.
                SizeF sizeF = g.MeasureString(this.Text, this.Font, new SizeF(rect.Width, rect.Height), sf);
                textSize = Size.Ceiling(sizeF);
            }
            // Leaves a 4-pixel margin on each side: an 80 by 30 client area becomes a 72 by 22 box
            // at (4, 4), and both image and text are aligned inside it.
            rect.Inflate(-4, -4);
            // A zero width or height means there is no image, so none is drawn.
            if (imageSize.Width * imageSize.Height != 0)
            {
                Rectangle imageRect = rect;
                imageRect = ImageDrawRect.HAlignWithin(imageSize, imageRect, this.ImageAlign);
                imageRect = ImageDrawRect.VAlignWithin(imageSize, imageRect, this.ImageAlign);
                // A disabled button draws the image grayed through ControlPaint, passing BackColor
                // (transparent by default) as the background.
                if (!this.Enabled)
                    ControlPaint.DrawImageDisabled(g, image, imageRect.Left, imageRect.Top, this.BackColor);
                else
                    g.DrawImage(image, imageRect.Left, imageRect.Top, image.Width, image.Height);
            }

            // Text is aligned independently of the image, so the two overlap when their alignments
            // coincide.
            Rectangle textRect = rect;
            textRect = ImageDrawRect.HAlignWithin(textSize, textRect, this.TextAlign);
            textRect = ImageDrawRect.VAlignWithin(textSize, textRect, this.TextAlign);
            StringFormat sff = new StringFormat();
            sff.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            if (this.RightToLeft == RightToLeft.Yes)
                sff.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            _brush = new System.Drawing.SolidBrush(this.ForeColor);
            g.DrawString(this.Text, this.Font, _brush, textRect, sff);
            _brush.Dispose();
            sff.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            // The skin bitmap is released only on explicit disposal, not on the finalizer path.
            if (disposing)
                if (_backImg != null)
                    _backImg.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ValnotixButtonCaption
            // 
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResumeLayout(false);

        }
    }
    #endregion
}
