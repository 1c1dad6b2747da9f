/*
 * Shared UI helpers: a pre-operation check that a device is still connected and a user is logged
 * in, and a message box wrapper.
 */
using System.Windows.Forms;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;

namespace Valnotix.NewClient.Util
{
    public static class Functions
    {
        /// <summary>
        /// 操作前检查：设备仍然连接，且用户已登录（未登录时打开登录窗口）
        /// </summary>
        public static bool CheckUserPermission(DeviceInfo deviceInfo)
        {
            // The device must still be in DevicesManager's current list; otherwise the user is
            // warned and the operation is refused.
            if (deviceInfo == null || !DevicesManager.Instance.GetDevicesList().Contains(deviceInfo))
            {
                MsgBox("设备未连接，请连接设备后再试。", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (GlobalVars.m_login_ok)
                return true;
            // Shows the login dialog modally; the check passes only if the dialog returns OK and
            // the global login flag is now set.
            using (frmLogin frm = new frmLogin())
                return frm.ShowDialog() == DialogResult.OK && GlobalVars.m_login_ok;
        }

        public static DialogResult MsgBox(string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None, bool topMost = false, string notifyTag = null, DeviceInfo deviceInfo = null)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
