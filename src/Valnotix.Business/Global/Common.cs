/*
 * Static helpers shared across the business layer. They compute an MD5 machine fingerprint and
 * stop the long-running adb shells kept on each entry of GlobalVars.m_device_list. They also fill
 * GlobalVars.m_Position from the server and GlobalVars.m_pc_ipaddress from the host's DNS entries.
 * The rest convert images to and from byte arrays, give Unix millisecond timestamps and build
 * directory paths from GlobalVars.m_sys_config, so that configuration must be loaded before the
 * path helpers are called.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace Valnotix.Business.Global
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 设备日志所在目录
        /// </summary>
        public static string SysDevicesLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs") + Path.DirectorySeparatorChar;

        /// <summary>
        /// 本机指纹：机器名、用户名与网卡地址的MD5
        /// </summary>
        public static string GetFingerMark()
        {
            // Concatenates the machine name, the user name and the hex physical address of every
            // network interface, in enumeration order. Adding, removing or reordering adapters
            // therefore changes the fingerprint.
            StringBuilder sb = new StringBuilder(Environment.MachineName + Environment.UserName);
            foreach (System.Net.NetworkInformation.NetworkInterface ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                sb.Append(ni.GetPhysicalAddress());
            return Md5(Encoding.UTF8.GetBytes(sb.ToString()));
        }

        public static string Md5(byte[] data)
        {
            // The result is 32 lowercase hex characters: BitConverter gives groups like AB-CD, the
            // dashes are removed and the text is lowered.
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
        }

        /// <summary>
        /// 结束本程序在各设备上启动的持续运行的adb进程（如录制时的 shell getevent）
        /// </summary>
        public static void KillMyAdbProcess()
        {
            // Iterates over a copy so the device list can change meanwhile; devices without a
            // shell are skipped.
            foreach (Entitys.DeviceInfo di in GlobalVars.m_device_list.ToArray())
            {
                if (di.DeviceShell != null)
                    di.DeviceShell.Stop();
            }
        }

        /// <summary>
        /// 获取服务器地理位置
        /// </summary>
        public static void GetLocation()
        {
            try
            {
                // Any failure, including a timeout after 3000 ms, is logged and leaves
                // GlobalVars.m_Position as it was.
                HttpWebRequest request = Valnotix.Business.JSONHelper.JsonProxy.CreateRequest("GET", "/api/location", 3000);
                GlobalVars.m_Position = Valnotix.Business.JSONHelper.JsonProxy.ReadJson(request).ToObject<Position>();
            }
            catch (Exception ex)
            {
                Log4.LogError(typeof(Common), ex);
            }
        }

        /// <summary>
        /// 获取PC本机IP
        /// </summary>
        public static void GetPCIPAddress()
        {
            try
            {
                foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(ip))
                    {
                        GlobalVars.m_pc_ipaddress = ip.ToString();
                        return;
                    }
                }
            }
            catch
            {
            }
            GlobalVars.m_pc_ipaddress = IPAddress.Loopback.ToString();
        }

        /// <summary>
        /// 当前时间戳（毫秒）
        /// </summary>
        public static long GetTimeStamp()
        {
            // Milliseconds since the Unix epoch in UTC. Example: a moment one second past the
            // epoch is 10,000,000 ticks, and dividing by 10,000 ticks per millisecond gives 1000.
            return (DateTime.UtcNow.Ticks - new DateTime(1970, 1, 1).Ticks) / TimeSpan.TicksPerMillisecond;
        }

        public static Image BytesToImage(byte[] data)
        {
            if (data == null || data.Length == 0)
                return null;
            try
            {
                // Returns null for null, empty or undecodable data. The decoded image is copied
                // into a new Bitmap so both the stream and the decoded image can be disposed here,
                // since GDI+ needs the source stream kept open for an image loaded from it.
                using (MemoryStream ms = new MemoryStream(data))
                using (Image image = Image.FromStream(ms))
                    return new Bitmap(image);
            }
            catch
            {
                return null;
            }
        }

        public static byte[] ImageToBytes(Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Drawing into a new Bitmap lets any Image be saved in the requested format; the
                // copy is disposed before the bytes are read.
                using (Bitmap bmp = new Bitmap(image))
                    bmp.Save(ms, format);
                return ms.ToArray();
            }
        }

        public static string GetAppDirPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static string GetConfigDirPath()
        {
            // Creates the Config directory on demand on every call, whereas the Users path is
            // returned without being created.
            string dir = Path.Combine(GlobalVars.m_sys_config.FileAppPath, "Config");
            CreateDir(dir);
            return dir;
        }

        public static string GetUsersDirPath()
        {
            return Path.Combine(GlobalVars.m_sys_config.FileAppPath, "Users");
        }

        public static string GetLocalScriptsDirPath()
        {
            return GlobalVars.m_sys_config.FileScriptPath;
        }

        public static string GetRunResultDirPath()
        {
            return GlobalVars.m_sys_config.FileRunPath;
        }

        public static void CreateDir(string path)
        {
            if (!string.IsNullOrEmpty(path) && !Directory.Exists(path))
                Directory.CreateDirectory(path);
        }
    }
}
