/*
 * Draws a menu-style button by hand once a background bitmap is set. Mouse overrides only store
 * one of three states in _state and invalidate. OnPaint then combines that state with focus and
 * the IsSelected flag, draws BackImage through ImageDrawRect for the result, and places the icon
 * and caption inside a 4-pixel inset. Without BackImage the stock Button painting is used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Valnotix.NewClient.Controls.Commons;

namespace Valnotix.NewClient.Controls
{
    public sealed class ValnotixButtonMenu : Button
    {
        /// <summary>
        /// Values start at 1 and are cast straight to int in OnPaint as the index handed to
        /// ImageDrawRect.DrawRect, so renumbering them changes what gets drawn.
        /// </summary>
        public enum State : int
        {
            Normal = 1,
            MouseOver = 2,
            MouseDown = 3
        }

        public ValnotixButtonMenu()
            : base()
        {
            try
            {
                // SupportsTransparentBackColor must be on before BackColor is set to Transparent
                // below, or that assignment throws; the empty catch would then silently skip the
                // Cursor line too.
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                //双击激发完整双击序列
                SetStyle(ControlStyles.StandardDoubleClick, false);
                //当VisibleH = true时能否获得焦点。
                SetStyle(ControlStyles.Selectable, true);
                ResizeRedraw = true;
                BackColor = Color.Transparent;
                Cursor = Cursors.Hand;
            }
            catch
            {
            }
        }

        #region 自定义属性

        private Bitmap _backImg;
        [Description("按钮背景图片"), Category("自定义属性")]
        public Bitmap BackImage
        {
            get { return _backImg; }
            // The control disposes this bitmap in Dispose, so assign one it may own rather than
            // one shared elsewhere.
            set { _backImg = value; Invalidate(); }
        }
        private Rectangle _backlightLTRB;
        /// <summary>
        /// 按钮背景光泽重绘边界
        /// </summary>
        [Category("自定义属性"),Description("按钮背景光泽重绘边界")]
        public Rectangle BacklightLTRB
        {
            get { return _backlightLTRB; }
            // Setting this does not invalidate, so a new border only shows on the next repaint;
            // Rectangle.Empty selects the fixed 10-pixel fallback.
            set { _backlightLTRB = value; }
        }
       
        private bool _isTabFocus = true;
        /// <summary>
        /// 是否允许Tab焦点
        /// </summary>
        [DefaultValue(true),Category("自定义属性"),Description("是否允许Tab焦点")]
        public bool IsTabFocus
        {
            get { return _isTabFocus; }
            set { _isTabFocus = value; }
        }

        #endregion

        State _state = State.Normal;
        Brush _brush;

        //选中状态
        bool _IsSelected;
        /// <summary>
        /// Write-only; true gives the pressed look only while the control lacks focus, because
        /// OnPaint checks Focused first.
        /// </summary>
        public bool IsSelected
        {
            set
            {
                _IsSelected = value;
                Invalidate();
            }
        }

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

            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Non-left presses return before base.OnMouseDown, so they neither change the look nor
            // raise MouseDown.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;

            _state = State.MouseDown;
            Invalidate();

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing another button keeps the current state but still repaints.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                _state = State.Normal;
       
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

            // Focus or selection forces the pressed index 3: focused while hovered goes 2 to 3,
            // unfocused but selected goes 1 to 3, and unfocused, unselected and hovered stays 2.
            int baseIdx = (int)_state;
            if (this.Focused)
            {
                if (_state != State.MouseDown)
                    baseIdx =(int)State.MouseDown;
            }
            else if (_IsSelected)
                baseIdx = (int)State.MouseDown;

            Rectangle rect = ClientRectangle;
            Graphics g = e.Graphics;

            //背景绘制
            InvokePaintBackground(this, new PaintEventArgs(e.Graphics, ClientRectangle));

            #region 绘制背景

            try
            {
                // Exceptions from the drawer are swallowed so the icon and text still paint over
                // whatever background was reached.
                if (BackImage != null)
                    if (_backlightLTRB != Rectangle.Empty)
                        ImageDrawRect.DrawRect(g, BackImage, rect, System.Drawing.Rectangle.FromLTRB(_backlightLTRB.X, _backlightLTRB.Y, _backlightLTRB.Width, _backlightLTRB.Height), baseIdx, 3);
                    else
                        ImageDrawRect.DrawRect(g, BackImage, rect, System.Drawing.Rectangle.FromLTRB(10, 10, 10, 10), baseIdx, 3);
            }
            catch
            {
            }
            #endregion

            #region 绘制文字与ICON

            Image icon = null;

            Size iconSize = Size.Empty;
            Size fontRect = Size.Empty;

            // Image wins over ImageList and ImageIndex; ImageKey is never read here.
            if (this.Image != null)
                icon = this.Image;
            else
                if (ImageList != null && ImageIndex != -1)
                    icon = ImageList.Images[ImageIndex];

            if (icon != null)
            {
                iconSize.Width = icon.Width;
                iconSize.Height = icon.Height;
            }

            using (StringFormat sfs = new StringFormat())
            {
                sfs.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                // Measured within the client size, then rounded up, e.g. 52.3 x 16.7 becomes 53 x
                // 17 for alignment.
                SizeF sz = g.MeasureString(this.Text, this.Font, new SizeF(rect.Width, rect.Height), sfs);
                fontRect = Size.Ceiling(sz);
            }

            // Shrinks every side by 4, e.g. a 100 x 30 client area leaves 92 x 22 at (4,4) for
            // icon and text.
            rect.Inflate(-4, -4);
            //Image暂时无法支持用ImageKey属性来设置图片,如果有Image,则Image会取代ImageList和ImageLndex属性。
            if (iconSize.Width * iconSize.Height != 0)
            {
                Rectangle imageRect = rect;
                imageRect = ImageDrawRect.HAlignWithin(iconSize, imageRect, ImageAlign);
                imageRect = ImageDrawRect.VAlignWithin(iconSize, imageRect, ImageAlign);
                // A zero-width or zero-height icon, including no icon, skips this block entirely.
                if (!Enabled)
                    ControlPaint.DrawImageDisabled(g, icon, imageRect.Left, imageRect.Top, BackColor);
                else
                    g.DrawImage(icon, imageRect.Left, imageRect.Top, icon.Width, icon.Height);
            }

            Rectangle fontRectPosition = rect;
            // Text is aligned as its measured box, independently of the icon, so both can overlap
            // when alignments match.
            fontRectPosition = ImageDrawRect.HAlignWithin(fontRect, fontRectPosition, TextAlign);
            fontRectPosition = ImageDrawRect.VAlignWithin(fontRect, fontRectPosition, TextAlign);


            StringFormat sf = new StringFormat();
            sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            if (RightToLeft == RightToLeft.Yes)
                sf.FormatFlags = sf.FormatFlags | StringFormatFlags.DirectionRightToLeft;

            // A new brush per paint picks up the current ForeColor and is disposed right after
            // drawing.
            _brush = new SolidBrush(ForeColor);
            g.DrawString(Text, Font, _brush, fontRectPosition, sf);
            _brush.Dispose();
            sf.Dispose();
            #endregion
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the bitmap assigned through BackImage before base cleanup.
                if (_backImg != null) _backImg.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ValnotixButtonMenu
            // 
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResumeLayout(false);
        }


    }
}
