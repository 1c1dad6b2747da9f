using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

using Valnotix.Business.Global;
using Valnotix.Core;
using Valnotix.Business.JSONHelper;




/// <summary>
/// 版本控制
/// </summary>
namespace Valnotix.Client.CheckUpdate
{
    /// <summary>
    /// 自动更新类
    /// </summary>
    public class AutoUpdater
    {
        private Config config;//配置文件
        private bool bDownload;//是否下载
        /// <summary>
        /// Set only when the constructor has just written the default autoup.xml. On a first run,
        /// an updater download then also forces the full update.
        /// </summary>
        private bool configFileIsNew = false;//，表示有试用过此软件
        public event ShowHandler OnShow;//更新信息显示事件

        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoUpdater()
        {
            // Kept in the application base directory. When the file is missing, a default is
            // written listing the client, the updater and autoup.xml itself.
            string configName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autoup.xml");
            if (!File.Exists(configName))
            {
                StreamWriter f = File.CreateText(configName);
                f.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                f.WriteLine("<Root>");
                f.WriteLine("  <ServerUrl>" + Constants.SERVERCONFIG_URL + "</ServerUrl>");
                f.WriteLine("  <LocalConfigList>");
                f.WriteLine("    <LocalConfig Path=\"APP/Valnotix.exe\" LastVer=\"0.0.0.0\" Size=\"1392640\" />");
                f.WriteLine("    <LocalConfig Path=\"Data/Update/Updater.exe\" LastVer=\"0.0.0.3\" Size=\"2737152\" />");
                f.WriteLine("    <LocalConfig Path=\"Config/autoup.xml\" LastVer=\"0.0.0.0\" Size=\"0\" />");
                f.WriteLine("  </LocalConfigList>");
                f.WriteLine("</Root>");
                f.Close();
                configFileIsNew = true;
            }
            // LoadConfig throws on malformed XML, and the exception leaves the constructor.
            config = Config.LoadConfig(configName);
        }


        /// <summary>
        /// 检查更新
        /// </summary>
        public bool Update()
        {
            // Any exception (unreachable server, bad version text, missing attribute) is logged
            // and reported as no update.
            try
            {
                #region 文件校验
                if (config == null)
                {
                    Logger.LogError(this, "客户端配置文件定义失败");
                    return false;
                }
                Valnotix.Business.Global.Messages.MessageData md = new Valnotix.Business.Global.Messages.MessageData();
                md.StrParam1 = config.Version;
                // Sent before the server list is fetched, so the local version reaches the main
                // window even if the fetch fails.
                Valnotix.Business.Global.Messages.SendMessage(GlobalVars.m_main_hwd, 1247, md, "");
                // Keys are the server's Path attributes, and lookups are case-sensitive. Only the
                // updater and AUTOUP.XML tests compare upper-cased paths.
                Dictionary<string, RemoteFile> serverConfig = ParseRemoteXml(config.ServerUrl);
                ParseRemoteXml(config.ServerUrl);
                System.Version LastVer;//服务器文件版本
                System.Version localFileLastVer;//本地文件版本
                // First pass: a newer server version of any file other than the updater or
                // AUTOUP.XML requests the full update. The continue also skips the Remove, so a
                // newer updater entry survives for the second pass.
                foreach (LocalFile localfile in config.UpdateFileList)
                {
                    if (serverConfig.ContainsKey(localfile.Path))
                    {
                        RemoteFile remotefile = serverConfig[localfile.Path];
                        // System.Version needs two to four numeric parts: "1.2" parses, while "1"
                        // or empty text throws and ends the check.
                        LastVer = new System.Version(remotefile.LastVer);
                        localFileLastVer = new System.Version(localfile.LastVer);
                        if (LastVer > localFileLastVer)
                        {
                            if (localfile.Path.ToUpper().Equals("AUTOUP.XML") || localfile.Path.ToUpper().Equals(Constants.CS_UPDATER))
                                continue;
                            else
                            {
                                bDownload = true;
                                // Entries not yet compared stay in serverConfig; the last loop
                                // treats them as new, which only sets bDownload again.
                                break;
                            }
                        }
                        serverConfig.Remove(localfile.Path);
                    }
                }

                // Second pass replaces the updater directly, without asking for the full update.
                foreach (LocalFile localfile in config.UpdateFileList)
                {
                    if ((localfile.Path.ToUpper().Equals(Constants.CS_UPDATER)) && serverConfig.ContainsKey(localfile.Path))
                    {
                        RemoteFile remotefile = serverConfig[localfile.Path];
                        LastVer = new System.Version(remotefile.LastVer);
                        localFileLastVer = new System.Version(localfile.LastVer);
                        if (LastVer > localFileLastVer)
                        {
                            // Must precede DownloadUpdater, which saves the config after a
                            // successful copy and so records this version and size.
                            localfile.LastVer = remotefile.LastVer;
                            localfile.Size = remotefile.Size;
                            DownloadUpdater(remotefile);
                            if (configFileIsNew)//第一次安装运行程序
                                bDownload = true;
                        }
                        serverConfig.Remove(localfile.Path);
                    }
                }
                // What remains exists only on the server or was never compared. A missing updater
                // is added to the list and fetched; any other file needs the full update.
                foreach (RemoteFile remotefile in serverConfig.Values)
                {
                    //Updater文件丢失则下载Updater
                    if (remotefile.Path.ToUpper().Equals(Constants.CS_UPDATER))
                    {
                        LocalFile lf = new LocalFile(remotefile.Path, remotefile.LastVer, remotefile.Size);
                        config.UpdateFileList.Add(lf);
                        DownloadUpdater(remotefile);
                        if (configFileIsNew)//第一次安装运行程序
                            bDownload = true;
                    }
                    else //新增文件，直接下载
                        bDownload = true;
                }

                #endregion
            }
            catch (Exception e)
            {
                Logger.LogError(this,e.Message,e);
                bDownload = false;
            }

            return bDownload;
        }

        /// <summary>
        /// 下载文件并用新文件覆盖旧文件
        /// </summary>
        /// <param name="remoteFile">远程文件</param>
        private void DownloadUpdater(RemoteFile remoteFile)
        {
            // The download goes to a copy under Count with the same relative path, so the real
            // file is touched only after the whole response has arrived.
            string tempName = Path.Combine(Common.GetAppDirPath(), "Count", remoteFile.Path);
            string srcName = Path.Combine(Common.GetAppDirPath(), remoteFile.Path);
            // Stays empty when no old file existed, and File.Exists is false for it, so cleanup
            // and rollback skip the backup.
            string backupName = string.Empty;
            try
            {
                //Downloader Code
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(remoteFile.Url);
                JsonProxy.ProxySetting(request);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream getStream = response.GetResponseStream())
                {
                    if (!Directory.Exists(Path.GetDirectoryName(tempName)))
                        Directory.CreateDirectory(Path.GetDirectoryName(tempName));
                    // FileMode.Create truncates a temp file left by an earlier attempt.
                    using (FileStream fStream = new FileStream(tempName, FileMode.Create))
                    {
                        byte[] data = new byte[1024];
                        long curSize = 0;
                        int size = getStream.Read(data, 0, data.Length);
                        while (size > 0)
                        {
                            curSize = size + curSize;
                            fStream.Write(data, 0, size);
                            size = getStream.Read(data, 0, data.Length);
                            System.Threading.Thread.Sleep(5);
                        }
                    }
                }
                //正式更新开始（非CMD更新）
                //Updater Code
                if (File.Exists(srcName))
                {
                    // The old file is renamed so the catch block can restore it. Attributes are
                    // reset so the backup can be deleted later even if it was read-only.
                    backupName = srcName + ".bak";
                    File.SetAttributes(srcName, FileAttributes.Normal);
                    File.Move(srcName, backupName);
                    File.Delete(srcName);
                }
                FileInfo fiRead = new FileInfo(tempName);
                using (FileStream fsRead = fiRead.OpenRead())
                {
                    // Needed when the file and its folder were missing entirely.
                    Directory.CreateDirectory(Path.GetDirectoryName(srcName));
                    using (FileStream fsWrite = File.Create(srcName))
                    {
                        long totalBytes = fiRead.Length;
                        int bytes = 0;
                        byte[] buffer = new byte[1024];
                        while (true)
                        {
                            bytes = fsRead.Read(buffer, 0, 1024);
                            if (bytes == 0)
                                break;
                            fsWrite.Write(buffer, 0, bytes);
                            fsWrite.Flush();
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                }
                System.Threading.Thread.Sleep(1000);
                //成功下载完成
                if (File.Exists(backupName))
                    File.Delete(backupName);
                if (File.Exists(tempName))
                    File.Delete(tempName);

                //保存配置文件
                config.SaveConfig(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autoup.xml"));
            }
            catch (Exception e)
            {
                // Rollback: drop the temp file and, if a backup exists, put it back over any
                // partial copy. An exception here leaves the method.
                if (File.Exists(tempName))
                    File.Delete(tempName);
                if (File.Exists(backupName))
                {
                    if (File.Exists(srcName))
                        File.Delete(srcName);
                    File.Move(backupName, srcName);
                }
                Logger.LogError(this,e.Message,e);
            }
        }

        /// <summary>
        /// 解析远程更新xml文件
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private Dictionary<string, RemoteFile> ParseRemoteXml(string xml)
        {

            // The argument is the list's URL, not XML text; XmlReader.Create fetches it. DTDs are
            // prohibited, so a document with a DOCTYPE throws.
            XmlDocument doc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            using (XmlReader reader = XmlReader.Create(xml, settings))
            {
                doc.Load(reader);
            }
            // The confirmation dialog later reads this same document to show the server's client
            // version.
            frmUpdateConfirm.ServerConfig = doc;
            Dictionary<string, RemoteFile> remoteFileList = new Dictionary<string, RemoteFile>();
            // The file list must be the root's second child node; a comment before it shifts the
            // index. A duplicate Path makes Add throw.
            foreach (XmlNode node in doc.DocumentElement.ChildNodes[1].ChildNodes)//RemoteConfigList Node
            {
                remoteFileList.Add(node.Attributes["Path"].Value, new RemoteFile(node));
            }
            return remoteFileList;
        }

    }
}
