/*
 * Describes one file to download: its remote URL, its name as given (which may include directory
 * parts), a version string and a size. The constructor fixes all of these, and only LastVer can be
 * replaced later.
 */
using System.IO;
using System.Runtime.CompilerServices;
namespace Valnotix.Client.CheckUpdate
{
    public class DownloadFileInfo
    {
        // 远程下载地址
        private string downloadUrl = string.Empty;
        // 文件名
        private string fileName = string.Empty;
        //文件大小
        private int size;
        // 上次修改时间
        private string lastver = string.Empty;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DownloadFileInfo(string url, string name, string ver, int size)
        {
            this.downloadUrl = url;
            this.fileName = name;
            this.lastver = ver;
            this.size = size;
        }
        public string DownloadUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return downloadUrl;
            }
        }
        public string FileFullName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.fileName;
            }
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Path.GetFileName keeps only the text after the last directory separator, so
                // "plugins/core.dll" gives "core.dll" while FileFullName still returns
                // "plugins/core.dll".
                return Path.GetFileName(this.FileFullName);
            }
        }

        public string LastVer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.lastver;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.lastver = value;
            }
        }

        public int Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.size;
            }
        }
    }
}
