using System;
using System.Collections.Generic;
using System.Text;
using Valnotix.Business.Entitys;

namespace Valnotix.Business.ScriptHelper
{
    /// <summary>
    /// 脚本录制
    /// </summary>
    public class ScriptRecorder
    {
        protected DeviceInfo deviceInfo;

        public event EventHandler RecordShotImage;
        public bool IsStopRecord { get; set; }
        public List<ScriptImageInfo> ImageList { get; set; }
        public RecordCommand RecordCmd { get; set; }

        public ScriptRecorder(DeviceInfo deviceInfo)
        {
            this.deviceInfo = deviceInfo;
            ImageList = new List<ScriptImageInfo>();
            IsStopRecord = true;
        }

        public virtual void Start()
        {
        }

        public virtual void Stop()
        {
            IsStopRecord = true;
        }

        public virtual byte[] GetImage(ref int rotateFlag)
        {
            return null;
        }

        public StringBuilder GetLogs()
        {
            return new StringBuilder();
        }

        protected void OnRecordShotImage(EventArgs e)
        {
            if (RecordShotImage != null)
                RecordShotImage(this, e);
        }
    }

    /// <summary>
    /// iOS设备脚本录制（未支持的平台，与Android相同）
    /// </summary>
    public class IosScriptRecorder : ScriptRecorder
    {
        public IosScriptRecorder(DeviceInfo deviceInfo) : base(deviceInfo)
        {
        }
    }

    /// <summary>
    /// 录制的脚本
    /// </summary>
    public class RecordCommand
    {
        public bool HasKeyCommand { get; set; }
        public bool HasTouchCommand { get; set; }
        public string JsScript { get; set; }
        public string MonkeyScript { get; set; }

        public void GetScriptInfo()
        {
        }
    }

    public class RecordError
    {
        public enum ERROR_TYPE
        {
            ERROR_NONE,
            ERROR_SCRIPT,
            ERROR_DEVICE,
            ERROR_COMMON
        }
    }
}
