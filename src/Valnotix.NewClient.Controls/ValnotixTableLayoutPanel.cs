/*
 * Gives TableLayoutPanel user painting, double buffering and a transparent background so the
 * container redraws cleanly behind custom controls.
 */
using System.Windows.Forms;
using System.Drawing;
using Valnotix.NewClient.Controls.Commons;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// TableLayoutPanel容器
    /// </summary>
    public class ValnotixTableLayoutPanel : TableLayoutPanel
    {
        public ValnotixTableLayoutPanel()
            : base()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            // Must precede the Transparent BackColor assignment below, which would otherwise
            // throw.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //双击激发完整双击序列
            SetStyle(ControlStyles.StandardDoubleClick, false);
            //当VisibleH = true时能否获得焦点。
            SetStyle(ControlStyles.Selectable, true);
            ResizeRedraw = true;
            BackColor = Color.Transparent;
        }
    }
}
