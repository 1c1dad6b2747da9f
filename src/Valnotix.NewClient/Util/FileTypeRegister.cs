/*
 * Associates a file extension with an executable in HKEY_CLASSES_ROOT; by default the extension is
 * .tri, with a fixed description and the running executable's path.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Valnotix.NewClient.Util
{
    /// <summary>
    /// 注册脚本文件类型，双击.tri文件时用本程序打开
    /// </summary>
    public class FileTypeRegister
    {
        public class FileTypeRegInfo
        {
            public string ExtendName = ".tri";
            public string Description = "Valnotix脚本文件";
            public string ExePath = Application.ExecutablePath;
        }

        public static void RegisterFileType(FileTypeRegInfo info)
        {
            // ExtendName must include its leading dot, which Substring(1) drops. For example, .tri
            // gives TRI_FileType: the extension key points to it, and it holds the description and
            // the open command "exe path" "%1".
            string relationName = info.ExtendName.Substring(1).ToUpper() + "_FileType";
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(info.ExtendName))
                key.SetValue("", relationName);
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(relationName))
            {
                key.SetValue("", info.Description);
                using (RegistryKey command = key.CreateSubKey(@"Shell\Open\Command"))
                    command.SetValue("", "\"" + info.ExePath + "\" \"%1\"");
            }
        }
    }
}
