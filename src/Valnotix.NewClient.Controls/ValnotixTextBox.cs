/*
 * A sealed TextBox whose InitializeComponent sets a regular 9-point font named through
 * StringTable.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Valnotix.NewClient.Controls
{
    public sealed class ValnotixTextBox : TextBox
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // ValnotixTextBox
            //
            this.Font = new System.Drawing.Font(StringTable.Get(44808), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            this.ResumeLayout(false);
        }
    }
}
