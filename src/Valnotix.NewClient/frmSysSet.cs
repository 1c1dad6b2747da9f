/*
 * A settings dialog with three panes, for closing behaviour, the application file folder and the
 * HTTP proxy, switched by the list on the left. On load it first picks a proxy choice from the
 * system default proxy. ReadConfig then fills the controls from GlobalVars.m_sys_config and may
 * replace that choice, and the pane for the selected list entry is shown. OK runs SaveConfig,
 * which checks the proxy fields and writes every section into data.config in the config directory.
 * Only after that write succeeds does it copy the same values back into GlobalVars.m_sys_config.
 * Network fields can be edited only when the form was built with setnet true.
 */
using System;
using System.Windows.Forms;
using Valnotix.Business.FileHelper;
using Valnotix.Business;
using Valnotix.Business.Global;
using Valnotix.NewClient.Util;
using System.IO;
using System.Net;
using System.Xml;

namespace Valnotix.NewClient
{
    public partial class frmSysSet : Controls.BaseForm
    {
        /// <summary>
        /// 子控件Panel的横坐标
        /// </summary>
        private const Int32 PANEL_LEFT = 182;
        /// <summary>
        /// 子控件Panel的纵坐标
        /// </summary>
        private const Int32 PANEL_TOP = 13;

        /// <summary>
        /// 默认构造
        /// </summary>
        /// <param name="setnet">是否可修改网络配置</param>
        /// <param name="index">初始索引</param>
        public frmSysSet(bool setnet = false, int index = -1)
        {
            IsSetNet = setnet;
            InitializeComponent();
            try
            {
                // Setting SelectedIndex here raises lbOptions_SelectedIndexChanged, which places
                // the matching pane through ShowPanel; -1 maps to the first entry. An index
                // outside 0..2 makes the list throw and the catch leaves nothing selected. In that
                // case neither this handler nor the switch in frmSysSet_Load moves a pane, so the
                // panes keep their InitializeComponent positions.
                if (index == -1)
                    lbOptions.SelectedIndex = 0;
                else
                    lbOptions.SelectedIndex = index;
            }
            catch
            { }
        }

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSysSet_Load(object sender, EventArgs e)
        {
            try
            {
                // The system default proxy only seeds the choice: a non-null address selects the
                // second entry (index 1). ReadConfig runs next and replaces this whenever the
                // stored NetUseProxy is 0 or more.
                WebProxy wx = WebProxy.GetDefaultProxy();
                if (wx.Address != null)
                    cbNetProxy.SelectedIndex = 1;
                else
                    cbNetProxy.SelectedIndex = 0;
            }
            catch { }
            this.ReadConfig();
            // Repeats the pane placement the constructor already made, with the same index-to-pane
            // mapping as lbOptions_SelectedIndexChanged; with no selection (-1) nothing moves.
            switch (lbOptions.SelectedIndex)
            {
                case 0:
                    ShowPanel(pnlCommon);
                    break;
                case 1:
                    ShowPanel(pnlFile);
                    break;
                case 2:
                    ShowPanel(pnlNet);
                    break;
            }
            // Enabled gates all network editing on the constructor flag, separately from the
            // ReadOnly state that cbNetProxy_SelectedIndexChanged derives from the proxy choice.
            cbNetProxy.Enabled = IsSetNet;
            tbNetAddr.Enabled = IsSetNet;
            tbNetDomain.Enabled = IsSetNet;
            tbNetPort.Enabled = IsSetNet;
            tbNetUName.Enabled = IsSetNet;
            tbNetPwd.Enabled = IsSetNet;
        }

        /// <summary>
        /// 是否可以修改网络配置
        /// </summary>
        bool IsSetNet { get; set; }

        #region 事件

        /// <summary>
        /// 选项条目选择改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbOptions.SelectedIndex > -1)
            {
                // Matches on the item text rather than the index, so these strings must stay
                // identical to the list items set in InitializeComponent; an unknown text leaves
                // every pane where it is.
                String t = (String)lbOptions.Items[lbOptions.SelectedIndex]; //条目文本
                switch (t)
                {
                    case "常规设置":
                        ShowPanel(pnlCommon);
                        break;
                    case "文件设置":
                        ShowPanel(pnlFile);
                        break;
                    case "网络设置":
                        ShowPanel(pnlNet);
                        break;
                }
            }
        }

        /// <summary>
        /// 选择文件应用保存目录事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileAppPath_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog m = new FolderBrowserDialog();
                String sCurPath = tbFileAppPath.Text.Trim();
                // The current folder goes through Common.CreateDir before it becomes the dialog's
                // SelectedPath.
                Common.CreateDir(sCurPath);
                m.RootFolder = Environment.SpecialFolder.Desktop;
                m.SelectedPath = sCurPath;
                m.Description = "";
                m.ShowNewFolderButton = true;
                System.Windows.Forms.DialogResult r = m.ShowDialog(); //打开目录浏览窗口
                if (r == System.Windows.Forms.DialogResult.OK)
                {
                    // Ensures the box always ends with one separator, e.g. D:\Apps becomes
                    // D:\Apps\, while a drive root such as D:\ is kept as it is.
                    String sPath = m.SelectedPath; //获取选择的目录
                    //末尾是否存在\\
                    if (sPath.Substring(sPath.Length - 1, 1) != Path.DirectorySeparatorChar.ToString())
                        sPath += Path.DirectorySeparatorChar;
                    tbFileAppPath.Text = sPath;
                }
                // Dispose is reached only when nothing throws; any failure is swallowed and the
                // text box keeps its previous value.
                m.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// 是否启用代理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbNetProxy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the HTTP proxy entry; any other index, including -1, makes the five proxy
            // boxes read-only but keeps their text, which SaveConfig still writes.
            bool b = cbNetProxy.SelectedIndex == 1;
            tbNetAddr.ReadOnly = !b;
            tbNetPort.ReadOnly = !b;
            tbNetUName.ReadOnly = !b;
            tbNetPwd.ReadOnly = !b;
            tbNetDomain.ReadOnly = !b;
        }

        /// <summary>
        /// 代理端口键值检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbNetPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // At caret position 0 only 1–9 pass, so a leading zero and backspace are rejected
            // there; e.g. typing 0 into the empty box is dropped while 8080 is accepted. Elsewhere
            // digits and backspace (char 8) pass. Pasted text does not go through KeyPress, which
            // is why SaveConfig parses the port again.
            if (tbNetPort.SelectionStart == 0)
            {
                if (e.KeyChar.CompareTo('0') != 0 && (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0))
                { }
                else
                    e.Handled = true;
            }
            else
            {
                if (e.KeyChar.CompareTo('0') >= 0 && e.KeyChar.CompareTo('9') <= 0)
                { }
                else if (e.KeyChar != 8)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // False means a check failed or saving threw, and the dialog stays open. Setting
            // DialogResult closes a modal form and returns OK to the caller.
            if (!SaveConfig())
                return;
            Functions.MsgBox("需注意，下次启动客户端后，将对网络生效！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult makes a modal ShowDialog return Cancel; nothing
            // is written and GlobalVars.m_sys_config is untouched.
            this.Close();
        }

        #endregion

        #region 方法

        /// <summary>
        /// 显示选择面板
        /// </summary>
        /// <param name="pnl"></param>
        private void ShowPanel(Panel pnl)
        {
            Panel p = null;
            // Only direct children of the form are scanned, so the divider and radio panels nested
            // inside the panes never move. Panes are matched by Name, not by reference.
            foreach (Object o in this.Controls)
            {
                if (o is Panel)
                {
                    p = (Panel)o;
                    if (p.Name.Equals(pnl.Name))
                    {
                        p.Left = PANEL_LEFT;
                        p.Top = 43;
                    }
                    else if (!p.Name.Equals("pnlFile")) //文件设置界面为临时保留界面，不占位置
                    {
                        // pnlFile is never moved away, so once shown it stays at the shared spot.
                        // pnlCommon and pnlNet were brought in front of it in the child order in
                        // InitializeComponent, so they cover it when placed there.
                        p.Left = -1000; //移出可视区域，Left=0和Top=0时仍会显示
                        p.Top = -1000;
                    }
                }
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        /// <returns>是否成功</returns>
        private bool SaveConfig()
        {
            // b stays false on every early return, so the caller sees failure both for the warning
            // messages and for caught exceptions.
            bool b = false;
            try
            {
                //若勾选使用代理网络，则地址和端口不能为空
                try
                {
                    // Address and port are required only with the HTTP proxy chosen; with no
                    // proxy, empty boxes are accepted.
                    if (cbNetProxy.SelectedIndex == 1)
                    {
                        if (String.IsNullOrEmpty(tbNetAddr.Text.Trim()))
                        {
                            Functions.MsgBox("地址不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return b;
                        }
                        if (String.IsNullOrEmpty(tbNetPort.Text.Trim()))
                        {
                            Functions.MsgBox("端口不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return b;
                        }
                    }
                }
                catch
                { }
                int port = 0;
                // The port is parsed once here and reused for NetPort. An empty box passes and
                // becomes 0 in memory, while the XML keeps the raw text.
                if (!String.IsNullOrEmpty(tbNetPort.Text.Trim()) && !Int32.TryParse(tbNetPort.Text.Trim(), out port))
                {
                    Functions.MsgBox("端口必须是数字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return b;
                }

                //定义配置文件
                String sXmlPath = Path.Combine(Common.GetConfigDirPath(), "data.config");
                XmlDocument doc = new XmlDocument();
                //determines whether to create the new configs file
                XmlNode rootNode = null;
                // An existing file is loaded and its root looked up; otherwise a new document with
                // a UTF-8 declaration and a valnotix root is built. Each section below is reused
                // by name or created under rootNode, so values are updated in place.
                if (File.Exists(sXmlPath))
                {
                    //load file
                    doc.Load(sXmlPath);
                    //Find the root node
                    rootNode = XmlHelper.GetNodeByName(doc, "valnotix");
                }
                else
                {
                    XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                    doc.AppendChild(xmldecl);
                    rootNode = doc.CreateElement("valnotix");
                    doc.AppendChild(rootNode);
                }

                //定义常规配置
                XmlNode pNode = XmlHelper.GetNodeByName(doc, "ParaCommon");
                if (pNode == null)
                    pNode = XmlHelper.CreateNewNode(doc, rootNode, "ParaCommon", null);
                // CommonShow in the file mirrors rbCommonHide, the same flag that is kept in
                // memory as CommonHide.
                if (rbCommonHide.Checked)
                    XmlHelper.SetNodeValue(doc, pNode, "CommonShow", 1);
                else
                    XmlHelper.SetNodeValue(doc, pNode, "CommonShow", 0);
                if (rbCommonExit.Checked)
                    XmlHelper.SetNodeValue(doc, pNode, "CommonExit", 1);
                else
                    XmlHelper.SetNodeValue(doc, pNode, "CommonExit", 0);
                //退出通知
                if (cbCommonNotify.Checked)
                    XmlHelper.SetNodeValue(doc, pNode, "CommonNotify", 1);
                else
                    XmlHelper.SetNodeValue(doc, pNode, "CommonNotify", 0);

                //定义文件配置
                pNode = XmlHelper.GetNodeByName(doc, "ParaFile");
                if (pNode == null)
                    pNode = XmlHelper.CreateNewNode(doc, rootNode, "ParaFile", null);
                // AppPath always ends with exactly one separator: D:\Apps\ and D:\Apps both give
                // D:\Apps\. ScriptPath and RunPath come from the same folder, e.g.
                // D:\Apps\UnitData\UnitScripts and D:\Apps\RunScript.
                XmlHelper.SetNodeValue(doc, pNode, "AppPath", tbFileAppPath.Text.Trim().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
                XmlHelper.SetNodeValue(doc, pNode, "ScriptPath", Path.Combine(tbFileAppPath.Text.Trim(), "UnitData", "UnitScripts"));
                XmlHelper.SetNodeValue(doc, pNode, "RunPath", Path.Combine(tbFileAppPath.Text.Trim(), "RunScript"));

                //定义网络配置
                pNode = XmlHelper.GetNodeByName(doc, "ParaNet");
                if (pNode == null)
                    pNode = XmlHelper.CreateNewNode(doc, rootNode, "ParaNet", null);
                if (cbNetProxy.SelectedIndex == 1)
                    XmlHelper.SetNodeValue(doc, pNode, "NetProxyUse", 1);
                else
                    XmlHelper.SetNodeValue(doc, pNode, "NetProxyUse", 0);
                XmlHelper.SetNodeValue(doc, pNode, "NetProxyAddr", tbNetAddr.Text.Trim());
                XmlHelper.SetNodeValue(doc, pNode, "NetProxyPort", tbNetPort.Text.Trim());
                XmlHelper.SetNodeValue(doc, pNode, "NetProxyUserName", tbNetUName.Text.Trim());
                // Only the file copy of the password goes through Encrypt.DesEncrypt with
                // LOGIN_KEY; GlobalVars.m_sys_config.NetPassword below receives the text as typed.
                XmlHelper.SetNodeValue(doc, pNode, "NetProxyPassword", Encrypt.DesEncrypt(Encrypt.LOGIN_KEY, tbNetPwd.Text.Trim()));
                XmlHelper.SetNodeValue(doc, pNode, "NetProxyDomain", tbNetDomain.Text.Trim());

                //保存配置文件
                doc.Save(sXmlPath);

                //设置常规配置
                if (rbCommonHide.Checked)
                    GlobalVars.m_sys_config.CommonHide = 1;
                else
                    GlobalVars.m_sys_config.CommonHide = 0;
                // Reaching these assignments means doc.Save succeeded; if saving throws, all
                // global updates are skipped and the in-memory config keeps its previous values.
                if (rbCommonExit.Checked)
                    GlobalVars.m_sys_config.CommonExit = 1;
                else
                    GlobalVars.m_sys_config.CommonExit = 0;
                if (cbCommonNotify.Checked)
                    GlobalVars.m_sys_config.CommonExitNotify = 1;
                else
                    GlobalVars.m_sys_config.CommonExitNotify = 0;
                //设置文件配置
                GlobalVars.m_sys_config.FileAppPath = tbFileAppPath.Text.Trim().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                GlobalVars.m_sys_config.FileScriptPath = Path.Combine(tbFileAppPath.Text.Trim(), "UnitData", "UnitScripts");
                GlobalVars.m_sys_config.FileRunPath = Path.Combine(tbFileAppPath.Text.Trim(), "RunScript");
                //设置网络配置
                GlobalVars.m_sys_config.NetUseProxy = cbNetProxy.SelectedIndex;
                GlobalVars.m_sys_config.NetAddress = tbNetAddr.Text.Trim();
                // NetPort takes the parsed value, or 0 for an empty box; ReadConfig treats 0 as no
                // port and leaves the box empty.
                if (!String.IsNullOrEmpty(tbNetPort.Text.Trim()))
                    GlobalVars.m_sys_config.NetPort = port;
                else
                    GlobalVars.m_sys_config.NetPort = 0;
                GlobalVars.m_sys_config.NetUserName = tbNetUName.Text.Trim();
                GlobalVars.m_sys_config.NetPassword = tbNetPwd.Text.Trim();
                GlobalVars.m_sys_config.NetDomain = tbNetDomain.Text.Trim();
                b = true;
            }
            catch (Exception ex)
            {
                // Any exception from loading, editing or saving the XML ends here. The user sees
                // one general message, the details go to the log, and b stays false.
                Functions.MsgBox("保存配置文件发生错误！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Log4.LogError(this, ex);
            }
            return b;
        }

        /// <summary>
        /// 读取配置文件
        /// </summary>
        private void ReadConfig()
        {
            // Each section has its own try, so a failure in one still lets the other sections fill
            // their controls.
            try
            {
                //读取常规配置
                rbCommonHide.Checked = (GlobalVars.m_sys_config.CommonHide == 1);
                // Both radio buttons sit in panel2, so checking one unchecks the other; if both
                // flags are 0, both end up unchecked and SaveConfig then writes 0 for each.
                rbCommonExit.Checked = (GlobalVars.m_sys_config.CommonExit == 1);
                cbCommonNotify.Checked = (GlobalVars.m_sys_config.CommonExitNotify == 1);
            }
            catch (Exception)
            { }

            try
            {
                //文件配置
                String fPath = GlobalVars.m_sys_config.FileAppPath;
                // The trailing separator is removed for display and SaveConfig adds it back, so
                // D:\Apps\ shows as D:\Apps.
                fPath = fPath.TrimEnd(Path.DirectorySeparatorChar); //去掉末尾字符
                tbFileAppPath.Text = fPath;
            }
            catch (Exception)
            { }
            try
            {
                //网络配置
                tbNetAddr.Text = GlobalVars.m_sys_config.NetAddress;
                // A port of 0 is shown as an empty box, matching how SaveConfig stores an empty
                // box.
                if (GlobalVars.m_sys_config.NetPort != 0)
                    tbNetPort.Text = GlobalVars.m_sys_config.NetPort.ToString();
                tbNetUName.Text = GlobalVars.m_sys_config.NetUserName;
                tbNetPwd.Text = GlobalVars.m_sys_config.NetPassword;
                tbNetDomain.Text = GlobalVars.m_sys_config.NetDomain;
                // A stored value of -1 or below keeps the choice frmSysSet_Load made from the
                // system proxy. Otherwise setting SelectedIndex raises
                // cbNetProxy_SelectedIndexChanged and updates ReadOnly. Only this section logs its
                // exceptions.
                if (GlobalVars.m_sys_config.NetUseProxy > -1)
                    cbNetProxy.SelectedIndex = GlobalVars.m_sys_config.NetUseProxy;
            }
            catch (Exception ex)
            {
                Log4.LogError(this, ex);
            }
        }

        #endregion
    }
}
