/*
 * A clickable tile that shows a device's brand/model on its top half and its release version on
 * the bottom half, and toggles a selected state on each click. Setting BrandModelName or
 * ReleaseVer only stores the text and repaints. IsSelected is the one place where selection
 * changes, so clicks and code assignments both repaint and raise OnDeviceCheckChanaged the same
 * way. When selected, the tile draws a green border and a check image in its top-right corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valnotix.NewClient.Properties;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 一个设备型号的选择块：品牌/型号、系统版本，单击切换选中
    /// </summary>
    public class DeviceCheck : UserControl
    {
        /// <summary>
        /// Handler signature for OnDeviceCheckChanaged; the sender is the tile whose IsSelected
        /// just changed.
        /// </summary>
        public delegate void DeviceCheckChanaged(object sender, EventArgs e);

        /// <summary>
        /// 选中状态改变
        /// </summary>
        public event DeviceCheckChanaged OnDeviceCheckChanaged;

        private string _brandModelName = string.Empty;
        private string _releaseVer = string.Empty;
        private bool _isSelected;

        public DeviceCheck()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Size = new Size(180, 48);
            this.Cursor = Cursors.Hand;
        }

        public string BrandModelName
        {
            get { return _brandModelName; }
            set { _brandModelName = value; Invalidate(); }
        }

        public string ReleaseVer
        {
            get { return _releaseVer; }
            set { _releaseVer = value; Invalidate(); }
        }

        /// <summary>
        /// 是否选中，改变时触发 OnDeviceCheckChanaged
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Assigning the current value does nothing: no repaint and no event, so listeners
                // only hear about real changes.
                if (_isSelected == value)
                    return;
                _isSelected = value;
                Invalidate();
                if (OnDeviceCheckChanaged != null)
                    OnDeviceCheckChanaged(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Toggles through IsSelected before base.OnClick, so OnDeviceCheckChanaged has already
            // fired and Click handlers see the new state.
            IsSelected = !IsSelected;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Color line = _isSelected ? Color.FromArgb(148, 193, 71) : Color.Silver;
            using (Pen p = new Pen(line))
                g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
            // The right 30 pixels stay free for the check image. At the default height of 48, the
            // first row spans y 4 to 24 and, after the offset of 22, the second spans y 26 to 46.
            Rectangle text = new Rectangle(6, 4, this.Width - 30, this.Height / 2 - 4);
            TextRenderer.DrawText(g, _brandModelName, this.Font, text, Color.Black, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            text.Offset(0, this.Height / 2 - 2);
            TextRenderer.DrawText(g, _releaseVer, this.Font, text, Color.DimGray, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (!_isSelected)
                return;
            Bitmap check = Resources.Checkbox;
            g.DrawImage(check, this.Width - check.Width - 4, 4, check.Width, check.Height);
        }
    }
}
