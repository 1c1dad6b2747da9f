using System;
using Valnotix.Business.Entitys;

namespace Valnotix.Business.ScriptHelper
{
    /// <summary>
    /// 脚本回放
    /// </summary>
    public class ScriptRuner
    {
        protected DeviceInfo deviceInfo;

        public event EventHandler RunShotImage;
        public bool IsStopRun { get; set; }

        public ScriptRuner(DeviceInfo deviceInfo)
        {
            this.deviceInfo = deviceInfo;
        }

        public virtual void Start(string[] files, int loopCount, int mode)
        {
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
        public IosScriptRuner(DeviceInfo deviceInfo) : base(deviceInfo)
        {
        }
    }
}
