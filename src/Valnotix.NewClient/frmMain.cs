/*
 * Runs the main window: it waits for a phone to connect, then switches among the record, run and
 * cloud-test pages. Other code posts window messages to this form's handle, which frmMain_Load
 * stores globally. WndProc forwards each message's payload to the matching page. Device changes
 * flow through OnDevicesChanged to SetDevice and then ShowPage, which shows the loading page while
 * no device is set. A page that reports itself busy locks the other menu buttons and delays device
 * changes until it is free. An update check runs on a background thread and marshals its dialog
 * back to the UI thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.Client.CheckUpdate;
using Valnotix.NewClient.Controls;
using Valnotix.NewClient.Events;
using Valnotix.NewClient.Properties;
using Valnotix.NewClient.Util;

namespace Valnotix.NewClient
{
    /// <summary>
    /// 主窗口：等待设备连接，在录制、回放、云测试页之间切换
    /// </summary>
    public class frmMain : BaseForm
    {
        /// <summary>
        /// Window message id handled in WndProc to show the logged-in user's email.
        /// </summary>
        private const int MSG_LOGIN_SUCCESS = 0x506;

        private ValnotixPanel pnlHeader;
        private ValnotixPanel pnlBody;
        private ValnotixPanel pnlFooter;
        private ValnotixButtonMenu btnMenuRecord;
        private ValnotixButtonMenu btnMenuRun;
        private ValnotixButtonMenu btnMenuCloud;
        private ValnotixLabel lblLogin;
        private ValnotixLabel lblSysSet;
        private ValnotixLabel lblScripts;
        private ValnotixLabel lblVersion;
        private ValnotixLabel lblDevice;
        private ValnotixLoading valnotixLoading;
        private ValnotixRecord valnotixRecord;
        private ValnotixRun valnotixRun;
        private ValnotixCloud valnotixCloud;
        private NotifyIcon notifyIcon;

        /// <summary>
        /// Null means no device is in use, and ShowPage then shows the loading page whatever page
        /// is requested.
        /// </summary>
        private DeviceInfo deviceInfo;
        /// <summary>
        /// The page the user last chose; it becomes visible once a device is set.
        /// </summary>
        private Control currentPage;
        /// <summary>
        /// The page that last reported a non-Free state, or null when no page is busy; while it is
        /// set, device list changes are ignored.
        /// </summary>
        private Control busyPage;
        /// <summary>
        /// Makes the cloud page's first-use check run at most once per form lifetime.
        /// </summary>
        private bool cloudShown;

        public frmMain()
        {
            InitializeComponent();
            Title = Text = GlobalVars.m_product_name;
            valnotixRecord.OnNotifyStateChange += Page_NotifyStateChange;
            valnotixRun.OnNotifyStateChange += Page_NotifyStateChange;
            valnotixCloud.OnNotifyStateChange += Page_NotifyStateChange;
            valnotixRecord.OnDeviceStateChange += Page_DeviceStateChange;
            valnotixRun.OnDeviceStateChange += Page_DeviceStateChange;
            valnotixCloud.OnDeviceStateChange += Page_DeviceStateChange;
            // The record page is shown by default once the first device is set.
            currentPage = valnotixRecord;
        }

        private void InitializeComponent()
        {
            pnlHeader = new ValnotixPanel();
            pnlBody = new ValnotixPanel();
            pnlFooter = new ValnotixPanel();
            btnMenuRecord = new ValnotixButtonMenu();
            btnMenuRun = new ValnotixButtonMenu();
            btnMenuCloud = new ValnotixButtonMenu();
            lblLogin = new ValnotixLabel();
            lblSysSet = new ValnotixLabel();
            lblScripts = new ValnotixLabel();
            lblVersion = new ValnotixLabel();
            lblDevice = new ValnotixLabel();
            valnotixLoading = new ValnotixLoading();
            valnotixRecord = new ValnotixRecord();
            valnotixRun = new ValnotixRun();
            valnotixCloud = new ValnotixCloud();
            notifyIcon = new NotifyIcon();
            SuspendLayout();
            // 菜单
            ValnotixButtonMenu[] menus = { btnMenuRecord, btnMenuRun, btnMenuCloud };
            string[] texts = { "录制脚本", "执行脚本", "云测试" };
            for (int i = 0; i < menus.Length; i++)
            {
                menus[i].BackImage = Resources.btn_menu;
                menus[i].ForeColor = Color.White;
                menus[i].Text = texts[i];
                menus[i].Location = new Point(20 + i * 110, 28);
                menus[i].Size = new Size(100, 36);
                menus[i].Click += Menu_Click;
            }
            ValnotixLabel[] links = { lblLogin, lblSysSet, lblScripts };
            string[] linkTexts = { "登录", "设置", "脚本浏览" };
            for (int i = 0; i < links.Length; i++)
            {
                links[i].AutoSize = true;
                links[i].BackColor = Color.Transparent;
                links[i].ForeColor = Color.White;
                links[i].Cursor = Cursors.Hand;
                links[i].Text = linkTexts[i];
                links[i].Dock = DockStyle.Right;
                links[i].Padding = new Padding(12, 40, 12, 0);
            }
            lblLogin.Click += lblLogin_Click;
            lblSysSet.Click += lblSysSet_Click;
            lblScripts.Click += lblScripts_Click;
            pnlHeader.BackgroundImage = Resources.iValnotix_header_bg;
            pnlHeader.BackgroundImageLayout = ImageLayout.Stretch;
            pnlHeader.BackColor = Color.FromArgb(36, 103, 142);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Height = 70;
            pnlHeader.Controls.AddRange(new Control[] { btnMenuRecord, btnMenuRun, btnMenuCloud, lblScripts, lblSysSet, lblLogin });
            // 状态栏
            lblVersion.Dock = DockStyle.Left;
            lblVersion.AutoSize = true;
            lblDevice.Dock = DockStyle.Right;
            lblDevice.AutoSize = true;
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Height = 24;
            pnlFooter.Padding = new Padding(6, 4, 6, 0);
            pnlFooter.Controls.AddRange(new Control[] { lblVersion, lblDevice });
            // 页面
            pnlBody.Dock = DockStyle.Fill;
            foreach (Control page in new Control[] { valnotixLoading, valnotixRecord, valnotixRun, valnotixCloud })
            {
                page.Dock = DockStyle.Fill;
                page.Visible = page == valnotixLoading;
                pnlBody.Controls.Add(page);
            }
            // 托盘
            notifyIcon.Icon = Resources.logo;
            notifyIcon.Visible = true;
            notifyIcon.DoubleClick += notifyIcon_DoubleClick;
            notifyIcon.ContextMenu = new ContextMenu(new MenuItem[] { new MenuItem("显示主窗口", notifyIcon_DoubleClick), new MenuItem("退出", menuExit_Click) });
            // frmMain
            Controls.Add(pnlBody);
            Controls.Add(pnlFooter);
            Controls.Add(pnlHeader);
            ClientSize = new Size(904, 640);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Icon = Resources.logo;
            Name = "frmMain";
            Padding = new Padding(2, 30, 2, 2);
            StartPosition = FormStartPosition.CenterScreen;
            TitleColor = Color.Black;
            Load += frmMain_Load;
            FormClosing += frmMain_FormClosing;
            FormClosed += frmMain_FormClosed;
            ResumeLayout(false);
        }

        /// <summary>
        /// The window handle is stored globally so that messages for this form reach WndProc.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            GlobalVars.m_main_hwd = Handle;
            valnotixLoading.SetLabelDeviceWaitText("请用USB数据线连接手机");
            DevicesManager.Instance.Start();
            frmLogin.autoLogin();
            // The update check runs off the UI thread, and as a background thread it does not keep
            // the process alive after the window closes.
            Thread update = new Thread(CheckUpdate);
            update.IsBackground = true;
            update.Start();
        }

        private void CheckUpdate()
        {
            try
            {
                // The dialog is created through BeginInvoke because forms must run on the UI
                // thread. An OK result means the updater started, so the client exits to let it
                // work.
                if (new AutoUpdater().Update())
                    BeginInvoke(new MethodInvoker(delegate
                    {
                        using (frmUpdateConfirm frm = new frmUpdateConfirm())
                            if (frm.ShowDialog(this) == DialogResult.OK)
                                Application.Exit();
                    }));
            }
            catch (Exception ex)
            {
                // Update failures are only logged; the user sees nothing.
                Valnotix.Business.Log4.LogError(this, ex);
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 1247:
                    string version = Messages.GetStruct4MsgParam(m.WParam).StrParam1;
                    // An empty version string leaves the footer label unchanged.
                    if (!string.IsNullOrEmpty(version))
                        lblVersion.Text = "版本 " + version;
                    break;
                case 1252:
                    string script = Messages.GetStruct4MsgParam(m.WParam).StrParam1;
                    // A script request is ignored while no device is set; otherwise the run page
                    // is shown and the run is queued until after this message has been handled.
                    if (deviceInfo != null)
                    {
                        ShowPage(valnotixRun);
                        BeginInvoke(new MethodInvoker(delegate { valnotixRun.CallRunScript(script); }));
                    }
                    break;
                case MSG_LOGIN_SUCCESS:
                    lblLogin.Text = GlobalVars.m_user_email;
                    break;
                case Const.MSG_DEVICE_CHANGED:
                    OnDevicesChanged();
                    break;
                case Const.MSG_DEVICE_SELECTED:
                    string serial = Messages.GetStruct4MsgParam(m.WParam).StrParam1;
                    // If the serial is no longer in the device list, Find yields null and
                    // SetDevice returns the form to the loading page.
                    SetDevice(DevicesManager.Instance.GetDevicesList().Find(d => d.SummaryDevice.SerialNumber == serial));
                    break;
                case Const.MSG_RECORD_LOG:
                    Messages.MessageData log = Messages.GetStruct4MsgParam(m.WParam);
                    valnotixRecord.AppendMeaasgeToListBox(log.StrParam1, log.Type);
                    break;
                case Const.MSG_RECORD_TIMEOUT:
                    valnotixRecord.ShowRecordTimeOut(Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                    break;
                case Const.MSG_RECORD_ERROR:
                    valnotixRecord.ShowRecordCmdError(Messages.GetStruct4MsgParam(m.WParam).IntParam1);
                    break;
                case Const.MSG_RECORD_SHOT_ENABLE:
                    valnotixRecord.SetShotImageButtonEnable(Messages.GetStruct4MsgParam(m.WParam).IntParam1 == 1);
                    break;
                case Const.MSG_RECORD_AUTO_IMAGE:
                    valnotixRecord.ShowRecordAutoImage(Messages.GetStruct4MsgParam(m.WParam).IntParam1);
                    break;
                case Const.MSG_RECORD_END:
                    valnotixRecord.ShowCloudRunTimeout();
                    valnotixRecord.InitRecordState();
                    break;
                case Const.MSG_RUN_SCRIPT_NAME:
                    valnotixRun.SetRunScriptName(Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                    break;
                case Const.MSG_RUN_TIMES:
                    valnotixRun.SetRunScriptTimes(Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                    break;
                case Const.MSG_RUN_TIMEOUT:
                    valnotixRun.SetRunTimeout(Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                    break;
                case Const.MSG_RUN_LOG:
                    valnotixRun.AppendLogs(Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                    break;
                case Const.MSG_RUN_MYLOG:
                    valnotixRun.AppendMyLogs(Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                    break;
                case Const.MSG_RUN_CLEAR_IMAGES:
                    valnotixRun.ClearImages();
                    break;
                case Const.MSG_RUN_END:
                    valnotixRun.InitRunState();
                    break;
                case Const.MSG_CLOUD_INFO:
                    valnotixCloud.SetCloudRunInfoText(Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                    break;
                case Const.MSG_CLOUD_TASK_OK:
                    valnotixCloud.SetLabelTaskSuccessCount();
                    break;
                case Const.MSG_CLOUD_END:
                    valnotixCloud.InitCloudState();
                    break;
            }
            // Every message, including the custom ones handled above, is also passed to the base
            // handler.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 设备连接或断开：一台设备时直接使用，多台时由设备列表选择；页面忙时等它结束
        /// </summary>
        private void OnDevicesChanged()
        {
            // Nothing changes while a page is busy or while the current device is still in the
            // list. For example, with two phones connected and one in use, unplugging the other
            // keeps the current device.
            var list = DevicesManager.Instance.GetDevicesList();
            if (busyPage != null || (deviceInfo != null && list.Contains(deviceInfo)))
                return;
            // Exactly one device is chosen automatically, even when it replaces a device that has
            // disappeared.
            if (list.Count == 1)
            {
                SetDevice(list[0]);
                return;
            }
            // With zero or several devices, the device is cleared and the loading page prompts the
            // user, showing the count when there are several.
            SetDevice(null);
            if (list.Count > 1)
                valnotixLoading.SetLabelDeviceWaitText(string.Format("已连接{0}台设备，请点击这里选择要使用的设备", list.Count));
            else
                valnotixLoading.SetLabelDeviceWaitText("请用USB数据线连接手机");
        }

        private void SetDevice(DeviceInfo di)
        {
            // All three pages always get the same device. ShowPage then reapplies visibility so
            // the loading page and the chosen page swap as needed.
            deviceInfo = di;
            valnotixRecord.DeviceInfo = di;
            valnotixRun.DeviceInfo = di;
            valnotixCloud.DeviceInfo = di;
            lblDevice.Text = di == null ? string.Empty : di.SummaryDevice.BrandName + " " + di.SummaryDevice.ModelName;
            ShowPage(currentPage);
        }

        private void ShowPage(Control page)
        {
            currentPage = page;
            // Without a device, the loading page is shown, but the menu highlight still follows
            // the requested page.
            Control visible = deviceInfo == null ? valnotixLoading : page;
            foreach (Control c in pnlBody.Controls)
                c.Visible = c == visible;
            if (visible == valnotixLoading)
                valnotixLoading.Start();
            else
                valnotixLoading.Stop();
            btnMenuRecord.IsSelected = page == valnotixRecord;
            btnMenuRun.IsSelected = page == valnotixRun;
            btnMenuCloud.IsSelected = page == valnotixCloud;
            // The global flag is true only while the cloud page is actually visible, not merely
            // chosen.
            GlobalVars.m_cloud_form_show = visible == valnotixCloud;
            // The cloud timer is switched on each time the page becomes visible; it is not
            // switched off here.
            if (visible == valnotixCloud)
                valnotixCloud.SetTimerEnable(true);
            if (visible == valnotixCloud && !cloudShown)
            {
                cloudShown = true;
                valnotixCloud.CheckIsFirstUseCloud();
            }
        }

        private void Menu_Click(object sender, EventArgs e)
        {
            // Any sender other than the record or run button is treated as the cloud button.
            if (sender == btnMenuRecord)
                ShowPage(valnotixRecord);
            else if (sender == btnMenuRun)
                ShowPage(valnotixRun);
            else
                ShowPage(valnotixCloud);
        }

        private void Page_NotifyStateChange(object sender, NotifyStateChangeEvent e)
        {
            switch (e.NotifyState)
            {
                case NotifyState.Connecting:
                    notifyIcon.Icon = Resources.sys_conning1;
                    break;
                case NotifyState.Connected:
                    notifyIcon.Icon = Resources.sys_connok;
                    break;
                case NotifyState.Disconnet:
                    notifyIcon.Icon = Resources.sys_disconn;
                    break;
                case NotifyState.Busying:
                    notifyIcon.Icon = Resources.sys_busy;
                    break;
                default:
                    notifyIcon.Icon = Resources.logo;
                    break;
            }
        }

        /// <summary>
        /// 页面忙时不能切换到其它页面
        /// </summary>
        private void Page_DeviceStateChange(object sender, DeviceStateChangeEvent e)
        {
            // While a page is busy, only that page's menu button stays enabled. When it becomes
            // free, all buttons are enabled again and the device list is checked later, to catch
            // changes that were ignored while busy.
            bool free = e.DeviceState == DeviceOccupationState.Free;
            busyPage = free ? null : (Control)sender;
            btnMenuRecord.Enabled = free || sender == valnotixRecord;
            btnMenuRun.Enabled = free || sender == valnotixRun;
            btnMenuCloud.Enabled = free || sender == valnotixCloud;
            if (free)
                BeginInvoke(new MethodInvoker(OnDevicesChanged));
        }

        private void lblLogin_Click(object sender, EventArgs e)
        {
            using (frmLogin frm = new frmLogin())
                frm.ShowDialog(this);
        }

        private void lblSysSet_Click(object sender, EventArgs e)
        {
            using (frmSysSet frm = new frmSysSet(true))
                frm.ShowDialog(this);
        }

        private void lblScripts_Click(object sender, EventArgs e)
        {
            string scriptsDirPath = Common.GetLocalScriptsDirPath();
            // The folder is created first so the viewer always opens an existing directory.
            Common.CreateDir(scriptsDirPath);
            new frmBinaryFileView(scriptsDirPath, "", false).ShowDialog(this);
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // CommonHide is set to zero for the duration of Close so FormClosing exits instead of
            // hiding to the tray, then restored in case the exit prompt cancelled the close.
            int hide = GlobalVars.m_sys_config.CommonHide;
            GlobalVars.m_sys_config.CommonHide = 0;
            Close();
            GlobalVars.m_sys_config.CommonHide = hide; //取消退出时恢复
        }

        /// <summary>
        /// 关闭主窗口时：按设置最小化到托盘，或（提醒后）退出
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes not started by the user, such as Application.Exit after an update, skip both
            // hiding and the exit prompt.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            if (GlobalVars.m_sys_config.CommonHide == 1)
            {
                // Cancelling the close and hiding the window leaves the client running in the
                // tray.
                e.Cancel = true;
                Hide();
            }
            else if (GlobalVars.m_sys_config.CommonExitNotify == 1 && Functions.MsgBox("确定要退出" + Title + "吗？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                // The prompt appears only when CommonExitNotify is 1, and any answer other than OK
                // keeps the window open.
                e.Cancel = true;
            }
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The tray icon is hidden so it does not stay in the tray after the form is gone, and
            // the adb processes are then killed.
            notifyIcon.Visible = false;
            Common.KillMyAdbProcess();
        }
    }
}
