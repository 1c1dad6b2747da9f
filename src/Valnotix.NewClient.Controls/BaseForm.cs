/*
 * Provides a borderless base window that draws its own caption strip, title and outline and adds
 * minimize and close buttons at the top right. The constructor creates the buttons. LayoutCaption
 * places them whenever the form loads or changes size. OnPaint draws the caption background, the
 * title and a one-pixel frame. Pressing the left button inside the caption strip starts a drag,
 * and the mouse handlers then move the form by the change in cursor position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Valnotix.NewClient.Properties;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 无边框窗体：自绘标题栏（标题、最小化/关闭按钮），拖动标题栏移动窗体
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// 标题栏高度
        /// </summary>
        private const int CAPTION_HEIGHT = 32;

        private ValnotixButtonCaption btnClose;
        private ValnotixButtonCaption btnMin;
        private string _title = string.Empty;
        private Color _titleColor = Color.Black;
        /// <summary>
        /// Screen position of the cursor at the last drag step; it is only meaningful while
        /// _dragging is true.
        /// </summary>
        private Point _dragPoint;
        private bool _dragging;

        public BaseForm()
        {
            // Double buffering with user painting lets OnPaint draw the whole surface without
            // flicker, and ResizeRedraw repaints everything on resize so the stretched caption
            // image and frame follow the new size.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // With no system border, the caption, title and frame exist only because OnPaint draws
            // them.
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Padding = new Padding(6);

            // The base constructor runs before a derived form's own constructor, so the caption
            // buttons are already in Controls when the derived form adds its controls.
            btnMin = NewCaptionButton(Resources.btn_min_dialog);
            btnMin.Click += delegate { this.WindowState = FormWindowState.Minimized; };
            btnClose = NewCaptionButton(Resources.btn_close_dialog);
            btnClose.Click += delegate { this.Close(); };
        }

        private ValnotixButtonCaption NewCaptionButton(Bitmap image)
        {
            ValnotixButtonCaption btn = new ValnotixButtonCaption();
            btn.BackImage = image;
            // Each button is one third as wide as its image and just as tall; for example, a 90x30
            // image gives a 30x30 button.
            btn.Size = new Size(image.Width / 3, image.Height);
            btn.TabStop = false;
            btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// 标题文字
        /// </summary>
        [Category("自定义属性"), Description("标题文字")]
        public string Title
        {
            get { return _title; }
            set
            {
                // A null title is stored as empty, and Text is kept equal to it so the system also
                // sees the title.
                _title = value ?? string.Empty;
                this.Text = _title;
                Invalidate();
            }
        }

        /// <summary>
        /// 标题文字颜色
        /// </summary>
        [Category("自定义属性"), Description("标题文字颜色")]
        public Color TitleColor
        {
            get { return _titleColor; }
            set { _titleColor = value; Invalidate(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Layout runs before base.OnLoad, so ControlBox and MinimizeBox values set by a
            // derived form are already applied and Load handlers see the buttons in place.
            LayoutCaption();
            base.OnLoad(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Size changes can occur during construction, before the caption buttons exist; this
            // guard keeps LayoutCaption from touching null buttons.
            if (btnClose != null)
                LayoutCaption();
        }

        /// <summary>
        /// 按 ControlBox/MinimizeBox 摆放标题栏按钮
        /// </summary>
        private void LayoutCaption()
        {
            btnClose.Visible = this.ControlBox;
            btnMin.Visible = this.ControlBox && this.MinimizeBox;

            // Buttons are placed right to left starting one pixel inside the right edge. For a
            // width of 432 and a 30-pixel close button, the close button goes at x=401 and the
            // minimize button ends at 401.
            int right = this.ClientSize.Width - 1;
            foreach (ValnotixButtonCaption btn in new ValnotixButtonCaption[] { btnClose, btnMin })
            {
                // Hidden buttons are skipped so they take no space; without a minimize box, the
                // close button alone sits at the edge.
                if (!this.ControlBox || (btn == btnMin && !this.MinimizeBox))
                    continue;
                btn.Location = new Point(right - btn.Width, 1);
                right = btn.Left;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left press in the top 32 pixels of the client area starts a drag; presses on
            // the caption buttons go to those controls instead.
            if (e.Button == MouseButtons.Left && e.Y < CAPTION_HEIGHT)
            {
                _dragging = true;
                _dragPoint = Cursor.Position;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragging)
                return;
            Point p = Cursor.Position;
            // The drag uses screen coordinates because the form moves under the cursor, so client
            // coordinates would shift with every step. _dragPoint is then reset so each move
            // applies only the new change.
            this.Location = new Point(this.Left + p.X - _dragPoint.X, this.Top + p.Y - _dragPoint.Y);
            _dragPoint = p;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any mouse button ends the drag.
            _dragging = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle caption = new Rectangle(0, 0, this.ClientSize.Width, CAPTION_HEIGHT);
            // Nearest-neighbour sampling with half-pixel offset keeps the stretched caption image
            // from blurring at its edges; both settings are restored afterwards for the rest of
            // the drawing.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.DrawImage(Resources.base_title, caption);
            g.InterpolationMode = InterpolationMode.Default;
            g.PixelOffsetMode = PixelOffsetMode.Default;
            // The title starts 10 pixels from the left, is centred vertically in the strip and
            // ends in an ellipsis when it is too long. Caption buttons are child controls and sit
            // over its right end.
            TextRenderer.DrawText(g, _title, this.Font, new Rectangle(10, 0, caption.Width - 10, CAPTION_HEIGHT), _titleColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            using (Pen p = new Pen(Color.Silver))
                g.DrawRectangle(p, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
        }
    }
}
