/*
 * Replays recorded Android scripts on one device over adb and saves each run as a result
 * container. Start spawns a background thread that runs every file loopCount times. RunScript
 * reads the summary XML and the JSON step list, installs and launches the app, and replays steps
 * at their recorded offsets while taking screenshots. It then writes the log, the JPEG screenshots
 * and a summary carrying this device's details. Per-run state is reset at the start of each
 * RunScript, so one instance can run only one script at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json.Linq;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.Business.ScriptEvents;

namespace Valnotix.Business.ScriptHelper
{
    /// <summary>
    /// 脚本回放：在设备上按录制时的时间重放脚本的步骤，截图，并保存执行结果(.trr)
    /// </summary>
    public class ScriptRuner
    {
        /// <summary>
        /// Supplies the DeviceShell for adb commands and screenshots, and the SummaryDevice details
        /// written into the result summary.
        /// </summary>
        protected DeviceInfo deviceInfo;

        public event EventHandler RunShotImage;

        /// <summary>
        /// Volatile because another thread may set it while the playback thread polls it between
        /// steps and during waits.
        /// </summary>
        private volatile bool isStopRun;
        public bool IsStopRun
        {
            get { return isStopRun; }
            set { isStopRun = value; }
        }

        /// <summary>
        /// 本次执行的日志
        /// </summary>
        private StringBuilder runLogs;
        /// <summary>
        /// 本次执行的截图（jpg数据）
        /// </summary>
        private List<byte[]> runImages;
        /// <summary>
        /// Restarted by each RunScript; step times, screenshot timestamps and the elapsed-time
        /// display are all measured from it.
        /// </summary>
        private Stopwatch runWatch;
        /// <summary>
        /// 应用启动后开始回放的时刻（毫秒），步骤时间从此算起
        /// </summary>
        private long playStart;
        /// <summary>
        /// Last whole second sent to the window; -1 forces the first update.
        /// </summary>
        private long shownSeconds;

        public ScriptRuner(DeviceInfo deviceInfo)
        {
            this.deviceInfo = deviceInfo;
        }

        /// <summary>
        /// 在后台线程中执行脚本：每轮依次执行每个脚本，共loopCount轮
        /// </summary>
        public virtual void Start(string[] files, int loopCount, int mode)
        {
            // A background thread, so it does not keep the process alive when the application
            // exits.
            Thread thread = new Thread(delegate() { RunScripts(files, loopCount); });
            thread.IsBackground = true;
            thread.Start();
        }

        private void RunScripts(string[] files, int loopCount)
        {
            try
            {
                // The counter starts at 1 so the progress text reads 1/3, 2/3, 3/3.
                for (int i = 1; i <= loopCount && !IsStopRun; i++)
                {
                    foreach (string file in files)
                    {
                        if (IsStopRun)
                            break;
                        Messages.SendToMain(Const.MSG_RUN_SCRIPT_NAME, Path.GetFileNameWithoutExtension(file));
                        Messages.SendToMain(Const.MSG_RUN_TIMES, string.Format("{0}/{1}", i, loopCount));
                        Messages.SendToMain(Const.MSG_RUN_CLEAR_IMAGES, null);
                        // A null result from an unreadable script or a failed device command stops
                        // all remaining scripts and loops, not just this one.
                        if (RunScript(file) == null)
                        {
                            IsStopRun = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4.LogError(this, ex);
                WriteLog("FATAL", "RunScripts", ex.Message);
            }
            // Sent whether the run finished, was stopped or threw.
            Messages.SendToMain(Const.MSG_RUN_END, null);
        }

        /// <summary>
        /// 执行一次脚本并保存执行结果，返回结果文件路径；脚本无法读取或设备操作失败时返回null
        /// </summary>
        public string RunScript(string file)
        {
            string scriptName = Path.GetFileNameWithoutExtension(file);
            runLogs = new StringBuilder();
            runImages = new List<byte[]>();
            runWatch = Stopwatch.StartNew();
            // Reset so that UpdateTimeout sends 00:00:00 straight away.
            shownSeconds = -1;
            UpdateTimeout();
            DateTime startTime = DateTime.Now;
            WriteLog("INFO", "RunScript", "开始执行脚本：" + file);

            XmlDocument summary = new XmlDocument();
            // A null resolver keeps LoadXml from fetching external entities or DTDs.
            summary.XmlResolver = null;
            JArray steps;
            try
            {
                BinaryFile binFile = new BinaryFile();
                binFile.ReadAllFiles(File.ReadAllBytes(file), Global.Constant.SCRIPT_FILE_HEADER);
                string jsScript = null;
                foreach (MemFileInfo fi in binFile.FileIndexInfoList)
                {
                    string name = Encoding.UTF8.GetString(fi.FileName);
                    if (name == BinaryFile.SUMMARY_NAME)
                        summary.LoadXml(Encoding.UTF8.GetString(fi.FileData));
                    else if (name == "data1")
                        jsScript = Encoding.UTF8.GetString(fi.FileData);
                }
                // If data1 is absent, jsScript stays null and parsing throws, which lands in the
                // corrupted-file branch like any other read error.
                steps = (JArray)JObject.Parse(jsScript)["steps"];
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", "RunScript", "脚本文件已损坏，无法执行：" + ex.Message);
                Messages.SendToMain(Const.MSG_RUN_MYLOG, "脚本文件已损坏，无法执行：" + scriptName);
                return null;
            }

            // Short-circuits, so no steps are played if installing or launching fails. A stop
            // request is not a failure: PlaySteps returns true and the partial run is still saved.
            if (!StartApplication(summary) || !PlaySteps(steps))
            {
                Messages.SendToMain(Const.MSG_RUN_MYLOG, "设备操作失败，脚本执行中止：" + scriptName);
                return null;
            }

            if (IsStopRun)
                WriteLog("WARN", "RunScript", "脚本执行已停止");
            else
                WriteLog("INFO", "RunScript", "脚本执行完成");
            // Results go to a subfolder named after the script, and the file name uses the start
            // time of the run.
            string dir = Path.Combine(Common.GetRunResultDirPath(), scriptName);
            string path;
            // 同一秒内多次执行时，后一次的文件名顺延一秒
            while (File.Exists(path = Path.Combine(dir, scriptName + "_" + startTime.ToString(Const.FULL_TIME_FORMAT) + Global.Constant.FILE_NAME_EXTENSION)))
                startTime = startTime.AddSeconds(1);
            WriteLog("INFO", "RunScript", "执行结果：" + path);
            // Also saved after a stop, so a partial run keeps the log and the screenshots taken so
            // far.
            SaveResult(path, summary);
            Messages.SendToMain(Const.MSG_RUN_MYLOG, string.Format("脚本{0}执行{1}，共截图{2}张", scriptName, IsStopRun ? "已停止" : "完成", runImages.Count));
            return path;
        }

        /// <summary>
        /// 安装（未安装时）并启动脚本录制的应用
        /// </summary>
        private bool StartApplication(XmlDocument summary)
        {
            // A summary with no Application node or no package name skips install and launch and
            // goes straight to the steps.
            if (XmlHelper.GetNodeByName(summary, "Application") == null)
                return true;
            string packageName = XmlHelper.GetNodeValue(summary, "packageName");
            string startPath = XmlHelper.GetNodeValue(summary, "fileStartPath");
            string appLocalPath = XmlHelper.GetNodeValue(summary, "appLocalPath");
            if (string.IsNullOrEmpty(packageName))
                return true;

            string packages = Shell("shell pm list packages");
            if (packages == null)
                return false;
            // Output lines have the form package:<name>; carriage returns are stripped so exact
            // line matching also works on CRLF output.
            bool installed = Array.IndexOf(packages.Replace("\r", "").Split('\n'), "package:" + packageName) >= 0;
            // With installalways set to 1, an installed app is installed again, and install -r
            // replaces the existing copy.
            if (!installed || XmlHelper.GetNodeValue(summary, "installalways") == "1")
            {
                if (File.Exists(appLocalPath))
                {
                    WriteLog("INFO", "StartApplication", "安装应用：" + appLocalPath);
                    if (Shell("install -r \"" + appLocalPath + "\"") == null)
                        return false;
                }
                else if (!installed)
                    WriteLog("WARN", "StartApplication", "应用未安装，找不到安装包：" + appLocalPath);
            }
            // Without a start activity the app is not launched, but the steps still play.
            if (!string.IsNullOrEmpty(startPath))
            {
                string output = Shell("shell am start -n " + packageName + "/" + startPath);
                if (output == null)
                    return false;
                WriteLog("INFO", "StartApplication", output.Trim());
            }
            return true;
        }

        /// <summary>
        /// 按录制时的时间回放每一步；设备操作失败时返回false
        /// </summary>
        private bool PlaySteps(JArray steps)
        {
            // Step times are offsets from this moment, so install and launch time does not shift
            // them; with playStart at 4200, a step with time 1500 runs at 5700 ms.
            playStart = runWatch.ElapsedMilliseconds;
            foreach (JObject step in steps)
            {
                Wait(playStart + (long)step["time"]);
                // A stop during the wait ends playback as a success, so the partial result is
                // saved.
                if (IsStopRun)
                    return true;
                string type = (string)step["type"];
                string cmd = null;
                switch (type)
                {
                    case "tap":
                        cmd = string.Format("input tap {0} {1}", step["x"], step["y"]);
                        break;
                    case "swipe":
                        cmd = string.Format("input swipe {0} {1} {2} {3} {4}", step["x"], step["y"], step["x2"], step["y2"], step["duration"]);
                        break;
                    case "longpress":
                        // A long press is a swipe that starts and ends at the same point and lasts
                        // the given duration.
                        cmd = string.Format("input swipe {0} {1} {0} {1} {2}", step["x"], step["y"], step["duration"]);
                        break;
                    case "key":
                        // Uses the code field when present and falls back to the key field.
                        cmd = "input keyevent " + (step["code"] ?? step["key"]);
                        break;
                }
                // Unknown types, including shot, send no input command.
                if (cmd != null)
                {
                    WriteLog("DEBUG", "PlaySteps", string.Format("步骤{0}：{1}", step["id"], cmd));
                    if (Shell("shell " + cmd) == null)
                        return false;
                }
                // Taken for a shot step or any step flagged with shot, after that step's input
                // command has run.
                if (type == "shot" || (bool?)step["shot"] == true)
                {
                    if (!ShotImage((int)step["id"]))
                        return false;
                }
                UpdateTimeout();
            }
            return true;
        }

        /// <summary>
        /// 等到本次执行开始后的某一时刻（毫秒），停止时立即返回
        /// </summary>
        private void Wait(long time)
        {
            while (!IsStopRun && runWatch.ElapsedMilliseconds < time)
            {
                UpdateTimeout();
                // Sleeps at most 50 ms so stop requests and the clock display stay responsive; the
                // +1 lands just past the target, so with 20 ms left it sleeps 21 ms.
                Thread.Sleep((int)Math.Max(0, Math.Min(50, time - runWatch.ElapsedMilliseconds + 1)));
            }
        }

        private bool ShotImage(int stepId)
        {
            // The device returns PNG, which is re-encoded as JPEG before it is kept and passed to
            // listeners.
            byte[] png = deviceInfo.DeviceShell.ShotScreenImage(2);
            if (png == null)
            {
                WriteLog("ERROR", "ShotImage", "截图失败，设备连接已断开");
                return false;
            }
            byte[] jpg;
            using (Image image = Common.BytesToImage(png))
                jpg = Common.ImageToBytes(image, ImageFormat.Jpeg);
            runImages.Add(jpg);
            // The screenshot number is its 1-based position in runImages, the same name SaveResult
            // gives the entry.
            WriteLog("INFO", "ShotImage", string.Format("步骤{0}截图：{1}.{2}", stepId, runImages.Count, Const.IMAGE_FORMAT_SHOT));
            OnRunShotImage(new RunScriptsShotImageEvent { StepID = stepId, ImageData = jpg, TimeStamp = runWatch.ElapsedMilliseconds });
            return true;
        }

        /// <summary>
        /// 在设备上执行adb命令，失败时记录错误并返回null
        /// </summary>
        private string Shell(string args)
        {
            string output = deviceInfo.DeviceShell.Execute(args);
            if (output == null)
                WriteLog("ERROR", "Shell", "设备连接已断开或命令执行失败：adb " + args);
            return output;
        }

        /// <summary>
        /// 保存执行结果：执行设备的摘要、执行日志与截图
        /// </summary>
        private void SaveResult(string path, XmlDocument scriptSummary)
        {
            BinaryFile binFile = new BinaryFile();
            // The log is stored as type 3. Screenshots are stored as type 4, the type
            // ConvertBinaryFile counts as screenshots, and are named 1, 2, … in capture order.
            binFile.Text2Bytes(runLogs, "runlog", 3);
            for (int i = 0; i < runImages.Count; i++)
                binFile.Image2Bytes(runImages[i], (i + 1) + "." + Const.IMAGE_FORMAT_SHOT, 4);
            binFile.Summary2Bytes(CreateSummary(scriptSummary));
            binFile.MergeAllBytes(path);
        }

        /// <summary>
        /// 执行结果的摘要：脚本自己的摘要，设备部分换成执行设备的
        /// </summary>
        private string CreateSummary(XmlDocument scriptSummary)
        {
            SummaryDevice sd = deviceInfo.SummaryDevice;
            // Cloning leaves the script's own summary unchanged; only the copy's Device node is
            // overwritten.
            XmlDocument doc = (XmlDocument)scriptSummary.Clone();
            XmlNode xn = XmlHelper.GetNodeByName(doc, "Device");
            // Flat name/value pairs: each even index holds a node name, and the odd index after it
            // holds that node's value.
            object[] device = { "serialNumber", sd.SerialNumber, "imei", sd.Imei, "sysPF", sd.SyspfName, "deviceMark", sd.DeviceMark,
                "sdkver", sd.SdkVer, "release", sd.ReleaseVer, "brand", sd.BrandName, "model", sd.ModelName,
                "dpiWidth", sd.DpiWidth, "dpiHeight", sd.DpiHeight, "freeMem", sd.MemFree, "totalMem", sd.MemTotal,
                "freeRom", sd.RomAvail, "freeRam", sd.RamAvail, "freesd", sd.SdCardAvail, "totalSd", sd.sdCardTotal,
                "cpuinfo", sd.CpuInfo, "cpunum", sd.CpuNumbers, "cpufrequency", sd.CpuFreq, "macAddress", sd.MacAddress,
                "networkType", sd.NetType, "operatorcode", sd.OperatorCode, "networkOperatorName", sd.NetworkOperatorName };
            for (int i = 0; i < device.Length; i += 2)
                XmlHelper.SetNodeValue(doc, xn, (string)device[i], device[i + 1]);
            return doc.OuterXml;
        }

        /// <summary>
        /// 执行时间（每秒更新一次）
        /// </summary>
        private void UpdateTimeout()
        {
            // Uses whole seconds, and a message goes out only when the second changes, so frequent
            // calls from Wait cost little.
            long seconds = runWatch.ElapsedMilliseconds / 1000;
            if (seconds == shownSeconds)
                return;
            shownSeconds = seconds;
            // The days part is not shown: 25 hours of running displays as 01:00:00.
            Messages.SendToMain(Const.MSG_RUN_TIMEOUT, TimeSpan.FromSeconds(seconds).ToString(@"hh\:mm\:ss"));
        }

        /// <summary>
        /// 日志行：日期 级别号  级别 类::方法  -  .内容（执行页的日志列表按此格式解析和过滤）
        /// </summary>
        private void WriteLog(string level, string method, string text)
        {
            // The level number is the index in this list, so WARN is 3; an unknown level gives -1.
            int levelNo = Array.IndexOf(new string[] { "", "DEBUG", "INFO", "WARN", "ERROR", "FATAL" }, level);
            string line = string.Format("{0} {1}  {2} {3}::{4}  -  .{5}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), levelNo, level, GetType().Name, method, text);
            // Null before the first RunScript, so such lines go only to the window.
            if (runLogs != null)
                runLogs.AppendLine(line);
            Messages.SendToMain(Const.MSG_RUN_LOG, line);
        }

        protected void OnRunShotImage(EventArgs e)
        {
            if (RunShotImage != null)
                RunShotImage(this, e);
        }
    }

    /// <summary>
    /// iOS设备脚本回放（未支持的平台，与Android相同）
    /// </summary>
    public class IosScriptRuner : ScriptRuner
    {
        /// <summary>
        /// Uses the base playback unchanged, including its Android adb commands.
        /// </summary>
        public IosScriptRuner(DeviceInfo deviceInfo) : base(deviceInfo)
        {
        }
    }
}
