using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Valnotix.NewClient.Properties;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 无边框窗体：自绘标题栏（标题、最小化/最大化/关闭按钮），拖动标题栏移动窗体
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// 标题栏高度
        /// </summary>
        private const int CAPTION_HEIGHT = 32;

        private ValnotixButtonCaption btnClose;
        private ValnotixButtonCaption btnMax;
        private ValnotixButtonCaption btnMin;
        private string _title = string.Empty;
        private Color _titleColor = Color.Black;
        private Point _dragPoint;
        private bool _dragging;

        public BaseForm()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            // 默认为不可最大化的对话框样式，可最大化的窗体自行设置 MaximizeBox
            this.MaximizeBox = false;
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Padding = new Padding(6);

            btnMin = NewCaptionButton();
            btnMin.Click += delegate { this.WindowState = FormWindowState.Minimized; };
            btnMax = NewCaptionButton();
            btnMax.Click += delegate { ToggleMaximize(); };
            btnClose = NewCaptionButton();
            btnClose.Click += delegate { this.Close(); };
        }

        private ValnotixButtonCaption NewCaptionButton()
        {
            ValnotixButtonCaption btn = new ValnotixButtonCaption();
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
            LayoutCaption();
            base.OnLoad(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (btnClose != null)
                LayoutCaption();
        }

        /// <summary>
        /// 按 ControlBox/MaximizeBox/MinimizeBox 摆放标题栏按钮，不可最大化的窗体用对话框样式的按钮图片
        /// </summary>
        private void LayoutCaption()
        {
            bool dialog = !this.MaximizeBox;
            bool max = this.WindowState == FormWindowState.Maximized;
            SetButtonImage(btnClose, dialog ? Resources.btn_close_dialog : Resources.btn_close);
            SetButtonImage(btnMax, max ? (dialog ? Resources.btn_restore_dialog : Resources.btn_restore)
                                       : (dialog ? Resources.btn_max_dialog : Resources.btn_max));
            SetButtonImage(btnMin, dialog ? Resources.btn_min_dialog : Resources.btn_mini);
            btnClose.Visible = this.ControlBox;
            btnMax.Visible = this.ControlBox && this.MaximizeBox;
            btnMin.Visible = this.ControlBox && this.MinimizeBox;

            int right = this.ClientSize.Width - 1;
            foreach (ValnotixButtonCaption btn in new ValnotixButtonCaption[] { btnClose, btnMax, btnMin })
            {
                if (!btn.Visible)
                    continue;
                btn.Location = new Point(right - btn.Width, 1);
                right = btn.Left;
            }
        }

        private void SetButtonImage(ValnotixButtonCaption btn, Bitmap image)
        {
            if (btn.Tag == (object)image)
                return;
            // 资源图片为共享实例，按钮释放时会释放它的图片，所以给按钮一份副本
            btn.Tag = image;
            btn.BackImage = image == null ? null : new Bitmap(image);
            if (image != null && image.Width >= 3)
                btn.Size = new Size(image.Width / 3, image.Height);
        }

        private void ToggleMaximize()
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else
            {
                this.MaximizedBounds = Screen.FromControl(this).WorkingArea;
                this.WindowState = FormWindowState.Maximized;
            }
            LayoutCaption();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Y < CAPTION_HEIGHT && this.WindowState == FormWindowState.Normal)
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
            this.Location = new Point(this.Left + p.X - _dragPoint.X, this.Top + p.Y - _dragPoint.Y);
            _dragPoint = p;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Y < CAPTION_HEIGHT && this.MaximizeBox)
                ToggleMaximize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle caption = new Rectangle(0, 0, this.ClientSize.Width, CAPTION_HEIGHT);
            Bitmap bg = Resources.base_title;
            if (bg != null)
            {
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(bg, caption);
                g.InterpolationMode = InterpolationMode.Default;
                g.PixelOffsetMode = PixelOffsetMode.Default;
            }
            TextRenderer.DrawText(g, _title, this.Font, new Rectangle(10, 0, caption.Width - 10, CAPTION_HEIGHT), _titleColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            using (Pen p = new Pen(Color.Silver))
                g.DrawRectangle(p, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
        }
    }
}
