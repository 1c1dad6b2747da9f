/*
 * Entry point that prepares shared global state and then starts one of two windows. It sets log
 * levels and reads the product name, the system configuration and a machine fingerprint. With an
 * argument it opens that argument in frmBinaryFileView. With none it registers a file type,
 * enforces a single running instance, kills related helper processes, gathers location and IP
 * data, starts the JSON proxy and runs frmMain. If either window's run loop throws, the error is
 * logged, a message box is shown and the process is killed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using IosManager.Entities;
namespace Valnotix.NewClient
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Main(string[] args)
        {
            // Mono: 后台线程创建控件时不安装WinForms同步上下文，否则该线程上之后的网络请求无法完成
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Only error-level logging stays on.
            Log4Config.Debug = false;
            Log4Config.Error = true;
            Log4Config.Warn = false;
            //应用程序产品名称。      
            try
            {
                // The product name later serves as the window title that FindWindow searches for.
                // If reading it throws, the global keeps whatever value it already held.
                System.Text.StringBuilder builder = new System.Text.StringBuilder(new string('\0', 100));
                Valnotix.Business.Global.Win32Helper.GetProductName(builder);
                Valnotix.Business.Global.GlobalVars.m_product_name = builder.ToString();
            }
            catch (Exception) { 
            }
          
            Valnotix.Business.Global.GlobalVars.m_cloud_model = false;

            // With Expect100Continue off, HttpWebRequest posts send their body at once instead of
            // first waiting for a 100 Continue reply.
            System.Net.ServicePointManager.Expect100Continue = false;//设置是否启用Expect 100 Continue
           
            Valnotix.Business.Global.GlobalVars.m_sys_config.ReadConfig();

            // get fingermark
            try
            {
                Valnotix.Business.Global.GlobalVars.m_pc_fingerMark = Valnotix.Business.Global.Common.GetFingerMark();
            }
            catch (Exception)
            {

            }

            // Viewer mode uses only args[0] and skips both file-type registration and the
            // single-instance check, so it can run beside an open main window.
            if (args != null && args.Length > 0)
            {
                try
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new frmBinaryFileView("", args[0], true));
                }
                catch (Exception ex)
                {
                    Valnotix.Business.Log4.LogError(typeof(Program), ex);
                    MessageBox.Show("安全管家打开日志分析文件失败!", "错误信息!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Process currentProcess = Process.GetCurrentProcess();
                    currentProcess.Kill();
                }
            }
            else
            {
                try
                {
                    //register file type
                    Valnotix.NewClient.Util.FileTypeRegister.FileTypeRegInfo m_file_reg_info = new Valnotix.NewClient.Util.FileTypeRegister.FileTypeRegInfo();
                    Valnotix.NewClient.Util.FileTypeRegister.RegisterFileType(m_file_reg_info);
                }
                catch
                {
                }

                try
                {
                    string current_process = Process.GetCurrentProcess().MainModule.ModuleName;
                    // A module name containing vshost skips the single-instance check.
                    if (current_process.IndexOf("vshost") < 0)
                    {
                        string current_process_name = System.IO.Path.GetFileNameWithoutExtension(current_process);
                        Process[] current_processes = Process.GetProcessesByName(current_process_name);
                        // The list includes this process, so more than one match means another
                        // copy is running. That copy's window, found by its product-name title, is
                        // shown, and this launch returns. Any failure in this block is swallowed
                        // and startup continues.
                        if (current_processes.Length > 1)
                        {
                            IntPtr mainWindHwnd = Valnotix.Business.Global.Messages.FindWindow(null, Valnotix.Business.Global.GlobalVars.m_product_name);
                            if (mainWindHwnd.ToInt32() > 0)
                                Valnotix.Business.Global.Messages.ShowWindow(mainWindHwnd, 10u);
                            return;
                        }
                    }
                    //杀死本工具其他相关的进程
                    Valnotix.Business.Global.Common.KillMyAdbProcess();
                }
                catch
                {
                }

                //获取服务器地理位置
                Valnotix.Business.Global.Common.GetLocation();
                // Like GetLocation above, this call and the proxy start run outside any try, so an
                // exception from them leaves Main before frmMain is created.
                Valnotix.Business.Global.Common.GetPCIPAddress();//获取PC本机IP   
                //启动websocket服务
                Valnotix.Business.JSONHelper.JsonProxy.Instance.Start();

                try
                {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new frmMain());
                }
                catch (Exception ex)
                {
                    Valnotix.Business.Log4.LogError(typeof(Program), ex);
                    MessageBox.Show("安全助手发生错误，无法正常运行，请稍后再试。", "错误信息!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Process currentProcess = Process.GetCurrentProcess();
                    currentProcess.Kill();
                }

            }

        }

    }
}
