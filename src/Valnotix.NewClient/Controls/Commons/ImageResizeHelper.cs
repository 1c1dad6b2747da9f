/*
 * Paints one frame of a horizontal bitmap strip into a target rectangle, and places sizes inside
 * rectangles. The strip holds Totalindex equal-width frames picked by a 1-based index. The
 * six-argument DrawRect compares the target with one frame to choose a slicing case, in which
 * borders keep their pixel size and inner parts stretch; the five-argument DrawRect scales the
 * frame whole. The alignment helpers test flags against the Any masks.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
namespace Valnotix.NewClient.Controls.Commons
{
    public class ImageDrawRect
    {
        /// <summary>
        /// ContentAlignment members are distinct bit flags, so each mask ORs the three values of
        /// one column or row. ANDing an alignment with a mask is non-zero only when the alignment
        /// lies in that column or row, e.g. MiddleRight &amp; AnyRight.
        /// </summary>
        public static ContentAlignment AnyRight = (ContentAlignment)((int)ContentAlignment.TopRight | (int)ContentAlignment.MiddleRight | (int)ContentAlignment.BottomRight);
        public static ContentAlignment AnyTop = (ContentAlignment)((int)ContentAlignment.TopLeft | (int)ContentAlignment.TopCenter | (int)ContentAlignment.TopRight);
        public static ContentAlignment AnyBottom = (ContentAlignment)((int)ContentAlignment.BottomRight | (int)ContentAlignment.BottomCenter | (int)ContentAlignment.BottomLeft);
        public static ContentAlignment AnyCenter = (ContentAlignment)((int)ContentAlignment.TopCenter | (int)ContentAlignment.MiddleCenter | (int)ContentAlignment.BottomCenter);
        public static ContentAlignment AnyMiddle = (ContentAlignment)((int)ContentAlignment.MiddleLeft | (int)ContentAlignment.MiddleCenter | (int)ContentAlignment.MiddleRight);

        /// <summary>
        /// 绘制可扩展背景图,
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawRect(Graphics g, Bitmap img, Rectangle r, Rectangle lr, int index, int Totalindex)
        {
            if (img == null) return;
            Rectangle rsrc;
            Rectangle rdst;
            // Source x of the chosen frame: a 400-pixel strip with Totalindex 4 and index 2 gives
            // 1 * 400 / 4 = 100. A Totalindex of 0 throws DivideByZeroException.
            int infoIndex = (index - 1) * img.Width / Totalindex;
            int infoTop = 0;
            int left = r.Left;
            int top = r.Top;
            // lr gives the border sizes through Left, Top, Right and Bottom. Because Right is X +
            // Width and Bottom is Y + Height, new Rectangle(4, 4, 0, 0) means 4-pixel borders on
            // every side. This case covers a target taller than the image but no wider than a
            // frame: three stacked bands, where the top and bottom keep their height and the
            // middle stretches.
            if (r.Height > img.Height && r.Width <= img.Width / Totalindex)         //纵向拉伸
            {
                rsrc = new Rectangle(infoIndex, infoTop, img.Width / Totalindex, lr.Top);
                rdst = new Rectangle(left, top, r.Width, lr.Top);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                rsrc = new Rectangle(infoIndex, infoTop + lr.Top, img.Width / Totalindex, img.Height - lr.Top - lr.Bottom);
                rdst = new Rectangle(left, top + lr.Top, r.Width, r.Height - lr.Top - lr.Bottom);
                if (lr.Top + lr.Bottom == 0)
                {
                    rsrc.Height = rsrc.Height - 1;
                }
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                rsrc = new Rectangle(infoIndex, infoTop + img.Height - lr.Bottom, img.Width / Totalindex, lr.Bottom);
                rdst = new Rectangle(left, top + r.Height - lr.Bottom, r.Width, lr.Bottom);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);
            }
            else if (r.Height <= img.Height && r.Width > img.Width / Totalindex)  //横向拉伸
            {
                rsrc = new Rectangle(infoIndex, infoTop, lr.Left, img.Height);
                rdst = new Rectangle(left, top, lr.Left, r.Height);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                rsrc = new Rectangle(infoIndex + lr.Left, infoTop, img.Width / Totalindex - lr.Left - lr.Right, img.Height);
                rdst = new Rectangle(left + lr.Left, top, r.Width - lr.Left - lr.Right, r.Height);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                rsrc = new Rectangle(infoIndex + img.Width / Totalindex - lr.Right, infoTop, lr.Right, img.Height);
                rdst = new Rectangle(left + r.Width - lr.Right, top, lr.Right, r.Height);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);
            }
            else if (r.Height <= img.Height && r.Width <= img.Width / Totalindex) //直接绘制
            {
                rsrc = new Rectangle((index - 1) * img.Width / Totalindex, 0, img.Width / Totalindex, img.Height - 1);
                g.DrawImage(img, new Rectangle(left, top, r.Width, r.Height), rsrc, GraphicsUnit.Pixel);
            }
            else                                 //横纵同时拉伸
            {
                //左上角
                rsrc = new Rectangle(infoIndex, infoTop, lr.Left, lr.Top);
                // Larger both ways: a nine-slice grid in which the corners keep their source size,
                // the top and bottom edges stretch across, the side edges stretch down, and the
                // centre stretches both ways. Right and bottom pieces are placed from r's far
                // edges so they stay flush with them.
                rdst = new Rectangle(left, top, lr.Left, lr.Top);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                //左下角
                rsrc = new Rectangle(infoIndex, infoTop + img.Height - lr.Bottom, lr.Left, lr.Bottom);
                rdst = new Rectangle(left, top + r.Height - lr.Bottom, lr.Left, lr.Bottom);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                //左侧中间
                rsrc = new Rectangle(infoIndex, infoTop + lr.Top, lr.Left, img.Height - lr.Top - lr.Bottom);
                rdst = new Rectangle(left, top + lr.Top, lr.Left, r.Height - lr.Top - lr.Bottom);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                //上方中间
                rsrc = new Rectangle(infoIndex + lr.Left, infoTop, img.Width / Totalindex - lr.Left - lr.Right, lr.Top);
                rdst = new Rectangle(left + lr.Left, top, r.Width - lr.Left - lr.Right, lr.Top);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                //右上角
                rsrc = new Rectangle(infoIndex + img.Width / Totalindex - lr.Right, infoTop, lr.Right, lr.Top);
                rdst = new Rectangle(left + r.Width - lr.Right, top, lr.Right, lr.Top);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                //右侧中间
                rsrc = new Rectangle(infoIndex + img.Width / Totalindex - lr.Right, infoTop + lr.Top, lr.Right, img.Height - lr.Top - lr.Bottom);
                rdst = new Rectangle(left + r.Width - lr.Right, top + lr.Top, lr.Right, r.Height - lr.Top - lr.Bottom);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                //右下角
                rsrc = new Rectangle(infoIndex + img.Width / Totalindex - lr.Right, infoTop + img.Height - lr.Bottom, lr.Right, lr.Bottom);
                rdst = new Rectangle(left + r.Width - lr.Right, top + r.Height - lr.Bottom, lr.Right, lr.Bottom);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                //下方中间
                rsrc = new Rectangle(infoIndex + lr.Left, infoTop + img.Height - lr.Bottom, img.Width / Totalindex - lr.Left - lr.Right, lr.Bottom);
                rdst = new Rectangle(left + lr.Left, top + r.Height - lr.Bottom, r.Width - lr.Left - lr.Right, lr.Bottom);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);

                //中间
                rsrc = new Rectangle(infoIndex + lr.Left, infoTop + lr.Top, img.Width / Totalindex - lr.Left - lr.Right, img.Height - lr.Top - lr.Bottom);
                // With 4-pixel borders, a 20x20 frame and a 60x30 target, this maps a 12x12 source
                // at (4, 4) onto 52x22 at left + 4, top + 4.
                rdst = new Rectangle(left + lr.Left, top + lr.Top, r.Width - lr.Left - lr.Right, r.Height - lr.Top - lr.Bottom);
                g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Scales the whole frame onto r with no borders: a 300x20 strip with totalindex 3 and
        /// index 3 copies source x 200 to 300.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawRect(Graphics g, Bitmap img, Rectangle r, int index, int totalindex)
        {
            if (img == null) return;
            int imgw = img.Width / totalindex;
            int imgh = img.Height;
            Rectangle rdst;
            Rectangle rsrc;
            int srcx = (index - 1) * imgw;
            int srcy = 0;
            int left = r.Left;
            int top = r.Top;
            rsrc = new Rectangle(srcx, srcy, imgw, imgh);
            rdst = new Rectangle(left, top, r.Width, r.Height);
            g.DrawImage(img, rdst, rsrc, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Returns withinThis narrowed to alignThis.Width; Rectangle is a struct, so the caller's
        /// copy is untouched. Right alignments move X to the far edge, and centre alignments round
        /// the offset up, e.g. width 11 holding 4 adds (11 - 4 + 1) / 2 = 4. Left alignments keep
        /// X.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Rectangle HAlignWithin(Size alignThis, Rectangle withinThis, ContentAlignment align)
        {
            if ((align & ImageDrawRect.AnyRight) != (ContentAlignment)0)
                withinThis.X += withinThis.Width - alignThis.Width;
            else if ((align & ImageDrawRect.AnyCenter) != (ContentAlignment)0)
                withinThis.X += (withinThis.Width - alignThis.Width + 1) / 2;
            withinThis.Width = alignThis.Width;
            return withinThis;
        }

        /// <summary>
        /// Vertical counterpart: bottom alignments push Y to the lower edge, middle alignments add
        /// (Height - h + 1) / 2 (height 10 holding 3 adds 4), and top alignments keep Y. Width is
        /// left unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Rectangle VAlignWithin(Size alignThis, Rectangle withinThis, ContentAlignment align)
        {
            if ((align & ImageDrawRect.AnyBottom) != (ContentAlignment)0)
                withinThis.Y += withinThis.Height - alignThis.Height;
            else if ((align & ImageDrawRect.AnyMiddle) != (ContentAlignment)0)
                withinThis.Y += (withinThis.Height - alignThis.Height + 1) / 2;
            withinThis.Height = alignThis.Height;
            return withinThis;
        }
    }
}
