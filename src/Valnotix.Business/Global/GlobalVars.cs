/*
 * Holds process-wide state for the business layer and the system settings it loads. GlobalVars has
 * static fields that other classes read and write directly: DevicesManager keeps the device list
 * here, and JsonProxy stores the login result and the model list. SysConfig starts from defaults
 * based on the program folder and the app settings. ReadConfig overlays values from data.config in
 * the config directory, and SaveFirstUseCloud writes back just one setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Xml;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.JSONHelper.Entitys;

namespace Valnotix.Business.Global
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalVars
    {
        public const string CONST_VALNOTIX_MESSAGE = "Valnotix";

        public static string m_product_name = string.Empty;
        public static bool m_cloud_model;
        public static bool m_cloud_form_show;
        public static SysConfig m_sys_config = new SysConfig();
        public static string m_pc_fingerMark = string.Empty;
        public static string m_pc_ipaddress = string.Empty;
        public static string m_web_authtoken = string.Empty;
        /// <summary>
        /// The list object itself is the lock DevicesManager takes when it changes the list.
        /// </summary>
        public static List<DeviceInfo> m_device_list = new List<DeviceInfo>();
        /// <summary>
        /// Set together with m_user_email, m_web_authtoken and m_has_permission when a login
        /// succeeds.
        /// </summary>
        public static bool m_login_ok;
        public static string m_user_email = string.Empty;
        public static IntPtr m_main_hwd = IntPtr.Zero;
        public static bool m_has_permission;
        public static bool m_cancel_add_adpt;
        /// <summary>
        /// Replaced by JsonProxy.GetSpecimensReq when the server replies successfully.
        /// </summary>
        public static List<DeviceModelInfo> m_model_list = new List<DeviceModelInfo>();
        public static Position m_Position = new Position();
    }

    /// <summary>
    /// 服务器返回的地理位置
    /// </summary>
    public class Position
    {
        public string CountryCode = string.Empty;
        public string CountryName = string.Empty;
        public string Region = string.Empty;
        public string RegionName = string.Empty;
        public string City = string.Empty;
        public string Longitude = string.Empty;
        public string Latitude = string.Empty;
    }

    /// <summary>
    /// 系统设置，保存在配置目录的data.config中（frmSysSet写入）
    /// </summary>
    public class SysConfig
    {
        public int IsFirstUseCloud = 1;
        public int CommonHide;
        public int CommonExit;
        public int CommonExitNotify;
        public string FileAppPath;
        public string FileScriptPath;
        public string FileRunPath;
        /// <summary>
        /// 1 uses the proxy below and 0 turns any proxy off. Other values, including this default
        /// of -1, leave the request's default proxy in place, as JsonProxy.ProxySetting shows.
        /// </summary>
        public int NetUseProxy = -1;
        public string NetAddress = string.Empty;
        public int NetPort;
        public string NetUserName = string.Empty;
        public string NetPassword = string.Empty;
        public string NetDomain = string.Empty;
        /// <summary>
        /// 云平台地址（程序配置文件的ServerUrl）
        /// </summary>
        public string ServerUrl = ConfigurationManager.AppSettings["ServerUrl"] ?? "http://www.cloudtest.example";
        /// <summary>
        /// 邮件服务器 host:port
        /// </summary>
        public string SmtpServer = ConfigurationManager.AppSettings["SmtpServer"] ?? "smtp.cloudtest.example:25";

        public SysConfig()
        {
            // The defaults point under the program folder, and ReadConfig can replace all three.
            FileAppPath = AppDomain.CurrentDomain.BaseDirectory;
            FileScriptPath = Path.Combine(FileAppPath, "UnitData", "UnitScripts");
            FileRunPath = Path.Combine(FileAppPath, "RunScript");
        }

        /// <summary>
        /// 读取data.config
        /// </summary>
        public void ReadConfig()
        {
            string path = Path.Combine(Common.GetConfigDirPath(), "data.config");
            if (!File.Exists(path))
                return;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(path);
                // Tag names differ from field names here: CommonHide comes from CommonShow and
                // CommonExitNotify from CommonNotify. Each tag is found anywhere in the file, and
                // a missing or non-numeric tag keeps the current value.
                CommonHide = ReadInt(doc, "CommonShow", CommonHide);
                CommonExit = ReadInt(doc, "CommonExit", CommonExit);
                CommonExitNotify = ReadInt(doc, "CommonNotify", CommonExitNotify);
                IsFirstUseCloud = ReadInt(doc, "FirstUseCloud", IsFirstUseCloud);
                string appPath = XmlHelper.GetNodeValue(doc, "AppPath");
                // The script and run paths are taken only when AppPath is non-empty, and then they
                // are taken even if they are empty themselves.
                if (!string.IsNullOrEmpty(appPath))
                {
                    FileAppPath = appPath;
                    FileScriptPath = XmlHelper.GetNodeValue(doc, "ScriptPath");
                    FileRunPath = XmlHelper.GetNodeValue(doc, "RunPath");
                }
                NetUseProxy = ReadInt(doc, "NetProxyUse", NetUseProxy);
                NetAddress = XmlHelper.GetNodeValue(doc, "NetProxyAddr");
                // Unlike the other numbers, a missing or invalid port resets to 0 instead of
                // keeping the current value.
                NetPort = ReadInt(doc, "NetProxyPort", 0);
                NetUserName = XmlHelper.GetNodeValue(doc, "NetProxyUserName");
                // The stored password is decrypted with the login key.
                NetPassword = Encrypt.DesDecrypt(Encrypt.LOGIN_KEY, XmlHelper.GetNodeValue(doc, "NetProxyPassword"));
                NetDomain = XmlHelper.GetNodeValue(doc, "NetProxyDomain");
            }
            catch (Exception ex)
            {
                // An error stops the read partway, and the fields already set keep their new
                // values.
                Log4.LogError(this, ex);
            }
        }

        /// <summary>
        /// 把IsFirstUseCloud写入data.config（ParaCommon/FirstUseCloud），其它设置不变
        /// </summary>
        public void SaveFirstUseCloud()
        {
            string path = Path.Combine(Common.GetConfigDirPath(), "data.config");
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // A missing file starts a new document with a valnotix root.
                if (File.Exists(path))
                    doc.Load(path);
                else
                {
                    doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                    doc.AppendChild(doc.CreateElement("valnotix"));
                }
                // ParaCommon is looked up anywhere in the file, but when it is absent it is
                // created under the root.
                XmlNode pNode = XmlHelper.GetNodeByName(doc, "ParaCommon");
                if (pNode == null)
                    pNode = XmlHelper.CreateNewNode(doc, doc.DocumentElement, "ParaCommon", null);
                XmlHelper.SetNodeValue(doc, pNode, "FirstUseCloud", IsFirstUseCloud);
                doc.Save(path);
            }
            catch (Exception ex)
            {
                Log4.LogError(this, ex);
            }
        }

        private static int ReadInt(XmlDocument doc, string name, int defaultValue)
        {
            int value;
            return int.TryParse(XmlHelper.GetNodeValue(doc, name), out value) ? value : defaultValue;
        }
    }
}
