/*
 * An owner-drawn ListBox. Each item is painted in one of two ways: a ListBoxItem in its own brush
 * with no icon, or any other item as text placed after the ImageList icon at the same index.
 * ListBoxItem pairs a text with a brush, and its ToString returns the text so it still works
 * wherever the list uses an item's string form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 自绘列表：ListBoxItem 按其画刷颜色绘制，其他条目绘制 ImageList 中同序号的图标和文字
    /// </summary>
    public class ValnotixListBox : ListBox
    {
        public ValnotixListBox(IContainer container)
        {
            container.Add(this);
        }

        private ImageList _imageList;
        [Category("自定义属性"), Description("条目图标")]
        public ImageList ImageList
        {
            get { return _imageList; }
            set { _imageList = value; Invalidate(); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index can be -1, for example on an empty list; the background is drawn first, so the
            // slot is still cleared.
            if (e.Index < 0 || e.Index >= this.Items.Count)
                return;
            object item = this.Items[e.Index];
            Rectangle rect = e.Bounds;
            ListBoxItem lbi = item as ListBoxItem;
            if (lbi != null)
            {
                e.Graphics.DrawString(lbi.Text, e.Font, lbi.Brush, rect.Left + 2, rect.Top + 1);
                return;
            }
            int x = rect.Left + 4;
            // Icons are matched by position, not by item, and only if the list holds that many
            // images. A 16-pixel icon, for example, starts the text at Left + 4 + 16 + 6 = Left +
            // 26.
            if (_imageList != null && e.Index < _imageList.Images.Count)
            {
                Image img = _imageList.Images[e.Index];
                e.Graphics.DrawImage(img, x, rect.Top + (rect.Height - img.Height) / 2, img.Width, img.Height);
                x += img.Width + 6;
            }
            TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Rectangle(x, rect.Top, rect.Right - x, rect.Height),
                (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : this.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// 带颜色的列表条目
    /// </summary>
    public class ListBoxItem
    {
        public ListBoxItem(string text, Brush brush)
        {
            Text = text;
            Brush = brush;
        }

        public string Text { get; set; }

        public Brush Brush { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
