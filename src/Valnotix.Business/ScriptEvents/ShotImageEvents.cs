/*
 * Event payloads for screenshots, one raised while recording and one during playback, each
 * carrying the step number, the image bytes and a timestamp.
 */
using System;

namespace Valnotix.Business.ScriptEvents
{
    /// <summary>
    /// 录制时自动截图
    /// </summary>
    public class RecordScriptsShotImageEvent : EventArgs
    {
        public int StepID { get; set; }
        public byte[] ImageData { get; set; }
        public long TimeStamp { get; set; }
    }

    /// <summary>
    /// 执行时截图
    /// </summary>
    public class RunScriptsShotImageEvent : EventArgs
    {
        public int StepID { get; set; }
        public byte[] ImageData { get; set; }
        public long TimeStamp { get; set; }
    }
}
