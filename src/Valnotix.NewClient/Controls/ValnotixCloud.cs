/*
 * Runs a cloud test for one device and shows its progress in this control. A button click checks
 * user permission and, for Android devices, the network label, then starts the shared TaskManager,
 * sets the global cloud flags and enables a 50 ms timer. A second click asks for confirmation and
 * stops the test. Each timer tick updates the elapsed time, resets the display once an exit has
 * been requested and no task is still running, and maps the device's reported network type to the
 * label and the global cloud flag. The IsLinking, _IsCloudTestExit and _startCloudTime fields and
 * the GlobalVars flags link the click handler to the timer, and state changes go out through two
 * events.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.NewClient.Util;
using Valnotix.Business.ScriptHelper.Runner;
using Valnotix.NewClient.Events;
using Valnotix.Business.ScriptHelper;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// Hosts the cloud test panel for the device held in DeviceInfo.
    /// </summary>
    public class ValnotixCloud : UserControl
    {
        public delegate void NotifyStateChange(object sender, NotifyStateChangeEvent e);
        /// <summary>
        /// Raised through SetNotifyState; the shown code raises it only with Busying, when a test
        /// starts.
        /// </summary>
        public event NotifyStateChange OnNotifyStateChange;

        public delegate void DeviceStateChange(object sender, DeviceStateChangeEvent e);
        /// <summary>
        /// Raised through SetDeviceState: CloudTesting when a test starts and Free whenever
        /// InitCloudState resets the panel.
        /// </summary>
        public event DeviceStateChange OnDeviceStateChange;

        #region 属性

        /// <summary>
        /// The click handler reads SummaryDevice and RecordShotType from this without a null check,
        /// so it must be set before the button is used; any exception there is swallowed by the
        /// handler's catch.
        /// </summary>
        private DeviceInfo deviceInfo;
        /// <summary>
        /// 当前设备信息
        /// </summary>
        public DeviceInfo DeviceInfo
        {
            get { return deviceInfo; }
            set { deviceInfo = value; }
        }

        #endregion

        public ValnotixCloud()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and the double-buffer flags makes the control
            // paint off-screen during WM_PAINT only, and ResizeRedraw repaints the whole control
            // on resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 连接云平台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLinkCloud_Click(object sender, EventArgs e)
        {
            try
            {
                // Without permission the click does nothing and no state changes.
                if (!Functions.CheckUserPermission(deviceInfo))
                    return;

                // IsLinking makes the same button start a test when false and cancel it when true.
                if (!IsLinking)
                {
                    // These checks read the label text that tmCloud_Tick writes; "未知" is the
                    // designer default, shown until a tick sees an Android device. For example, a
                    // "WiFi" label with the 3G box checked blocks the start.
                    if ("android".Equals(deviceInfo.SummaryDevice.SyspfName))
                    {
                        if (lblCloudNet.Text.Equals("未知"))
                        {
                            Functions.MsgBox("当前连接网络:" + lblCloudNet.Text + ",\r\n\r\n是否是通过USB数据线上网,\r\n\r\n请检查手机是否已经关闭USB数据线上网", "信息提示");
                            return;
                        }
                        else if (lblCloudNet.Text.Equals("没有联网"))
                        {
                            Functions.MsgBox("当前连接网络没有联网,\r\n\r\n请把手机设置到WiFi或3G网络,\r\n\r\n请开启网络、联网,\r\n\r\n才能完成云测试。", "信息提示");
                            return;
                        }
                        else if (lblCloudNet.Text.Equals("WiFi") && cbCloudNet3g.Checked)
                        {
                            Functions.MsgBox("当前连接网络类型:" + lblCloudNet.Text + ",\r\n\r\n如果希望WiFi下测试,\r\n\r\n请取消3G连接测试,只执行WiFi网络测试,\r\n\r\n才能完成云测试。", "信息提示");
                            return;
                        }
                    }

                    // The test starts only if DevicesManager lists at least one device; otherwise
                    // the click silently does nothing.
                    if (DevicesManager.Instance.GetDevicesList().Count > 0)
                    {
                        IsLinking = true;
                        btnCloudTest.BackImage = Properties.Resources.nolinkcloud;
                        valnotixPictureBox1.Image = Properties.Resources.linking;
                        pbCloudState.Visible = true;
                        lblCloudRunInfo.Text = "正在连接云平台";

                        // ShowCloudRunTimeout measures elapsed time from this value; zero means no
                        // test is running.
                        _startCloudTime = DateTime.Now.Ticks;

                        //方便操作面板可以停止，不然无法停止任务
                        GlobalVars.m_cloud_model = true;
                        // This flag must be true, or the next tick clears m_cloud_model and turns
                        // the timer off again.
                        GlobalVars.m_cloud_form_show = true;
                        _IsCloudTestExit = false;
                        tmCloud.Enabled = true;

                        TaskManager.GetInstance().Start();//启动任务
                        // The busy indicator is enabled only when RecordShotType is 1.
                        pbCloudState.Enabled = deviceInfo.RecordShotType == 1;

                        SetNotifyState(NotifyState.Busying);
                        SetDeviceState(DeviceOccupationState.CloudTesting);
                    }
                }
                else
                {
                    // Cancelling requires a non-empty device list and an OK answer in the
                    // confirmation box.
                    if (DevicesManager.Instance.GetDevicesList().Count > 0 && Functions.MsgBox("确定要取消云测试这个设备吗？", "云测试", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Zeroing the start time stops the elapsed label from updating. The exit
                        // flag lets the timer finish the reset once the task has stopped.
                        _startCloudTime = 0;
                        _IsCloudTestExit = true;
                        GlobalVars.m_cloud_model = false;

                        TaskManager.GetInstance().Stop();

                        // If the device is still running a task, only the message changes and
                        // tmCloud_Tick does the reset later; otherwise the panel resets at once.
                        if (deviceInfo != null && deviceInfo.IsRunningTask())
                            lblCloudRunInfo.Text = "云测试结束！";
                        else InitCloudState();
                        IsLinking = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 定时运行回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmCloud_Tick(object sender, EventArgs e)
        {
            // The elapsed time updates only while m_cloud_model is true, and the network mapping
            // below can turn that off.
            if (GlobalVars.m_cloud_model)
                ShowCloudRunTimeout();

            try
            {
                try
                {
                    // This performs the deferred reset after a cancel, once the device has no
                    // running task or there is no device.
                    if (_IsCloudTestExit)
                    {
                        if (deviceInfo != null)
                        {
                            if (!deviceInfo.IsRunningTask()) InitCloudState();
                        }
                        else InitCloudState();
                    }
                }
                catch { }

                try
                {
                    if (deviceInfo != null)
                    {

                        // Example mapping: empty or "none" gives "没有联网" and clears the flag;
                        // "wifi" gives "WiFi" and sets it; any other value gives "3G或其它" and sets
                        // it only if the 3G box is unchecked. The flag changes only while a test
                        // is active and not exiting.
                        String netType = deviceInfo.SummaryDevice.NetType;
                        if ("android".Equals(deviceInfo.SummaryDevice.SyspfName))
                        {
                            if (string.IsNullOrEmpty(netType) || netType.Equals("none"))
                            {
                                lblCloudNet.Text = "没有联网";

                                if ((GlobalVars.m_cloud_form_show && !_IsCloudTestExit))
                                    GlobalVars.m_cloud_model = false;
                            }
                            else if (netType.Equals("wifi"))
                            {
                                lblCloudNet.Text = "WiFi";

                                if ((GlobalVars.m_cloud_form_show && !_IsCloudTestExit))
                                    GlobalVars.m_cloud_model = true;
                            }
                            else
                            {
                                lblCloudNet.Text = "3G或其它";

                                if ((GlobalVars.m_cloud_form_show && !_IsCloudTestExit))
                                    GlobalVars.m_cloud_model = !cbCloudNet3g.Checked ? true : false;
                            }
                        }
                    }
                }
                catch
                {
                }

                // When the form-show flag is off, the timer disables itself, and only
                // SetTimerEnable or a new start turns it back on.
                if (!GlobalVars.m_cloud_form_show)
                {
                    GlobalVars.m_cloud_model = false;
                    tmCloud.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Set true by a cancel and false by a start; tmCloud_Tick reads it to decide on the
        /// deferred reset.
        /// </summary>
        public bool _IsCloudTestExit = false;
        private long _startCloudTime = 0;
        private bool IsLinking = false;

        /// <summary>
        /// Returns the panel to idle, so the next click starts a new test, and raises Free to
        /// subscribers.
        /// </summary>
        public void InitCloudState()
        {
            try
            {
                IsLinking = false;
                btnCloudTest.BackImage = Properties.Resources.linkcloud;
                valnotixPictureBox1.Image = Properties.Resources.nolink;
                lblCloudTimeout.Text = "0秒";
                pbCloudState.Visible = false;
                pbCloudState.Tag = 1;
                lblCloudTaskSuccess.Text = "0";
                SetDeviceState(DeviceOccupationState.Free);
                lblCloudRunInfo.Text = "空闲";
                _startCloudTime = 0;
            }
            catch { }
        }

        public void SetTimerEnable(bool enable)
        {
            // Lets the host pause or resume the ticks that update the network label and elapsed
            // time.
            tmCloud.Enabled = enable;
        }

        /// <summary>
        /// 通知设备状态发生改变。
        /// </summary>
        /// <param name="state"></param>
        private void SetNotifyState(NotifyState state)
        {
            // The null check lets the control run with no subscribers attached.
            if (OnNotifyStateChange != null)
                OnNotifyStateChange(this, new NotifyStateChangeEvent(state));
        }

        /// <summary>
        /// 通知设备状态发生改变。
        /// </summary>
        /// <param name="state"></param>
        private void SetDeviceState(DeviceOccupationState state)
        {
            if (OnDeviceStateChange != null)
                OnDeviceStateChange(this, new DeviceStateChangeEvent(state));
        }

        private void ShowCloudRunTimeout()
        {
            // Zero means not started or already cancelled, so the label keeps its last value.
            if (_startCloudTime == 0) return;

            long ticks = DateTime.Now.Ticks - _startCloudTime;
            TimeSpan time = new TimeSpan(ticks);
            // Hours come from TotalHours cast to int so they do not wrap at a day: 90061 seconds
            // gives 25小时1分钟1秒.
            string ts = string.Format("{0}小时{1}分钟{2}秒", (int)time.TotalHours, time.Minutes, time.Seconds);
            lblCloudTimeout.Text = ts;
        }

        public void SetLabelTaskSuccessCount()
        {
            // The counter lives only in the label text, which must stay an integer; InitCloudState
            // resets it to "0".
            lblCloudTaskSuccess.Text = (int.Parse(lblCloudTaskSuccess.Text) + 1).ToString();
        }

        public void SetCloudRunInfoText(string info)
        {
            lblCloudRunInfo.Text = info;
        }

        private void lblCloudRunInfo_MouseEnter(object sender, EventArgs e)
        {
        }

        public void CheckIsFirstUseCloud()
        {
            // A value of 0 enables the button. A value of 1 shows the protocol dialog modally and
            // then re-reads the setting, which the dialog may change. Any other value leaves the
            // button disabled with no dialog.
            btnCloudTest.Enabled = GlobalVars.m_sys_config.IsFirstUseCloud == 0 ? true : false;
            if (GlobalVars.m_sys_config.IsFirstUseCloud == 1)
            {
                using (frmCloudProtocol frm = new frmCloudProtocol())
                    frm.ShowDialog();
                btnCloudTest.Enabled = GlobalVars.m_sys_config.IsFirstUseCloud == 0 ? true : false;
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns the timer, so Dispose releases it along with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ValnotixPanel valnotixPanel1;
        private ValnotixTableLayoutPanel valnotixTableLayoutPanel1;
        private ValnotixPanel valnotixPanel2;
        private ValnotixLabel valnotixLabel3;
        private ValnotixLabel valnotixLabel2;
        private ValnotixLabel lblCloudRunInfo;
        private ValnotixPictureBox valnotixPictureBox1;
        private ValnotixLabel lblCloudTaskSuccess;
        private ValnotixLabel lblCloudTimeout;
        private ValnotixButtonDefault btnCloudTest;
        private ValnotixLabel valnotixLabel4;
        private ValnotixLabel lblCloudNet;
        private ValnotixCheckBox cbCloudNet3g;
        private ValnotixBusy pbCloudState;
        public System.Windows.Forms.Timer tmCloud;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 3x3 table centres the status panel in a fixed 600x200 cell between two equal
        /// percentage rows and columns, and the timer is set to tick every 50 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValnotixCloud));
            this.tmCloud = new System.Windows.Forms.Timer(this.components);
            this.valnotixTableLayoutPanel1 = new ValnotixTableLayoutPanel();
            this.valnotixPanel2 = new ValnotixPanel();
            this.pbCloudState = new ValnotixBusy();
            this.btnCloudTest = new ValnotixButtonDefault();
            this.lblCloudTimeout = new ValnotixLabel();
            this.lblCloudTaskSuccess = new ValnotixLabel();
            this.valnotixLabel3 = new ValnotixLabel();
            this.valnotixLabel2 = new ValnotixLabel();
            this.lblCloudRunInfo = new ValnotixLabel();
            this.valnotixPictureBox1 = new ValnotixPictureBox();
            this.valnotixPanel1 = new ValnotixPanel();
            this.cbCloudNet3g = new ValnotixCheckBox();
            this.lblCloudNet = new ValnotixLabel();
            this.valnotixLabel4 = new ValnotixLabel();
            this.valnotixTableLayoutPanel1.SuspendLayout();
            this.valnotixPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox1)).BeginInit();
            this.valnotixPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmCloud
            // 
            this.tmCloud.Interval = 50;
            this.tmCloud.Tick += new System.EventHandler(this.tmCloud_Tick);
            // 
            // valnotixTableLayoutPanel1
            // 
            this.valnotixTableLayoutPanel1.BackColor = Color.WhiteSmoke;
            this.valnotixTableLayoutPanel1.ColumnCount = 3;
            this.valnotixTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.valnotixTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 600F));
            this.valnotixTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.valnotixTableLayoutPanel1.Controls.Add(this.valnotixPanel2, 1, 1);
            this.valnotixTableLayoutPanel1.Dock = DockStyle.Fill;
            this.valnotixTableLayoutPanel1.Location = new Point(10, 30);
            this.valnotixTableLayoutPanel1.Name = "valnotixTableLayoutPanel1";
            this.valnotixTableLayoutPanel1.RowCount = 3;
            this.valnotixTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.valnotixTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.valnotixTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.valnotixTableLayoutPanel1.Size = new Size(691, 450);
            this.valnotixTableLayoutPanel1.TabIndex = 1;
            // 
            // valnotixPanel2
            // 
            this.valnotixPanel2.BackColor = Color.Transparent;
            this.valnotixPanel2.Controls.Add(this.pbCloudState);
            this.valnotixPanel2.Controls.Add(this.btnCloudTest);
            this.valnotixPanel2.Controls.Add(this.lblCloudTimeout);
            this.valnotixPanel2.Controls.Add(this.lblCloudTaskSuccess);
            this.valnotixPanel2.Controls.Add(this.valnotixLabel3);
            this.valnotixPanel2.Controls.Add(this.valnotixLabel2);
            this.valnotixPanel2.Controls.Add(this.lblCloudRunInfo);
            this.valnotixPanel2.Controls.Add(this.valnotixPictureBox1);
            this.valnotixPanel2.Dock = DockStyle.Fill;
            this.valnotixPanel2.Location = new Point(48, 128);
            this.valnotixPanel2.Name = "valnotixPanel2";
            this.valnotixPanel2.Padding = new Padding(1);
            this.valnotixPanel2.Size = new Size(594, 194);
            this.valnotixPanel2.TabIndex = 0;
            // 
            // pbCloudState
            // 
            this.pbCloudState.Active = true;
            this.pbCloudState.Color = Color.FromArgb(36, 103, 142);
            this.pbCloudState.InnerCircleRadius = 5;
            this.pbCloudState.Location = new Point(434, 57);
            this.pbCloudState.Name = "pbCloudState";
            this.pbCloudState.NumberSpoke = 12;
            this.pbCloudState.OuterCircleRadius = 11;
            this.pbCloudState.RotationSpeed = 100;
            this.pbCloudState.Size = new Size(38, 23);
            this.pbCloudState.SpokeThickness = 2;
            this.pbCloudState.StylePreset = ValnotixBusy.StylePresets.MacOSX;
            this.pbCloudState.TabIndex = 7;
            this.pbCloudState.Visible = false;
            // 
            // btnCloudTest
            // 
            this.btnCloudTest.BackColor = Color.Transparent;
            this.btnCloudTest.BackgroundImage = Properties.Resources.linkcloud;
            this.btnCloudTest.BackImage = null;
            this.btnCloudTest.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnCloudTest.Cursor = Cursors.Hand;
            this.btnCloudTest.FlatAppearance.BorderSize = 0;
            this.btnCloudTest.FlatStyle = FlatStyle.Flat;
            this.btnCloudTest.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnCloudTest.Location = new Point(210, 106);
            this.btnCloudTest.Name = "btnCloudTest";
            this.btnCloudTest.Size = new Size(145, 47);
            this.btnCloudTest.TabIndex = 6;
            this.btnCloudTest.ThreeState = false;
            this.btnCloudTest.UseVisualStyleBackColor = false;
            this.btnCloudTest.Click += new System.EventHandler(this.btnLinkCloud_Click);
            // 
            // lblCloudTimeout
            // 
            this.lblCloudTimeout.BackColor = Color.Transparent;
            this.lblCloudTimeout.Cursor = Cursors.Default;
            this.lblCloudTimeout.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCloudTimeout.ForeColor = Color.Red;
            this.lblCloudTimeout.Location = new Point(207, 62);
            this.lblCloudTimeout.Margin = new Padding(0);
            this.lblCloudTimeout.Name = "lblCloudTimeout";
            this.lblCloudTimeout.Size = new Size(67, 17);
            this.lblCloudTimeout.TabIndex = 4;
            this.lblCloudTimeout.Text = "0秒";
            this.lblCloudTimeout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCloudTaskSuccess
            // 
            this.lblCloudTaskSuccess.BackColor = Color.Transparent;
            this.lblCloudTaskSuccess.Cursor = Cursors.Default;
            this.lblCloudTaskSuccess.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCloudTaskSuccess.ForeColor = Color.Red;
            this.lblCloudTaskSuccess.Location = new Point(369, 62);
            this.lblCloudTaskSuccess.Margin = new Padding(0);
            this.lblCloudTaskSuccess.Name = "lblCloudTaskSuccess";
            this.lblCloudTaskSuccess.Size = new Size(42, 17);
            this.lblCloudTaskSuccess.TabIndex = 5;
            this.lblCloudTaskSuccess.Text = "0";
            this.lblCloudTaskSuccess.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // valnotixLabel3
            // 
            this.valnotixLabel3.BackColor = Color.Transparent;
            this.valnotixLabel3.Cursor = Cursors.Default;
            this.valnotixLabel3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel3.Location = new Point(273, 62);
            this.valnotixLabel3.Margin = new Padding(0);
            this.valnotixLabel3.Name = "valnotixLabel3";
            this.valnotixLabel3.Size = new Size(104, 17);
            this.valnotixLabel3.TabIndex = 3;
            this.valnotixLabel3.Text = "完成任务数：";
            this.valnotixLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // valnotixLabel2
            // 
            this.valnotixLabel2.BackColor = Color.Transparent;
            this.valnotixLabel2.Cursor = Cursors.Default;
            this.valnotixLabel2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel2.Location = new Point(124, 62);
            this.valnotixLabel2.Margin = new Padding(0);
            this.valnotixLabel2.Name = "valnotixLabel2";
            this.valnotixLabel2.Size = new Size(93, 17);
            this.valnotixLabel2.TabIndex = 2;
            this.valnotixLabel2.Text = "已运行时间：";
            this.valnotixLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCloudRunInfo
            // 
            this.lblCloudRunInfo.AutoSize = true;
            this.lblCloudRunInfo.BackColor = Color.Transparent;
            this.lblCloudRunInfo.Cursor = Cursors.Hand;
            this.lblCloudRunInfo.Font = new Font("微软雅黑", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCloudRunInfo.ForeColor = SystemColors.ControlDarkDark;
            this.lblCloudRunInfo.Location = new Point(123, 15);
            this.lblCloudRunInfo.Margin = new Padding(0);
            this.lblCloudRunInfo.Name = "lblCloudRunInfo";
            this.lblCloudRunInfo.Size = new Size(277, 30);
            this.lblCloudRunInfo.TabIndex = 1;
            this.lblCloudRunInfo.Text = "空闲";
            this.lblCloudRunInfo.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCloudRunInfo.MouseEnter += new System.EventHandler(this.lblCloudRunInfo_MouseEnter);
            // 
            // valnotixPictureBox1
            // 
            this.valnotixPictureBox1.Image = ((Image)(resources.GetObject("valnotixPictureBox1.Image")));
            this.valnotixPictureBox1.Location = new Point(65, 22);
            this.valnotixPictureBox1.Name = "valnotixPictureBox1";
            this.valnotixPictureBox1.Size = new Size(42, 42);
            this.valnotixPictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.valnotixPictureBox1.TabIndex = 0;
            this.valnotixPictureBox1.TabStop = false;
            // 
            // valnotixPanel1
            // 
            this.valnotixPanel1.BackColor = Color.Transparent;
            this.valnotixPanel1.Controls.Add(this.cbCloudNet3g);
            this.valnotixPanel1.Controls.Add(this.lblCloudNet);
            this.valnotixPanel1.Controls.Add(this.valnotixLabel4);
            this.valnotixPanel1.Dock = DockStyle.Top;
            this.valnotixPanel1.Location = new Point(10, 0);
            this.valnotixPanel1.Name = "valnotixPanel1";
            this.valnotixPanel1.Padding = new Padding(20, 2, 2, 5);
            this.valnotixPanel1.Size = new Size(691, 30);
            this.valnotixPanel1.TabIndex = 0;
            // 
            // cbCloudNet3g
            // 
            this.cbCloudNet3g.AutoSize = true;
            this.cbCloudNet3g.BackColor = Color.Transparent;
            this.cbCloudNet3g.Dock = DockStyle.Left;
            this.cbCloudNet3g.Location = new Point(299, 2);
            this.cbCloudNet3g.Name = "cbCloudNet3g";
            this.cbCloudNet3g.Size = new Size(247, 23);
            this.cbCloudNet3g.TabIndex = 5;
            this.cbCloudNet3g.Text = "3G连接测试";
            this.cbCloudNet3g.UseVisualStyleBackColor = false;
            // 
            // lblCloudNet
            // 
            this.lblCloudNet.BackColor = Color.Transparent;
            this.lblCloudNet.Cursor = Cursors.Default;
            this.lblCloudNet.Dock = DockStyle.Left;
            this.lblCloudNet.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblCloudNet.Location = new Point(141, 2);
            this.lblCloudNet.Margin = new Padding(0);
            this.lblCloudNet.Name = "lblCloudNet";
            this.lblCloudNet.Size = new Size(158, 23);
            this.lblCloudNet.TabIndex = 4;
            this.lblCloudNet.Text = "未知";
            this.lblCloudNet.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // valnotixLabel4
            // 
            this.valnotixLabel4.BackColor = Color.Transparent;
            this.valnotixLabel4.Cursor = Cursors.Default;
            this.valnotixLabel4.Dock = DockStyle.Left;
            this.valnotixLabel4.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel4.Location = new Point(20, 2);
            this.valnotixLabel4.Margin = new Padding(0);
            this.valnotixLabel4.Name = "valnotixLabel4";
            this.valnotixLabel4.Size = new Size(121, 23);
            this.valnotixLabel4.TabIndex = 3;
            this.valnotixLabel4.Text = "当前连接网络：";
            this.valnotixLabel4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ValnotixCloud
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.valnotixTableLayoutPanel1);
            this.Controls.Add(this.valnotixPanel1);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ValnotixCloud";
            this.Padding = new Padding(10, 0, 10, 5);
            this.Size = new Size(711, 485);
            this.valnotixTableLayoutPanel1.ResumeLayout(false);
            this.valnotixPanel2.ResumeLayout(false);
            this.valnotixPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox1)).EndInit();
            this.valnotixPanel1.ResumeLayout(false);
            this.valnotixPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
