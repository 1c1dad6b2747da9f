/*
 * A TreeView that consumes mouse-wheel events after its handlers run.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Valnotix.NewClient.Controls
{
    public class ValnotixTreeView : TreeView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Marking the event handled stops WinForms from passing the wheel message on for
            // default processing.
            base.OnMouseWheel(e);
            ((HandledMouseEventArgs)e).Handled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // ValnotixTreeView
            //
            this.Font = new System.Drawing.Font(StringTable.Get(44898), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            this.ResumeLayout(false);
        }
    }
}
