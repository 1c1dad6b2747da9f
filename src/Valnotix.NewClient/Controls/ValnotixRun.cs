/*
 * A user control that starts and stops a script run on one device and shows that run's timer, loop
 * count, script name, log lines and screenshots. A click on the run button goes to CallRunScript.
 * On start, it opens a setup dialog, creates the device's script runner if needed, subscribes the
 * screenshot handler and starts the run. On stop, it asks the runner to stop. IsRuning is the flag
 * that chooses between start and stop. InitRunState puts the button, labels and both state events
 * back to idle. The public Set and Append methods push progress text into the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Valnotix.NewClient.View;
using Valnotix.NewClient.Events;
using Valnotix.NewClient.Util;

using Valnotix.Business.Entitys;
using Valnotix.Business.DeviceController;

using Valnotix.Business.Global;
using Valnotix.Business.ScriptEvents;
using Valnotix.Business.ScriptHelper;

namespace Valnotix.NewClient.Controls
{
    public class ValnotixRun : UserControl
    {
        public delegate void NotifyStateChange(object sender, NotifyStateChangeEvent e);
        /// <summary>
        /// Raised with Busying when a run starts and with Connected when InitRunState resets.
        /// </summary>
        public event NotifyStateChange OnNotifyStateChange;
        public delegate void DeviceStateChange(object sender, DeviceStateChangeEvent e);
        /// <summary>
        /// Raised with Runing when a run starts and with Free when InitRunState resets.
        /// </summary>
        public event DeviceStateChange OnDeviceStateChange;

        private IContainer components = null;
        private ValnotixPanel valnotixPanelTop;
        private ValnotixLabel lblRunTimeout;
        private ValnotixLabel valnotixLabel4;
        private ValnotixLabel valnotixLabel3;
        private ValnotixLabel valnotixLabel5;
        public ValnotixButtonDefault btnRunView;
        private ComboBox cbRunLogLevel;
        private ValnotixRotation valnotixRotation;
        private ValnotixPanel valnotixPanelCenter;
        private ValnotixListView lvRunLogs;
        private ValnotixBusy valnotixBusy;
        private ValnotixLabel lblRunScriptName;
        private ValnotixLabel lblRunScriptTimes;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ValnotixPanel valnotixPanel1;
        private ValnotixButtonDefault btnRun;
        private ValnotixPanel valnotixPanel2;

        private string tempScriptName = string.Empty;
        public DeviceInfo DeviceInfo { get; set; }

        public ValnotixRun()
        {
            InitializeComponent();
            // Double buffering and full repaints on resize reduce flicker when the custom controls
            // redraw.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            valnotixBusy.Visible = false;
            // Index 5 picks "Level 5" of the seven items added in InitializeComponent. This line
            // must follow that call, because the list is empty before it.
            cbRunLogLevel.SelectedIndex = 5;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ValnotixRun));
            this.valnotixPanelCenter = new ValnotixPanel();
            this.lvRunLogs = new ValnotixListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.valnotixRotation = new ValnotixRotation();
            this.valnotixPanelTop = new ValnotixPanel();
            this.lblRunScriptName = new ValnotixLabel();
            this.valnotixPanel2 = new ValnotixPanel();
            this.lblRunScriptTimes = new ValnotixLabel();
            this.cbRunLogLevel = new ComboBox();
            this.valnotixLabel4 = new ValnotixLabel();
            this.btnRunView = new ValnotixButtonDefault();
            this.valnotixLabel5 = new ValnotixLabel();
            this.valnotixLabel3 = new ValnotixLabel();
            this.valnotixBusy = new ValnotixBusy();
            this.lblRunTimeout = new ValnotixLabel();
            this.valnotixPanel1 = new ValnotixPanel();
            this.btnRun = new ValnotixButtonDefault();
            this.valnotixPanelCenter.SuspendLayout();
            this.valnotixPanelTop.SuspendLayout();
            this.valnotixPanel2.SuspendLayout();
            this.valnotixPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // valnotixPanelCenter
            // 
            this.valnotixPanelCenter.BackColor = Color.Transparent;
            this.valnotixPanelCenter.Controls.Add(this.lvRunLogs);
            this.valnotixPanelCenter.Dock = DockStyle.Fill;
            this.valnotixPanelCenter.Location = new Point(10, 33);
            this.valnotixPanelCenter.Name = "valnotixPanelCenter";
            this.valnotixPanelCenter.Padding = new Padding(0, 0, 0, 5);
            this.valnotixPanelCenter.Size = new Size(864, 335);
            this.valnotixPanelCenter.TabIndex = 2;
            // 
            // lvRunLogs
            // 
            this.lvRunLogs.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvRunLogs.Dock = DockStyle.Fill;
            this.lvRunLogs.FullRowSelect = true;
            this.lvRunLogs.GridLines = true;
            this.lvRunLogs.HideSelection = false;
            this.lvRunLogs.Location = new Point(0, 0);
            this.lvRunLogs.Margin = new Padding(3, 10, 3, 10);
            this.lvRunLogs.MultiSelect = false;
            this.lvRunLogs.Name = "lvRunLogs";
            this.lvRunLogs.OwnerDraw = true;
            this.lvRunLogs.Size = new Size(864, 330);
            this.lvRunLogs.TabIndex = 3;
            this.lvRunLogs.UseCompatibleStateImageBehavior = false;
            this.lvRunLogs.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Column 1";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Column 2";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Column 3";
            this.columnHeader3.Width = 420;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Column 4";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Column 5";
            this.columnHeader5.Width = 130;
            // 
            // valnotixRotation
            // 
            this.valnotixRotation.BackColor = Color.Transparent;
            this.valnotixRotation.BorderStyle = BorderStyle.FixedSingle;
            this.valnotixRotation.Dock = DockStyle.Bottom;
            this.valnotixRotation.FHeight = 136;
            this.valnotixRotation.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.valnotixRotation.FVScrollBottom = true;
            this.valnotixRotation.Location = new Point(10, 368);
            this.valnotixRotation.Margin = new Padding(0);
            this.valnotixRotation.MyHeight = 138;
            this.valnotixRotation.MyWidth = 864;
            this.valnotixRotation.Name = "valnotixRotation";
            this.valnotixRotation.SelectImageCount = 0;
            this.valnotixRotation.ShowCheckBox = false;
            this.valnotixRotation.Size = new Size(864, 138);
            this.valnotixRotation.TabIndex = 1;
            // 
            // valnotixPanelTop
            // 
            this.valnotixPanelTop.BackColor = Color.Transparent;
            this.valnotixPanelTop.Controls.Add(this.lblRunScriptName);
            this.valnotixPanelTop.Controls.Add(this.valnotixPanel2);
            this.valnotixPanelTop.Controls.Add(this.valnotixLabel3);
            this.valnotixPanelTop.Controls.Add(this.valnotixBusy);
            this.valnotixPanelTop.Controls.Add(this.lblRunTimeout);
            this.valnotixPanelTop.Controls.Add(this.valnotixPanel1);
            this.valnotixPanelTop.Dock = DockStyle.Top;
            this.valnotixPanelTop.Location = new Point(10, 0);
            this.valnotixPanelTop.Name = "valnotixPanelTop";
            this.valnotixPanelTop.Padding = new Padding(0, 1, 0, 6);
            this.valnotixPanelTop.Size = new Size(864, 33);
            this.valnotixPanelTop.TabIndex = 0;
            // 
            // lblRunScriptName
            // 
            this.lblRunScriptName.BackColor = Color.Transparent;
            this.lblRunScriptName.Cursor = Cursors.Default;
            this.lblRunScriptName.Dock = DockStyle.Fill;
            this.lblRunScriptName.Font = new Font("Microsoft YaHei", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblRunScriptName.ForeColor = SystemColors.ControlDarkDark;
            this.lblRunScriptName.Location = new Point(318, 1);
            this.lblRunScriptName.Margin = new Padding(0);
            this.lblRunScriptName.Name = "lblRunScriptName";
            this.lblRunScriptName.Padding = new Padding(0, 8, 0, 2);
            this.lblRunScriptName.Size = new Size(176, 26);
            this.lblRunScriptName.TabIndex = 10;
            this.lblRunScriptName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRunScriptName.Paint += new PaintEventHandler(this.lblRunScriptName_Paint);
            // 
            // valnotixPanel2
            // 
            this.valnotixPanel2.BackColor = Color.Transparent;
            this.valnotixPanel2.Controls.Add(this.lblRunScriptTimes);
            this.valnotixPanel2.Controls.Add(this.cbRunLogLevel);
            this.valnotixPanel2.Controls.Add(this.valnotixLabel4);
            this.valnotixPanel2.Controls.Add(this.btnRunView);
            this.valnotixPanel2.Controls.Add(this.valnotixLabel5);
            this.valnotixPanel2.Dock = DockStyle.Right;
            this.valnotixPanel2.Location = new Point(494, 1);
            this.valnotixPanel2.Name = "valnotixPanel2";
            this.valnotixPanel2.Padding = new Padding(1);
            this.valnotixPanel2.Size = new Size(370, 26);
            this.valnotixPanel2.TabIndex = 3;
            // 
            // lblRunScriptTimes
            // 
            this.lblRunScriptTimes.BackColor = Color.Transparent;
            this.lblRunScriptTimes.Cursor = Cursors.Default;
            this.lblRunScriptTimes.Font = new Font("Microsoft YaHei", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblRunScriptTimes.ForeColor = SystemColors.ControlDarkDark;
            this.lblRunScriptTimes.Location = new Point(68, 0);
            this.lblRunScriptTimes.Margin = new Padding(0);
            this.lblRunScriptTimes.Name = "lblRunScriptTimes";
            this.lblRunScriptTimes.Padding = new Padding(0, 8, 0, 2);
            this.lblRunScriptTimes.Size = new Size(76, 26);
            this.lblRunScriptTimes.TabIndex = 11;
            this.lblRunScriptTimes.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbRunLogLevel
            // 
            this.cbRunLogLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRunLogLevel.FormattingEnabled = true;
            this.cbRunLogLevel.Items.AddRange(new object[] {
            "Level 0",
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4",
            "Level 5",
            "Level 6"});
            this.cbRunLogLevel.Location = new Point(204, 1);
            this.cbRunLogLevel.Name = "cbRunLogLevel";
            this.cbRunLogLevel.Size = new Size(85, 25);
            this.cbRunLogLevel.TabIndex = 7;
            // 
            // valnotixLabel4
            // 
            this.valnotixLabel4.BackColor = Color.Transparent;
            this.valnotixLabel4.Cursor = Cursors.Default;
            this.valnotixLabel4.Font = new Font("Microsoft YaHei", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel4.ForeColor = SystemColors.ControlDarkDark;
            this.valnotixLabel4.Location = new Point(5, 0);
            this.valnotixLabel4.Margin = new Padding(0);
            this.valnotixLabel4.Name = "valnotixLabel4";
            this.valnotixLabel4.Padding = new Padding(0, 8, 0, 2);
            this.valnotixLabel4.Size = new Size(74, 26);
            this.valnotixLabel4.TabIndex = 4;
            this.valnotixLabel4.Text = "Run times:";
            this.valnotixLabel4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnRunView
            // 
            this.btnRunView.BackColor = Color.Transparent;
            this.btnRunView.BackImage = Properties.Resources.shipeibutton;
            this.btnRunView.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnRunView.Cursor = Cursors.Hand;
            this.btnRunView.FlatAppearance.BorderSize = 0;
            this.btnRunView.FlatStyle = FlatStyle.Flat;
            this.btnRunView.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRunView.Location = new Point(294, 0);
            this.btnRunView.Name = "btnRunView";
            this.btnRunView.Size = new Size(69, 26);
            this.btnRunView.TabIndex = 6;
            this.btnRunView.Text = "View";
            this.btnRunView.UseVisualStyleBackColor = false;
            this.btnRunView.Click += new EventHandler(this.btnRunView_Click);
            // 
            // valnotixLabel5
            // 
            this.valnotixLabel5.BackColor = Color.Transparent;
            this.valnotixLabel5.Cursor = Cursors.Default;
            this.valnotixLabel5.Font = new Font("Microsoft YaHei", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel5.ForeColor = SystemColors.ControlDarkDark;
            this.valnotixLabel5.Location = new Point(147, -2);
            this.valnotixLabel5.Margin = new Padding(0);
            this.valnotixLabel5.Name = "valnotixLabel5";
            this.valnotixLabel5.Padding = new Padding(0, 8, 0, 0);
            this.valnotixLabel5.Size = new Size(58, 26);
            this.valnotixLabel5.TabIndex = 5;
            this.valnotixLabel5.Text = "Log level:";
            this.valnotixLabel5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // valnotixLabel3
            // 
            this.valnotixLabel3.AutoSize = true;
            this.valnotixLabel3.BackColor = Color.Transparent;
            this.valnotixLabel3.Cursor = Cursors.Default;
            this.valnotixLabel3.Dock = DockStyle.Left;
            this.valnotixLabel3.Font = new Font("Microsoft YaHei", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel3.ForeColor = SystemColors.ControlDarkDark;
            this.valnotixLabel3.Location = new Point(240, 1);
            this.valnotixLabel3.Margin = new Padding(0);
            this.valnotixLabel3.Name = "valnotixLabel3";
            this.valnotixLabel3.Padding = new Padding(10, 8, 0, 2);
            this.valnotixLabel3.Size = new Size(78, 27);
            this.valnotixLabel3.TabIndex = 3;
            this.valnotixLabel3.Text = "Script:";
            this.valnotixLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // valnotixBusy
            // 
            this.valnotixBusy.Active = true;
            this.valnotixBusy.Color = Color.FromArgb(36, 103, 142);
            this.valnotixBusy.Dock = DockStyle.Left;
            this.valnotixBusy.InnerCircleRadius = 5;
            this.valnotixBusy.Location = new Point(203, 1);
            this.valnotixBusy.Name = "valnotixBusy";
            this.valnotixBusy.NumberSpoke = 12;
            this.valnotixBusy.OuterCircleRadius = 11;
            this.valnotixBusy.RotationSpeed = 100;
            this.valnotixBusy.Size = new Size(37, 26);
            this.valnotixBusy.SpokeThickness = 2;
            this.valnotixBusy.StylePreset = ValnotixBusy.StylePresets.MacOSX;
            this.valnotixBusy.TabIndex = 9;
            // 
            // lblRunTimeout
            // 
            this.lblRunTimeout.BackColor = Color.Transparent;
            this.lblRunTimeout.Cursor = Cursors.Default;
            this.lblRunTimeout.Dock = DockStyle.Left;
            this.lblRunTimeout.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblRunTimeout.ForeColor = SystemColors.ControlDarkDark;
            this.lblRunTimeout.Location = new Point(84, 1);
            this.lblRunTimeout.Margin = new Padding(0);
            this.lblRunTimeout.Name = "lblRunTimeout";
            this.lblRunTimeout.Padding = new Padding(5, 0, 0, 0);
            this.lblRunTimeout.Size = new Size(119, 26);
            this.lblRunTimeout.TabIndex = 2;
            this.lblRunTimeout.Text = "00:00:00";
            this.lblRunTimeout.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // valnotixPanel1
            // 
            this.valnotixPanel1.BackColor = Color.Transparent;
            this.valnotixPanel1.Controls.Add(this.btnRun);
            this.valnotixPanel1.Dock = DockStyle.Left;
            this.valnotixPanel1.Location = new Point(0, 1);
            this.valnotixPanel1.Name = "valnotixPanel1";
            this.valnotixPanel1.Padding = new Padding(0, 1, 0, 0);
            this.valnotixPanel1.Size = new Size(84, 26);
            this.valnotixPanel1.TabIndex = 12;
            // 
            // btnRun
            // 
            this.btnRun.BackColor = Color.Transparent;
            this.btnRun.BackImage = Properties.Resources.run_start;
            this.btnRun.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnRun.Cursor = Cursors.Hand;
            this.btnRun.Dock = DockStyle.Left;
            this.btnRun.FlatAppearance.BorderSize = 0;
            this.btnRun.FlatStyle = FlatStyle.Flat;
            this.btnRun.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRun.Location = new Point(0, 1);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(84, 25);
            this.btnRun.TabIndex = 1;
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new EventHandler(this.btnRun_Click);
            // 
            // ValnotixRun
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.valnotixPanelCenter);
            this.Controls.Add(this.valnotixRotation);
            this.Controls.Add(this.valnotixPanelTop);
            this.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ValnotixRun";
            this.Padding = new Padding(10, 0, 10, 0);
            this.Size = new Size(884, 506);
            this.valnotixPanelCenter.ResumeLayout(false);
            this.valnotixPanelTop.ResumeLayout(false);
            this.valnotixPanelTop.PerformLayout();
            this.valnotixPanel2.ResumeLayout(false);
            this.valnotixPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// True once ScriptRuner_RunShotImage is subscribed to the current runner. It stops later
        /// runs from subscribing again, which would add each screenshot more than once.
        /// </summary>
        private bool IsInitShotImageEvent = false;

        private void ScriptRuner_RunShotImage(object sender, EventArgs e)
        {
            // The cast assumes the runner raises this event with RunScriptsShotImageEvent. Any
            // other EventArgs type throws InvalidCastException here.
            RunScriptsShotImageEvent rsse = (RunScriptsShotImageEvent)e;
            valnotixRotation.AddImage(rsse.StepID, rsse.ImageData, rsse.TimeStamp, false);
        }

        /// <summary>
        /// False means the run button starts a run, true means it stops one.
        /// </summary>
        bool IsRuning = false;
        private void btnRun_Click(object sender, EventArgs e)
        {
            CallRunScript();
        }

        /// <summary>
        /// Toggles between start and stop. A non-empty scriptPath is passed to the setup dialog; an
        /// empty one opens it with the device alone.
        /// </summary>
        public void CallRunScript(string scriptPath = "", string sn = "")
        {
            try
            {
                // With no device bound, the call only resets the control to idle.
                if (DeviceInfo == null)
                {
                    InitRunState();
                    return;
                }
                // If the permission check fails, the call returns and no state changes.
                if (!Functions.CheckUserPermission(DeviceInfo)) return;
                if (!IsRuning)
                {
                    if (DevicesManager.Instance.GetDevicesList().Count > 0)
                    {
                        frmRunSet frm = null;
                        if (string.IsNullOrEmpty(scriptPath))
                        {
                            frm = new frmRunSet(DeviceInfo);
                        }
                        else
                        {
                            frm = new frmRunSet(DeviceInfo, scriptPath);
                        }
                        // The using block disposes the dialog whichever button closes it. Any
                        // result other than OK leaves the control idle.
                        using (frm)
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            string[] fileList = frm.FilesName;
                            int loop = frm.TimesCount;
                            if (DeviceInfo.ScriptRuner == null)
                            {
                                // A platform name ending in "IOS" selects the iOS runner; any
                                // other name gets the general one.
                                if (DeviceInfo.SummaryDevice.SyspfName.EndsWith("IOS"))
                                {
                                    DeviceInfo.ScriptRuner = new IosScriptRuner(DeviceInfo);
                                }
                                else
                                {
                                    DeviceInfo.ScriptRuner = new ScriptRuner(DeviceInfo);
                                }
                                // A new runner has no subscribers yet, so the flag is cleared to
                                // make the next block hook the event.
                                IsInitShotImageEvent = false;
                            }
                            if (!IsInitShotImageEvent)
                            {
                                DeviceInfo.ScriptRuner.RunShotImage += new EventHandler(ScriptRuner_RunShotImage);
                                IsInitShotImageEvent = true;
                            }
                            // Clears a stop flag that an earlier stop may have left set, so the
                            // new run is not cancelled at once.
                            DeviceInfo.ScriptRuner.IsStopRun = false;
                            DeviceInfo.StartRun(fileList, loop, 1);
                            IsRuning = true;
                            // Tag is 1 while running and 0 once InitRunState resets.
                            btnRun.Tag = 1;
                            btnRun.BackImage = Properties.Resources.run_stop;
                            valnotixBusy.Visible = true;
                            
                            // Old log lines are cleared here, but screenshots stay until
                            // ClearImages is called.
                            lvRunLogs.Items.Clear();
                            SetNotifyState(NotifyState.Busying);
                            SetDeviceState(DeviceOccupationState.Runing);
                        }
                    }
                }
                else
                {
                    if (DevicesManager.Instance.GetDevicesList().Count > 0)
                    {
                        if (DeviceInfo.ScriptRuner != null)
                        {
                            // StopRun only makes the request. The wait dialog opened next stays up
                            // until InitRunState closes it.
                            DeviceInfo.StopRun();
                            ValnotixWaiting.Instance.WaitShow(this, "正在停止脚本，请稍候...");
                        }
                        else
                        {
                            InitRunState();
                        }
                    }
                    IsRuning = false;
                }
            }
            catch (Exception ex)
            {
                Valnotix.Business.Log4.LogError("CallRunScript", ex);
            }
        }

        /// <summary>
        /// Closes the stop-wait dialog and restores the button, labels, busy spinner and flag to
        /// idle. It then raises both state events with their idle values.
        /// </summary>
        public void InitRunState()
        {
            ValnotixWaiting.Instance.WaitClose();
            btnRun.Tag = 0;
            IsRuning = false;
            btnRun.BackImage = Properties.Resources.run_start;
            lblRunScriptTimes.Text = "0";
            lblRunTimeout.Text = "00:00:00";
            valnotixBusy.Visible = false;
            SetNotifyState(NotifyState.Connected);
            SetDeviceState(DeviceOccupationState.Free);
        }

        private void SetNotifyState(NotifyState state)
        {
            // The null check skips raising when no handler is attached.
            if (OnNotifyStateChange != null) OnNotifyStateChange(this, new NotifyStateChangeEvent(state));
        }
        private void SetDeviceState(DeviceOccupationState state)
        {
            if (OnDeviceStateChange != null) OnDeviceStateChange(this, new DeviceStateChangeEvent(state));
        }

        public void AppendLogs(string msg)
        {
            // Each message goes in with the combo's current index, from 0 to 6, so changing the
            // combo affects only later lines.
            lvRunLogs.AddItem(msg, cbRunLogLevel.SelectedIndex);
        }
        public void AppendMyLogs(string msg)
        {
            // Uses the fixed level 4 instead of the combo's selection.
            lvRunLogs.AddMyLogItem(msg, 4);
        }

        public void SetRunScriptName(string strname)
        {
            // The full name is kept apart because the paint handler may replace the label text
            // with a shortened copy.
            tempScriptName = strname;
            lblRunScriptName.Text = strname;
        }
        public void SetRunScriptTimes(string strcount)
        {
            lblRunScriptTimes.Text = strcount;
        }
        public void SetRunTimeout(string strtimeout)
        {
            lblRunTimeout.Text = strtimeout;
        }

        private void btnRunView_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates the scripts folder first so the viewer always opens an existing
                // directory.
                string scriptpath = Common.GetLocalScriptsDirPath();
                Common.CreateDir(scriptpath);
                frmBinaryFileView frm = new frmBinaryFileView(scriptpath, "", false);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Functions.MsgBox(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void ClearImages()
        {
            valnotixRotation.Clear();
        }

        private void lblRunScriptName_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // When the full name is too wide, characters are added one at a time until the
                // prefix is wider than the label width minus 30, and that prefix plus "..." is
                // shown. With a 176-pixel label, the cut falls at the first prefix wider than 146
                // pixels. Measuring tempScriptName rather than the label's text keeps repeated
                // paints from shortening an already shortened string.
                if (e.Graphics.MeasureString(tempScriptName, lblRunScriptName.Font).Width > lblRunScriptName.Width)
                {
                    string tempstr = string.Empty;
                    for (int i = 0; i < tempScriptName.Length; i++)
                    {
                        tempstr += tempScriptName[i];
                        if (e.Graphics.MeasureString(tempstr, lblRunScriptName.Font).Width > lblRunScriptName.Width - 30)
                        {
                            lblRunScriptName.Text = string.Format("{0}...", tempstr);
                            break;
                        }
                    }
                }
                else
                {
                    lblRunScriptName.Text = tempScriptName;
                }
            }
            catch
            { }
        }
    }
}
