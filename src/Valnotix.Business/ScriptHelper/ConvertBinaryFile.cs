/*
 * Builds an upload copy of a recorded script on a background thread that the constructor starts,
 * then posts message 1251 to the given window. The script container is read, its entries are
 * filtered, and the kept entries are merged into a file of the same name under the temp Valnotix
 * folder. The message data starts as the failure case and switches to success only after the merge
 * returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;

namespace Valnotix.Business.ScriptHelper
{
    /// <summary>
    /// 把录制脚本转换为上传文件，完成后以消息1251通知窗口：Type 0 StrParam1为转换后的文件，Type 1 StrParam1为原因。
    /// 转换后的文件（临时目录的Valnotix文件夹下，与脚本同名）只含云端回放与评测所需的项：摘要devstate、脚本data1、
    /// monkey.js和选中的截图（保留原名；未选截图时为全部截图）。
    /// </summary>
    public class ConvertBinaryFile
    {
        private const int MSG_CONVERT_DONE = 1251;

        private readonly IntPtr notifyHandle;
        private readonly string scriptPath;
        private readonly List<int> selectedStepIds;

        public ConvertBinaryFile(IntPtr notifyHandle, string scriptPath) : this(notifyHandle, scriptPath, 0, null)
        {
        }

        /// <param name="imageCount">界面上的截图数</param>
        /// <param name="selectedStepIds">选中截图的步骤号（第几张截图，从1开始）</param>
        public ConvertBinaryFile(IntPtr notifyHandle, string scriptPath, int imageCount, List<int> selectedStepIds)
        {
            this.notifyHandle = notifyHandle;
            this.scriptPath = scriptPath;
            this.selectedStepIds = selectedStepIds;
            // Work starts at once; the caller learns of completion only through the posted
            // message.
            Thread thread = new Thread(Convert);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Convert()
        {
            Messages.MessageData md = new Messages.MessageData();
            md.Type = 1;
            // This is the default failure reply, so any exception below leaves Type 1 with this
            // reason.
            md.StrParam1 = "不是脚本文件：" + Path.GetFileName(scriptPath);
            try
            {
                BinaryFile script = new BinaryFile();
                script.ReadAllFiles(File.ReadAllBytes(scriptPath), Global.Constant.SCRIPT_FILE_HEADER);
                BinaryFile upload = new BinaryFile();
                int stepId = 0;
                foreach (MemFileInfo fi in script.FileIndexInfoList)
                {
                    string name = Encoding.UTF8.GetString(fi.FileName);
                    if (fi.FileType == 4)
                    {
                        // Type 4 entries are screenshots, and stepId counts them in container
                        // order from 1, so the third screenshot is step 3, matching the numbering
                        // of selectedStepIds.
                        stepId++;
                        // A null or empty selection keeps every screenshot.
                        if (selectedStepIds != null && selectedStepIds.Count > 0 && !selectedStepIds.Contains(stepId))
                            continue;
                    }
                    else if (name != BinaryFile.SUMMARY_NAME && name != "data1" && name != "monkey.js")
                        continue;
                    // Kept entries are added as the same MemFileInfo objects, so their names stay
                    // unchanged.
                    upload.FileIndexInfoList.Add(fi);
                }

                string path = Path.Combine(Path.GetTempPath(), "Valnotix", Path.GetFileName(scriptPath));
                upload.MergeAllBytes(path);
                md.Type = 0;
                md.StrParam1 = path;
            }
            catch (Exception ex)
            {
                Log4.LogError(typeof(ConvertBinaryFile), ex);
            }
            // Sent on both success and failure, after any error has been logged.
            Messages.SendMessage(notifyHandle, MSG_CONVERT_DONE, md, "");
        }
    }
}
