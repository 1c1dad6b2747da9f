/*
 * Shows a message box at most once per process. A static flag is checked and then set before the
 * box opens, so a later call to ShowNoticeOnce does nothing.
 */
namespace ModernTest.Features.UserInstruction.AutoLogin
{
    internal class AutoLoginExPeapActivity
    {
        private static bool noticeShown;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AutoLoginExPeapActivity()
            : base() { }
        #region Reflect

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowNoticeOnce()
        {
            if (!noticeShown)
            {
                // The flag is set before Show is called, so a call made while the box is still
                // open is already skipped.
                noticeShown = true;
                System.Windows.Forms.MessageBox.Show("sstebF4bhn6jMQVOlB");
            }
        }
        #endregion
    }
}
