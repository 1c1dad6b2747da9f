/*
 * Hands a MessageData payload to a WinForms control by calling the control's protected WndProc
 * through reflection on its UI thread, rather than posting a native window message. Deliver copies
 * the struct into unmanaged memory, points WParam at it, runs WndProc synchronously, then frees
 * the memory. A receiving WndProc must therefore read the payload with GetStruct4MsgParam before
 * returning and must not keep the pointer. SendMessage targets one handle, SendToMain targets
 * GlobalVars.m_main_hwd, and SendMessageToOpenForms sends the same payload to every open form.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valnotix.Business.Global
{
    /// <summary>
    /// 窗口消息。消息数据放在WParam指向的内存中，由目标控件的WndProc在其界面线程上处理。
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// Sequential Unicode layout lets Marshal copy the struct field by field, with StrParam1
        /// becoming a pointer to an unmanaged UTF-16 copy; the nested enum adds nothing to the
        /// layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MessageData
        {
            public int Type;
            public string StrParam1;
            public int IntParam1;

            /// <summary>
            /// 文件上传状态
            /// </summary>
            public enum UploadingState
            {
                开始,
                上传中,
                结束,
                失败
            }
        }

        /// <summary>
        /// Looked up once because Control.WndProc(ref Message) is protected; MakeByRefType is
        /// needed to match the ref parameter.
        /// </summary>
        private static readonly MethodInfo _wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern void ShowWindow(IntPtr hWnd, uint nCmdShow);

        /// <summary>
        /// 读取消息数据
        /// </summary>
        public static MessageData GetStruct4MsgParam(IntPtr wParam)
        {
            // A zero pointer yields a default struct, with Type and IntParam1 set to 0 and
            // StrParam1 null.
            if (wParam == IntPtr.Zero)
                return new MessageData();
            return (MessageData)Marshal.PtrToStructure(wParam, typeof(MessageData));
        }

        /// <summary>
        /// 发送消息到窗口（同步），窗口不存在时忽略
        /// </summary>
        public static void SendMessage(IntPtr hWnd, int msg, MessageData data, string extra)
        {
            // Control.FromHandle returns null for handles not owned by a WinForms control in this
            // process, so such windows are ignored like a missing one.
            Control control = hWnd == IntPtr.Zero ? null : Control.FromHandle(hWnd);
            if (control == null || control.IsDisposed)
                return;
            try
            {
                // Invoke blocks the caller until Deliver has run on the control's thread, which
                // keeps the payload memory alive for the whole handling. A control disposed
                // meanwhile surfaces as ObjectDisposedException or InvalidOperationException, and
                // both are swallowed.
                if (control.InvokeRequired)
                    control.Invoke(new Action<Control, int, MessageData>(Deliver), control, msg, data);
                else
                    Deliver(control, msg, data);
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// 后台线程通知主窗口（StrParam1为文本）
        /// </summary>
        public static void SendToMain(int msg, string text)
        {
            MessageData data = new MessageData();
            data.StrParam1 = text;
            SendMessage(GlobalVars.m_main_hwd, msg, data, "");
        }

        /// <summary>
        /// 发送消息到所有打开的窗体
        /// </summary>
        public static void SendMessageToOpenForms(int msg, MessageData data)
        {
            List<Form> forms = new List<Form>();
            // 窗体在主窗口的界面线程上打开、关闭：在该线程上取打开的窗体，取时集合不会改变
            Control main = GlobalVars.m_main_hwd == IntPtr.Zero ? null : Control.FromHandle(GlobalVars.m_main_hwd);
            // Enumerating Application.OpenForms from a background thread could race with forms
            // opening or closing, so the snapshot is taken on the main window's thread when a main
            // window exists.
            Action copy = delegate
            {
                foreach (Form f in Application.OpenForms)
                    forms.Add(f);
            };
            try
            {
                if (main != null && main.InvokeRequired)
                    main.Invoke(copy);
                else
                    copy();
            }
            catch (InvalidOperationException)
            {
            }
            // Each form gets its own delivery, so a form closing during the loop only causes that
            // form to be skipped.
            foreach (Form f in forms)
            {
                try
                {
                    if (f.InvokeRequired)
                        f.Invoke(new Action<Control, int, MessageData>(Deliver), f, msg, data);
                    else
                        Deliver(f, msg, data);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        private static void Deliver(Control control, int msg, MessageData data)
        {
            if (control.IsDisposed)
                return;
            // Each delivery allocates its own buffer sized to the struct, so concurrent sends
            // never share payload memory.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MessageData)));
            try
            {
                Marshal.StructureToPtr(data, ptr, false);
                Message m = Message.Create(control.Handle, msg, ptr, IntPtr.Zero);
                object[] args = new object[] { m };
                // args holds the boxed Message because WndProc takes it by ref. Exceptions thrown
                // by the handler arrive wrapped in TargetInvocationException and are logged
                // without reaching the sender.
                _wndProc.Invoke(control, args);
            }
            catch (TargetInvocationException ex)
            {
                Log4.LogError(typeof(Messages), ex.InnerException);
            }
            finally
            {
                // DestroyStructure releases the string copy made by StructureToPtr before the
                // block itself is freed, and this runs even when the handler threw.
                Marshal.DestroyStructure(ptr, typeof(MessageData));
                Marshal.FreeHGlobal(ptr);
            }
        }
    }

    public static class Win32Helper
    {
        /// <summary>
        /// 产品名称（主窗口标题）
        /// </summary>
        public static void GetProductName(System.Text.StringBuilder buffer)
        {
            // Falls back to a fixed name when the assembly has no AssemblyProductAttribute; the
            // buffer is cleared first so earlier content is replaced.
            object[] attrs = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            buffer.Length = 0;
            buffer.Append(attrs.Length > 0 ? ((AssemblyProductAttribute)attrs[0]).Product : "Valnotix");
        }
    }
}
