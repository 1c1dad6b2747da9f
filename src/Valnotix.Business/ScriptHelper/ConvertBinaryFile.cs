using System;
using System.Collections.Generic;

namespace Valnotix.Business.ScriptHelper
{
    /// <summary>
    /// 把录制脚本转换为上传文件，完成后以消息1251通知窗口
    /// </summary>
    public class ConvertBinaryFile
    {
        public ConvertBinaryFile(IntPtr notifyHandle, string scriptPath) : this(notifyHandle, scriptPath, 0, null)
        {
        }

        public ConvertBinaryFile(IntPtr notifyHandle, string scriptPath, int imageCount, List<int> selectedStepIds)
        {
        }
    }
}
