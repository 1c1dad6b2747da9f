/*
 * Holds the per-device state kept in the device list: the device, application and test summaries,
 * the adb shell, and the script recorder and runner. Thin methods pass start and stop calls on to
 * the recorder and runner. The constructor creates only SummaryDevice and SummaryRequire, and the
 * other parts stay null until they are assigned.
 */
using Valnotix.Business.ScriptHelper;
using Valnotix.Business.Shell;

namespace Valnotix.Business.Entitys
{
    /// <summary>
    /// 已连接（或文件中记录）的设备
    /// </summary>
    public class DeviceInfo
    {
        public SummaryDevice SummaryDevice { get; set; }
        public SummaryApplication SummaryApplication { get; set; }
        public SummaryRequire SummaryRequire { get; set; }
        public ScriptRecorder ScriptRecorder { get; set; }
        public ScriptRuner ScriptRuner { get; set; }
        public DeviceShell DeviceShell { get; set; }
        /// <summary>
        /// 录制暂停（保存对话框打开时）
        /// </summary>
        public bool IsPause { get; set; }
        /// <summary>
        /// 手动截图时添加备注
        /// </summary>
        public bool IsAddImageNote { get; set; }
        /// <summary>
        /// 1：录制时每步截图
        /// </summary>
        public int RecordShotType { get; set; }
        /// <summary>
        /// 正在执行云测试任务
        /// </summary>
        internal bool TaskRunning { get; set; }

        public DeviceInfo()
        {
            SummaryDevice = new SummaryDevice();
            SummaryRequire = new SummaryRequire();
        }

        /// <summary>
        /// Reads TaskRunning, which only code in this assembly can set.
        /// </summary>
        public bool IsRunningTask()
        {
            return TaskRunning;
        }

        /// <summary>
        /// ScriptRuner must be assigned first, because this method doesn't check it for null.
        /// </summary>
        public void StartRun(string[] files, int loopCount, int mode)
        {
            ScriptRuner.Start(files, loopCount, mode);
        }

        public void StopRun()
        {
            // Only sets the stop flag and returns without waiting for the runner.
            ScriptRuner.IsStopRun = true;
        }

        public void StartRecord()
        {
            // Unlike StopRecord, this method has no null check, so ScriptRecorder must be set
            // before recording starts.
            ScriptRecorder.Start();
        }

        public void StopRecord()
        {
            if (ScriptRecorder != null)
                ScriptRecorder.Stop();
        }
    }

    /// <summary>
    /// 截图
    /// </summary>
    public class ScriptImageInfo
    {
        /// <summary>
        /// 2：横屏，显示时旋转270度
        /// </summary>
        public int ImageRotated { get; set; }
        public byte[] ShowImage { get; set; }
    }

    public class SummaryApplication
    {
        public int InstallAlways { get; set; }
        public string PackageName { get; set; }
        public string StartPath { get; set; }
        public string AppLocalPath { get; set; }
        public string AppRemoteUrl { get; set; }
        public string FileMd5Value { get; set; }
        public string AppName { get; set; }
        public string IosBundleName { get; set; }
        public string AppVersion { get; set; }
        public long AppFileSize { get; set; }
        public int AppMinSdkVer { get; set; }
    }

    public class SummaryRequire
    {
        public string TestId { get; set; }
        public string TestName { get; set; }
        public int TestType { get; set; }
        /// <summary>
        /// 录制时长（毫秒）
        /// </summary>
        public int RecordTimeLen { get; set; }
        public int RecordShotImageCount { get; set; }
    }
}
