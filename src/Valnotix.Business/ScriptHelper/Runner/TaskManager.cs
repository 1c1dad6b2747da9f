/*
 * Runs one background worker that repeatedly picks the first connected device and asks the cloud
 * platform for a task matching its summary. For each task it downloads the package and script into
 * a fresh temporary directory, patches the script to name the downloaded package, runs it through
 * ScriptRuner and reports ok or fail. Start, Stop and the worker share _lock: _working keeps the
 * worker single, _stop ends the loop at its next check, and PulseAll cuts short the wait between
 * polls. Status reaches the main window as MSG_CLOUD_INFO text, and MSG_CLOUD_END follows the
 * worker's exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json.Linq;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.Business.JSONHelper;

namespace Valnotix.Business.ScriptHelper.Runner
{
    /// <summary>
    /// 云测试任务：启动后不断向云平台领取适合已连接设备的任务，下载应用与脚本，在设备上执行并上报结果，直到停止
    /// </summary>
    public class TaskManager
    {
        /// <summary>
        /// 没有任务、设备没有联网或连接云平台失败时，再次领取前等待的时间（毫秒）
        /// </summary>
        private const int WAIT_TASK_TIME = 3000;

        private static readonly TaskManager _instance = new TaskManager();

        private readonly object _lock = new object();
        /// <summary>
        /// 工作线程在运行
        /// </summary>
        private bool _working;
        /// <summary>
        /// Set by Stop and cleared by Start; the worker reads it only while holding _lock.
        /// </summary>
        private bool _stop;

        public static TaskManager GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// 开始领取任务（已在运行时继续运行）
        /// </summary>
        public void Start()
        {
            // Clearing _stop before checking _working means a Start issued after Stop, but before
            // the worker noticed, keeps the existing worker running instead of starting a second
            // one.
            lock (_lock)
            {
                _stop = false;
                if (_working)
                    return;
                _working = true;
            }
            // The thread is created outside the lock; _working is already true, so a concurrent
            // Start returns early.
            Thread thread = new Thread(Work);
            thread.IsBackground = true;
            thread.Name = "TaskManager";
            thread.Start();
        }

        /// <summary>
        /// 停止：不再领取新任务，正在执行的任务执行完
        /// </summary>
        public void Stop()
        {
            lock (_lock)
            {
                _stop = true;
                // Wakes a worker sleeping in WaitNext so it reaches the _stop check at once; a
                // task already inside RunTask runs to its end.
                Monitor.PulseAll(_lock);
            }
        }

        private void Work()
        {
            while (true)
            {
                lock (_lock)
                {
                    // _working is cleared under the lock Start checks, so a later Start sees
                    // either a live worker or none, and in the latter case starts a new thread.
                    if (_stop)
                    {
                        _working = false;
                        break;
                    }
                }
                try
                {
                    DeviceInfo di = GetDevice();
                    // With no device, or with GlobalVars.m_cloud_model false, no task is
                    // requested; the status text differs by case and the loop polls again after
                    // WaitNext.
                    if (di == null || !GlobalVars.m_cloud_model)
                    {
                        SendInfo(di == null ? "设备未连接，等待中" : "设备没有联网，等待中");
                        WaitNext();
                        continue;
                    }
                    JObject task;
                    try
                    {
                        // Platform errors are caught separately so they get their own status text;
                        // a null result means no task is available for this device.
                        task = JsonProxy.GetNextTask(di.SummaryDevice);
                    }
                    catch (Exception ex)
                    {
                        Log4.LogError(this, ex);
                        SendInfo("连接云平台失败，稍后重试");
                        WaitNext();
                        continue;
                    }
                    if (task == null)
                    {
                        SendInfo("暂时没有任务，等待中");
                        WaitNext();
                        continue;
                    }
                    RunTask(di, task);
                }
                catch (Exception ex)
                {
                    // Any other failure, including one escaping RunTask, is logged and followed by
                    // a wait, so a repeating error cannot spin the loop.
                    Log4.LogError(this, ex);
                    WaitNext();
                }
            }
            // Sent once, after the loop has ended because of Stop.
            Messages.SendToMain(Const.MSG_CLOUD_END, null);
        }

        /// <summary>
        /// 执行任务的设备：第一台已连接的设备
        /// </summary>
        private static DeviceInfo GetDevice()
        {
            List<DeviceInfo> list = DevicesManager.Instance.GetDevicesList();
            // The list is locked while read so the count check and the index read see the same
            // contents; the first device is the one always used.
            lock (list)
                return list.Count > 0 ? list[0] : null;
        }

        private void WaitNext()
        {
            lock (_lock)
            {
                // Skipping the wait when _stop is already set lets the loop exit at once.
                // Monitor.Wait releases _lock while sleeping, so Start and Stop are not blocked,
                // and it returns early on PulseAll.
                if (!_stop)
                    Monitor.Wait(_lock, WAIT_TASK_TIME);
            }
        }

        /// <summary>
        /// 下载任务的应用与脚本，执行一次脚本，上报结果；下载、执行失败时上报失败
        /// </summary>
        private void RunTask(DeviceInfo di, JObject task)
        {
            string taskId = (string)task["taskId"];
            // A new GUID-named directory per task keeps the files of different tasks apart; it is
            // deleted in finally whatever the outcome.
            string dir = Path.Combine(Path.GetTempPath(), "ValnotixTask" + Guid.NewGuid().ToString("N"));
            string result = null;
            // TaskRunning covers the download, run and report, and is cleared in finally even if
            // reporting throws.
            di.TaskRunning = true;
            try
            {
                try
                {
                    SendInfo("正在下载任务" + taskId);
                    Directory.CreateDirectory(dir);
                    string appUrl = (string)task["appUrl"];
                    string apk = Path.Combine(dir, UrlFileName(appUrl));
                    JsonProxy.DownloadFile(appUrl, apk);
                    string scriptUrl = (string)task["scriptUrl"];
                    string script = Path.Combine(dir, UrlFileName(scriptUrl));
                    JsonProxy.DownloadFile(scriptUrl, script);
                    // Must happen before the run so the script's summary names the downloaded
                    // package path when ScriptRuner reads it.
                    SetAppLocalPath(script, apk);

                    SendInfo("正在执行任务" + taskId);
                    // A null return, or any exception from download or run, leaves result null and
                    // counts as failure.
                    result = new ScriptRuner(di).RunScript(script);
                }
                catch (Exception ex)
                {
                    Log4.LogError(this, ex);
                }

                // Example: a run that returned a result but whose report call throws ends with ok
                // false, so the UI shows failure and MSG_CLOUD_TASK_OK is not sent.
                bool ok = result != null;
                SendInfo("正在上报任务" + taskId + "的执行结果");
                try
                {
                    JsonProxy.TaskResult(taskId, ok ? "ok" : "fail", result);
                }
                catch (Exception ex)
                {
                    Log4.LogError(this, ex);
                    ok = false;
                }
                if (ok)
                    Messages.SendToMain(Const.MSG_CLOUD_TASK_OK, null);
                SendInfo("任务" + taskId + (ok ? "执行完成" : "执行失败"));
            }
            finally
            {
                di.TaskRunning = false;
                // Cleanup errors, such as files still held open, are ignored so they cannot mask
                // the task's outcome.
                try
                {
                    Directory.Delete(dir, true);
                }
                catch
                {
                }
            }
        }

        private static string UrlFileName(string url)
        {
            // Only the unescaped URL path is used, so an AbsolutePath of /files/a%20b.apk gives a
            // b.apk and any query is ignored. A malformed URL throws, which RunTask treats as a
            // failed task.
            return Path.GetFileName(Uri.UnescapeDataString(new Uri(url).AbsolutePath));
        }

        /// <summary>
        /// 脚本摘要中应用的安装包改为下载的安装包
        /// </summary>
        private static void SetAppLocalPath(string script, string apk)
        {
            // The script is a BinaryFile container; only the first entry named
            // BinaryFile.SUMMARY_NAME is rewritten, and the search stops there.
            BinaryFile binFile = new BinaryFile();
            binFile.ReadAllFiles(File.ReadAllBytes(script), Global.Constant.SCRIPT_FILE_HEADER);
            foreach (MemFileInfo fi in binFile.FileIndexInfoList)
            {
                if (Encoding.UTF8.GetString(fi.FileName) != BinaryFile.SUMMARY_NAME)
                    continue;
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities in the downloaded summary are not
                // fetched.
                doc.XmlResolver = null;
                doc.LoadXml(Encoding.UTF8.GetString(fi.FileData));
                XmlNode app = XmlHelper.GetNodeByName(doc, "Application");
                // A summary without an Application node leaves the script file unchanged.
                if (app == null)
                    return;
                XmlHelper.SetNodeValue(doc, app, "appLocalPath", apk);
                fi.FileData = Encoding.UTF8.GetBytes(doc.OuterXml);
                // Writes the whole container, including the modified entry, back over the same
                // script file.
                binFile.MergeAllBytes(script);
                return;
            }
        }

        private static void SendInfo(string text)
        {
            Messages.SendToMain(Const.MSG_CLOUD_INFO, text);
        }
    }
}
