/*
 * Hosts a script-recording panel for one device: a left column with the record toggle, an
 * elapsed-time label and a colored log list, and a center area with a screenshot strip and a
 * hidden warning panel. The record button alternates between starting a recording through a
 * settings dialog and stopping it through a save dialog, and raises notify and device-occupation
 * events for outside listeners. Recorder screenshots arrive through the recorder's RecordShotImage
 * event and are added to the strip. Outside code drives the rest through the public methods, which
 * append log lines, show times, report error codes and reset state. Most actions read the
 * DeviceInfo property; the screenshot button does nothing while it is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;


using System.Windows.Forms;
using System.Diagnostics;

using Valnotix.NewClient.Util;
using Valnotix.Business.Entitys;
using Valnotix.Business.Shell;
using Valnotix.Business.Global;
using Valnotix.Business.ScriptEvents;
using Valnotix.Business.ScriptHelper;
using Valnotix.Business.DeviceController;
using Valnotix.NewClient.Events;

namespace Valnotix.NewClient.Controls
{
    public class ValnotixRecord : UserControl
    {
        private IContainer components;
        private ValnotixPanel valnotixPanelLeft;
        private ValnotixPanel valnotixPanelCenter;
        private ValnotixPanel valnotixPanelLeftTop;
        private ValnotixPanel valnotixPanelCenterTop;
        private ValnotixListBox lbLogcat;
        private ValnotixLabel lblRecordTimeout;
        private ValnotixRotation valnotixRotation;
        private ValnotixLabel valnotixLabel2;
        private ValnotixButtonDefault btnRecord;
        private ValnotixButtonDefault btnScreenShot;
        private ValnotixButtonDefault btnRecordView;
        private ValnotixButtonDefault btnAdaptView;
        private ValnotixBusy valnotixLoading;
        private ValnotixPanel pnlRecordWarn;
        private ValnotixLabel lblRecordWarnCancel;
        private ValnotixLabel lblRecordWarnSend;
        private ValnotixPictureBox pictureBox2;
        private ValnotixLabel lblRecordWarnInfo;
        private ValnotixPanel valnotixPanel1;

        private DeviceInfo deviceInfo;
        /// <summary>
        /// True once ScriptRecorder_RecordShotImage is subscribed on the current recorder. It is
        /// reset when a new recorder is created, so the new one gets subscribed and the handler is
        /// never added twice to the same one.
        /// </summary>
        private bool IsInitShotImageEvent;
        /// <summary>
        /// Chooses which branch of btnRecord_Click runs; it is set true after the settings dialog
        /// is accepted and set back to false only by InitRecordState.
        /// </summary>
        private bool IsRecording;
        /// <summary>
        /// DateTime ticks taken when a recording starts on a connected device; 0 means no start
        /// time is pending, and ShowCloudRunTimeout resets it to 0 after using it.
        /// </summary>
        private long StartedTime;

        public DeviceInfo DeviceInfo { get => deviceInfo; set => deviceInfo = value; }

        public delegate void DeviceStateChange(object sender, DeviceStateChangeEvent e);
        public delegate void NotifyStateChange(object sender, NotifyStateChangeEvent e);

        public event NotifyStateChange OnNotifyStateChange;
        public event DeviceStateChange OnDeviceStateChange;

        /// <summary>
        /// Only the designer container is disposed here; child controls are released by the base
        /// class as members of Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the left column docks left, the center panel fills the rest, and
        /// the warning panel starts hidden. Every button and both warning labels get their Click
        /// handlers here, along with the Paint handler that re-sizes the screenshot strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValnotixRecord));
            this.valnotixPanelCenter = new ValnotixPanel();
            this.pnlRecordWarn = new ValnotixPanel();
            this.lblRecordWarnCancel = new ValnotixLabel();
            this.lblRecordWarnSend = new ValnotixLabel();
            this.pictureBox2 = new ValnotixPictureBox();
            this.lblRecordWarnInfo = new ValnotixLabel();
            this.valnotixRotation = new ValnotixRotation();
            this.valnotixPanelCenterTop = new ValnotixPanel();
            this.btnAdaptView = new ValnotixButtonDefault();
            this.valnotixLabel2 = new ValnotixLabel();
            this.btnRecordView = new ValnotixButtonDefault();
            this.valnotixPanel1 = new ValnotixPanel();
            this.btnScreenShot = new ValnotixButtonDefault();
            this.valnotixPanelLeft = new ValnotixPanel();
            this.lbLogcat = new ValnotixListBox(this.components);
            this.valnotixPanelLeftTop = new ValnotixPanel();
            this.valnotixLoading = new ValnotixBusy();
            this.lblRecordTimeout = new ValnotixLabel();
            this.btnRecord = new ValnotixButtonDefault();
            this.valnotixPanelCenter.SuspendLayout();
            this.pnlRecordWarn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.valnotixPanelCenterTop.SuspendLayout();
            this.valnotixPanel1.SuspendLayout();
            this.valnotixPanelLeft.SuspendLayout();
            this.valnotixPanelLeftTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // valnotixPanelCenter
            // 
            this.valnotixPanelCenter.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanelCenter.Controls.Add(this.pnlRecordWarn);
            this.valnotixPanelCenter.Controls.Add(this.valnotixRotation);
            this.valnotixPanelCenter.Controls.Add(this.valnotixPanelCenterTop);
            this.valnotixPanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valnotixPanelCenter.Location = new System.Drawing.Point(284, 0);
            this.valnotixPanelCenter.Name = "valnotixPanelCenter";
            this.valnotixPanelCenter.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.valnotixPanelCenter.Size = new System.Drawing.Size(538, 508);
            this.valnotixPanelCenter.TabIndex = 1;
            // 
            // pnlRecordWarn
            // 
            this.pnlRecordWarn.BackColor = System.Drawing.Color.Transparent;
            this.pnlRecordWarn.BackgroundImage = Valnotix.NewClient.Properties.Resources.waiting;
            this.pnlRecordWarn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlRecordWarn.Controls.Add(this.lblRecordWarnCancel);
            this.pnlRecordWarn.Controls.Add(this.lblRecordWarnSend);
            this.pnlRecordWarn.Controls.Add(this.pictureBox2);
            this.pnlRecordWarn.Controls.Add(this.lblRecordWarnInfo);
            this.pnlRecordWarn.Location = new System.Drawing.Point(38, 116);
            this.pnlRecordWarn.Name = "pnlRecordWarn";
            this.pnlRecordWarn.Padding = new System.Windows.Forms.Padding(1);
            this.pnlRecordWarn.Size = new System.Drawing.Size(299, 141);
            this.pnlRecordWarn.TabIndex = 25;
            this.pnlRecordWarn.Visible = false;
            // 
            // lblRecordWarnCancel
            // 
            this.lblRecordWarnCancel.AutoSize = true;
            this.lblRecordWarnCancel.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordWarnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecordWarnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecordWarnCancel.ForeColor = System.Drawing.Color.FromArgb(103, 168, 18);
            this.lblRecordWarnCancel.Location = new System.Drawing.Point(221, 107);
            this.lblRecordWarnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.lblRecordWarnCancel.Name = "lblRecordWarnCancel";
            this.lblRecordWarnCancel.Size = new System.Drawing.Size(32, 17);
            this.lblRecordWarnCancel.TabIndex = 4;
            this.lblRecordWarnCancel.Text = "取消";
            this.lblRecordWarnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRecordWarnCancel.Click += new System.EventHandler(this.lblRecordWarnCancel_Click);
            // 
            // lblRecordWarnSend
            // 
            this.lblRecordWarnSend.AutoSize = true;
            this.lblRecordWarnSend.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordWarnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecordWarnSend.Font = new System.Drawing.Font("微软雅黑", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecordWarnSend.ForeColor = System.Drawing.Color.FromArgb(103, 168, 18);
            this.lblRecordWarnSend.Location = new System.Drawing.Point(93, 107);
            this.lblRecordWarnSend.Margin = new System.Windows.Forms.Padding(0);
            this.lblRecordWarnSend.Name = "lblRecordWarnSend";
            this.lblRecordWarnSend.Size = new System.Drawing.Size(80, 17);
            this.lblRecordWarnSend.TabIndex = 2;
            this.lblRecordWarnSend.Text = "发送邮件";
            this.lblRecordWarnSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRecordWarnSend.Click += new System.EventHandler(this.lblRecordWarnSend_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(18, 28);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // lblRecordWarnInfo
            // 
            this.lblRecordWarnInfo.AutoSize = true;
            this.lblRecordWarnInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordWarnInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecordWarnInfo.Location = new System.Drawing.Point(54, 26);
            this.lblRecordWarnInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblRecordWarnInfo.Name = "lblRecordWarnInfo";
            this.lblRecordWarnInfo.Size = new System.Drawing.Size(59, 17);
            this.lblRecordWarnInfo.TabIndex = 0;
            this.lblRecordWarnInfo.Text = "提示信息";
            this.lblRecordWarnInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixRotation
            // 
            this.valnotixRotation.BackColor = System.Drawing.Color.White;
            this.valnotixRotation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.valnotixRotation.FHeight = 469;
            this.valnotixRotation.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.valnotixRotation.FVScrollBottom = true;
            this.valnotixRotation.Location = new System.Drawing.Point(5, 37);
            this.valnotixRotation.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixRotation.MyHeight = 471;
            this.valnotixRotation.MyWidth = 533;
            this.valnotixRotation.Name = "valnotixRotation";
            this.valnotixRotation.SelectImageCount = 0;
            this.valnotixRotation.ShowCheckBox = false;
            this.valnotixRotation.Size = new System.Drawing.Size(533, 471);
            this.valnotixRotation.TabIndex = 2;
            // 
            // valnotixPanelCenterTop
            // 
            this.valnotixPanelCenterTop.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanelCenterTop.Controls.Add(this.btnAdaptView);
            this.valnotixPanelCenterTop.Controls.Add(this.valnotixLabel2);
            this.valnotixPanelCenterTop.Controls.Add(this.btnRecordView);
            this.valnotixPanelCenterTop.Controls.Add(this.valnotixPanel1);
            this.valnotixPanelCenterTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanelCenterTop.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanelCenterTop.Name = "valnotixPanelCenterTop";
            this.valnotixPanelCenterTop.Padding = new System.Windows.Forms.Padding(0, 2, 2, 5);
            this.valnotixPanelCenterTop.Size = new System.Drawing.Size(537, 33);
            this.valnotixPanelCenterTop.TabIndex = 1;
            // 
            // btnAdaptView
            // 
            this.btnAdaptView.BackColor = System.Drawing.Color.Transparent;
            this.btnAdaptView.BackImage = Valnotix.NewClient.Properties.Resources.shipeibutton;
            this.btnAdaptView.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnAdaptView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdaptView.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdaptView.FlatAppearance.BorderSize = 0;
            this.btnAdaptView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdaptView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdaptView.Location = new System.Drawing.Point(382, 2);
            this.btnAdaptView.Name = "btnAdaptView";
            this.btnAdaptView.Size = new System.Drawing.Size(69, 26);
            this.btnAdaptView.TabIndex = 4;
            this.btnAdaptView.Text = "屏幕适配";
            this.btnAdaptView.UseVisualStyleBackColor = false;
            this.btnAdaptView.Click += new System.EventHandler(this.btnAdaptView_Click);
            // 
            // valnotixLabel2
            // 
            this.valnotixLabel2.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.valnotixLabel2.Location = new System.Drawing.Point(451, 2);
            this.valnotixLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel2.Name = "valnotixLabel2";
            this.valnotixLabel2.Size = new System.Drawing.Size(15, 26);
            this.valnotixLabel2.TabIndex = 5;
            this.valnotixLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRecordView
            // 
            this.btnRecordView.BackColor = System.Drawing.Color.Transparent;
            this.btnRecordView.BackImage = Valnotix.NewClient.Properties.Resources.shipeibutton;
            this.btnRecordView.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRecordView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecordView.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRecordView.FlatAppearance.BorderSize = 0;
            this.btnRecordView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecordView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecordView.Location = new System.Drawing.Point(466, 2);
            this.btnRecordView.Name = "btnRecordView";
            this.btnRecordView.Size = new System.Drawing.Size(69, 26);
            this.btnRecordView.TabIndex = 3;
            this.btnRecordView.Text = "脚本管理";
            this.btnRecordView.UseVisualStyleBackColor = false;
            this.btnRecordView.Click += new System.EventHandler(this.btnRecordView_Click);
            // 
            // valnotixPanel1
            // 
            this.valnotixPanel1.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel1.Controls.Add(this.btnScreenShot);
            this.valnotixPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPanel1.Location = new System.Drawing.Point(0, 2);
            this.valnotixPanel1.Name = "valnotixPanel1";
            this.valnotixPanel1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.valnotixPanel1.Size = new System.Drawing.Size(84, 26);
            this.valnotixPanel1.TabIndex = 6;
            // 
            // btnScreenShot
            // 
            this.btnScreenShot.BackColor = System.Drawing.Color.Transparent;
            this.btnScreenShot.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnScreenShot.BackImage")));
            this.btnScreenShot.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnScreenShot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScreenShot.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnScreenShot.FlatAppearance.BorderSize = 0;
            this.btnScreenShot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScreenShot.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScreenShot.Location = new System.Drawing.Point(0, 1);
            this.btnScreenShot.Name = "btnScreenShot";
            this.btnScreenShot.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btnScreenShot.Size = new System.Drawing.Size(84, 25);
            this.btnScreenShot.TabIndex = 1;
            this.btnScreenShot.ThreeState = false;
            this.btnScreenShot.UseVisualStyleBackColor = false;
            this.btnScreenShot.Click += new System.EventHandler(this.btnScreenShot_Click);
            // 
            // valnotixPanelLeft
            // 
            this.valnotixPanelLeft.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanelLeft.Controls.Add(this.lbLogcat);
            this.valnotixPanelLeft.Controls.Add(this.valnotixPanelLeftTop);
            this.valnotixPanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPanelLeft.Location = new System.Drawing.Point(10, 0);
            this.valnotixPanelLeft.Name = "valnotixPanelLeft";
            this.valnotixPanelLeft.Padding = new System.Windows.Forms.Padding(0, 3, 5, 0);
            this.valnotixPanelLeft.Size = new System.Drawing.Size(274, 508);
            this.valnotixPanelLeft.TabIndex = 2;
            // 
            // lbLogcat
            // 
            this.lbLogcat.BackColor = System.Drawing.Color.White;
            this.lbLogcat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLogcat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbLogcat.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbLogcat.HorizontalScrollbar = true;
            this.lbLogcat.ImageList = null;
            this.lbLogcat.ItemHeight = 17;
            this.lbLogcat.Location = new System.Drawing.Point(0, 36);
            this.lbLogcat.Name = "lbLogcat";
            this.lbLogcat.Size = new System.Drawing.Size(269, 472);
            this.lbLogcat.TabIndex = 1;
            // 
            // valnotixPanelLeftTop
            // 
            this.valnotixPanelLeftTop.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanelLeftTop.Controls.Add(this.valnotixLoading);
            this.valnotixPanelLeftTop.Controls.Add(this.lblRecordTimeout);
            this.valnotixPanelLeftTop.Controls.Add(this.btnRecord);
            this.valnotixPanelLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanelLeftTop.Location = new System.Drawing.Point(0, 3);
            this.valnotixPanelLeftTop.Name = "valnotixPanelLeftTop";
            this.valnotixPanelLeftTop.Padding = new System.Windows.Forms.Padding(0, 1, 0, 7);
            this.valnotixPanelLeftTop.Size = new System.Drawing.Size(269, 33);
            this.valnotixPanelLeftTop.TabIndex = 0;
            // 
            // valnotixLoading
            // 
            this.valnotixLoading.Active = true;
            this.valnotixLoading.Color = System.Drawing.Color.FromArgb(36, 103, 142);
            this.valnotixLoading.InnerCircleRadius = 5;
            this.valnotixLoading.Location = new System.Drawing.Point(207, 4);
            this.valnotixLoading.Name = "valnotixLoading";
            this.valnotixLoading.NumberSpoke = 12;
            this.valnotixLoading.OuterCircleRadius = 11;
            this.valnotixLoading.RotationSpeed = 150;
            this.valnotixLoading.Size = new System.Drawing.Size(32, 23);
            this.valnotixLoading.SpokeThickness = 2;
            this.valnotixLoading.StylePreset = ValnotixBusy.StylePresets.MacOSX;
            this.valnotixLoading.TabIndex = 2;
            // 
            // lblRecordTimeout
            // 
            this.lblRecordTimeout.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordTimeout.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRecordTimeout.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRecordTimeout.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRecordTimeout.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblRecordTimeout.Location = new System.Drawing.Point(84, 1);
            this.lblRecordTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.lblRecordTimeout.Name = "lblRecordTimeout";
            this.lblRecordTimeout.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblRecordTimeout.Size = new System.Drawing.Size(119, 25);
            this.lblRecordTimeout.TabIndex = 1;
            this.lblRecordTimeout.Text = "00:00:00";
            this.lblRecordTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRecord
            // 
            this.btnRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnRecord.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnRecord.BackImage")));
            this.btnRecord.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecord.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRecord.FlatAppearance.BorderSize = 0;
            this.btnRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecord.Location = new System.Drawing.Point(0, 1);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(84, 25);
            this.btnRecord.TabIndex = 0;
            this.btnRecord.UseVisualStyleBackColor = false;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // ValnotixRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.valnotixPanelCenter);
            this.Controls.Add(this.valnotixPanelLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ValnotixRecord";
            this.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.Size = new System.Drawing.Size(832, 508);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ValnotixRecord_Paint);
            this.valnotixPanelCenter.ResumeLayout(false);
            this.pnlRecordWarn.ResumeLayout(false);
            this.pnlRecordWarn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.valnotixPanelCenterTop.ResumeLayout(false);
            this.valnotixPanel1.ResumeLayout(false);
            this.valnotixPanelLeft.ResumeLayout(false);
            this.valnotixPanelLeftTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// The style flags turn on double-buffered user painting so the stretched background
        /// redraws on resize. The button images set after InitializeComponent replace the ones
        /// loaded from resources.
        /// </summary>
        public ValnotixRecord()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            valnotixLoading.Visible = false;
            btnRecord.BackImage = Valnotix.NewClient.Properties.Resources.record_start;
            btnScreenShot.BackImage = Valnotix.NewClient.Properties.Resources.Screenshot;
        }

        /// <summary>
        /// The cast assumes the event args are always RecordScriptsShotImageEvent; the step id,
        /// image bytes and timestamp go straight to the screenshot strip.
        /// </summary>
        private void ScriptRecorder_RecordShotImage(object sender, EventArgs e)
        {
            RecordScriptsShotImageEvent Event = (RecordScriptsShotImageEvent)e;
            this.AddImageToForm(Event.StepID, Event.ImageData, Event.TimeStamp);
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            try
            {

                // Start branch, taken when no recording is active.
                if (!IsRecording)
                {

                    // A failed permission check returns before anything is cleared.
                    if (!Valnotix.NewClient.Util.Functions.CheckUserPermission(this.deviceInfo)) //判断用户权限
                        return;

                    //清空数据
                    valnotixRotation.Clear();
                    lbLogcat.Items.Clear();

                    // Nothing below runs unless the settings dialog returns OK; cancelling leaves
                    // the log and strip cleared but keeps the not-recording state.
                    using (frmRecordSet fset = new frmRecordSet(deviceInfo))
                    //脚本录制设置窗口
                    if (fset.ShowDialog() == DialogResult.OK)
                    {
                        // The recorder is created lazily and kept on the DeviceInfo, so later
                        // recordings reuse it; a platform name ending in "iOS" selects the iOS
                        // recorder.
                        if (deviceInfo.ScriptRecorder == null)
                        {
                            if (deviceInfo.SummaryDevice.SyspfName.EndsWith("iOS"))
                                deviceInfo.ScriptRecorder = new IosScriptRecorder(deviceInfo);
                            else
                                deviceInfo.ScriptRecorder = new ScriptRecorder(deviceInfo);
                            IsInitShotImageEvent = false;
                        }
                        //增加事件处理器(确保脚本录制的时候只处理一次消息)
                        if (!IsInitShotImageEvent)
                        {
                            deviceInfo.ScriptRecorder.RecordShotImage += ScriptRecorder_RecordShotImage;
                            IsInitShotImageEvent = true;
                        }


                        // From here on the control is in recording state even if no device is
                        // connected; only the actual start call and the start time depend on the
                        // device list.
                        btnRecord.Tag = 1;
                        btnRecord.BackImage = Valnotix.NewClient.Properties.Resources.record_stop;
                        IsRecording = true;

                        lbLogcat.Items.Clear();
                        valnotixRotation.Clear();

                        //隐藏询问框
                        SetRecordWarnHide();

                        // With an empty device list, StartedTime is left unchanged and no recorder
                        // is started, but the busy and recording notifications below still fire.
                        if (DevicesManager.Instance.GetDevicesList().Count > 0)
                        {
                            StartedTime = DateTime.Now.Ticks;

                            deviceInfo.ScriptRecorder.IsStopRecord = false;
                            deviceInfo.StartRecord();
                            valnotixLoading.Visible = true;
                        }

                        //系统通知
                        SetNotifyState(NotifyState.Busying);
                        SetDeviceState(DeviceOccupationState.Recording);
                    }

                }
                else
                {
                    // Stop branch. The device is paused while the save dialog is open, and the
                    // pause flag is cleared again on every exit path, including the lines after
                    // the catch.
                    if (deviceInfo != null)
                        deviceInfo.IsPause = true;

                    DialogResult result;
                    using (frmRecordSave fsave = new frmRecordSave(deviceInfo, valnotixRotation))
                        result = fsave.ShowDialog();

                    // Ignore means the user went back to recording: nothing is stopped and the
                    // control stays in recording state.
                    if (result != DialogResult.Ignore)
                    {
                        //停止录制消息
                        if (DevicesManager.Instance.GetDevicesList().Count > 0)
                        {
                            // StopRecord only asks the device to stop. The wait overlay shown
                            // below is closed within this control only by InitRecordState or
                            // SetShotImageButtonEnable(true).
                            deviceInfo.StopRecord();
                            valnotixLoading.Visible = false;
                        }
                        else
                            InitRecordState();

                        if (result == DialogResult.Cancel)
                            ValnotixWaiting.Instance.WaitShow(this, "正在取消录制脚本，请稍候...");

                        if (result == DialogResult.OK)
                            ValnotixWaiting.Instance.WaitShow(this, "正在保存录制脚本，请稍候...");
                    }


                    //停止暂停标志
                    if (deviceInfo != null)
                        deviceInfo.IsPause = false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either branch are logged and swallowed, so the control keeps
                // whatever state it had reached.
                Valnotix.Business.Log4.LogError("btnRecord_Click", ex);
            }
            if (deviceInfo != null)
                deviceInfo.IsPause = false;
        }

        private void SetRecordWarnHide()
        {
            pnlRecordWarn.Visible = false;
        }

        /// <summary>
        /// Raises OnNotifyStateChange only when something is subscribed; with no subscribers the
        /// call does nothing.
        /// </summary>
        private void SetNotifyState(NotifyState state)
        {
            if (OnNotifyStateChange != null)
            {
                //触发事件
                OnNotifyStateChange(this, new NotifyStateChangeEvent(state));
            }
        }

        private void SetDeviceState(DeviceOccupationState state)
        {
            if (OnDeviceStateChange != null)
            {
                //触发事件
                OnDeviceStateChange(this, new DeviceStateChangeEvent(state));
            }
        }

        /// <summary>
        /// The size check runs before adding, so the list holds at most 501 items: at 501 one is
        /// removed, then one is added. The type picks the color: 0 blue, 1 brown, 2 red, 3 or 4
        /// green, anything else blue.
        /// </summary>
        public void AppendMeaasgeToListBox(string msg, int type)
        {
            if (lbLogcat.Items.Count > 500)
                lbLogcat.Items.RemoveAt(0);

            Brush brush = Brushes.Black;

            switch (type)
            {
                case 0:
                    brush = Brushes.Blue;
                    break;
                case 1:
                    brush = Brushes.Brown;
                    break;
                case 2:
                    brush = Brushes.Red;
                    break;
                case 3:
                    brush = Brushes.Green;
                    break;
                case 4:
                    brush = Brushes.Green;
                    break;
                default:
                    brush = Brushes.Blue;
                    break;
            }
            lbLogcat.Items.Add(new ListBoxItem(msg, brush));

            // Scrolls so the newest line sits at the bottom. Visible rows are Height / ItemHeight,
            // so a 472-pixel list with 17-pixel rows shows 27 rows; with 100 items the top row
            // becomes 73.
            lbLogcat.TopIndex = lbLogcat.Items.Count - lbLogcat.Height / lbLogcat.ItemHeight;
        }

        private void AddImageToForm(int stepid, byte[] imagedata, long timestamp)
        {
            valnotixRotation.AddImage(stepid, imagedata, timestamp, false);
        }

        /// <summary>
        /// Turns the time elapsed since StartedTime into hh:mm:ss, and does nothing when no start
        /// time is pending.
        /// </summary>
        public void ShowCloudRunTimeout()
        {
            if (StartedTime == 0)
                return;

            long ticks = DateTime.Now.Ticks - StartedTime;
            // The elapsed ticks become a DateTime counted from its minimum value, so Hour, Minute
            // and Second read the duration: 3725 seconds shows 01:02:05. Past 24 hours the day
            // drops out and the hours start again from 00.
            DateTime time = new DateTime(ticks);

            string msg = string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hour, time.Minute, time.Second);
            lblRecordTimeout.Text = msg;
            // Clearing the start time makes later calls return early until a new recording sets it
            // again.
            StartedTime = 0;
        }

        /// <summary>
        /// Returns the control to idle: it clears the recording flag, closes the wait overlay,
        /// resets the button, spinner and time label, and announces the connected and free states.
        /// </summary>
        public void InitRecordState()
        {
            try
            {
                IsRecording = false;
                ValnotixWaiting.Instance.WaitClose();

                btnRecord.BackImage = Valnotix.NewClient.Properties.Resources.record_start;
                valnotixLoading.Visible = false;
                lblRecordTimeout.Text = "00:00:00";

                //系统通知
                SetNotifyState(NotifyState.Connected);
                SetDeviceState(DeviceOccupationState.Free);


                //将触发回放 设置为不可用
                foreach (ValnotixScreenshot screenshot in valnotixRotation.GetFlowLayoutPanel().Controls)
                {
                    ContextMenuStrip screenContextMenu = screenshot.ContextMenuStrip;
                    foreach (ToolStripItem item in screenContextMenu.Items)
                    {
                        if (item.Text == "取消设置")
                            item.Text = "设置";
                        if (item.Text == "取消触发回放")
                            item.Visible = false;
                    }
                }
                //隐藏询问框
                SetRecordWarnHide();

            }
            catch (Exception)
            {
                // Any exception ends the reset silently, so the steps after the failing one are
                // skipped.
                return;
            }
        }



        /// <summary>
        /// Last error code received by ShowRecordCmdError; the warning panel's send and cancel
        /// handlers read it to decide what to do.
        /// </summary>
        RecordError.ERROR_TYPE ErrorType;
        public void ShowRecordCmdError(int errorCode)
        {
            // The int is cast without a range check. ERROR_NONE hides the panel, the other three
            // known codes set a message and show it, and a value matching no case leaves the panel
            // as it is.
            ErrorType = (RecordError.ERROR_TYPE)errorCode;

            switch (ErrorType)
            {
                case RecordError.ERROR_TYPE.ERROR_NONE:
                    SetRecordWarnHide();
                    break;
                case RecordError.ERROR_TYPE.ERROR_SCRIPT:     //应用出错
                    lblRecordWarnInfo.Text = "被测应用无响应或未授信或不能启动，\n请到" + Common.SysDevicesLog + "设备日志\n进行分析问题原因,如果不能\n解决请您发送日志至官方QQ:10001000";
                    SetRecordWarnShow();
                    break;
                case RecordError.ERROR_TYPE.ERROR_DEVICE:   //设备出错
                    lblRecordWarnInfo.Text = "您正在操作的设备出现问题，请先将您的设备断开连接，再重新插拔设备，然后重新运行脚本。\n如果还是不行，可能是设备兼容性有问题\n请到" + Common.SysDevicesLog + "设备日志\n进行分析问题原因,如果不能\n解决请您发送日志至官方QQ:10001000"; ;
                    SetRecordWarnShow();
                    break;
                case RecordError.ERROR_TYPE.ERROR_COMMON:   //拖拽异常
                    lblRecordWarnInfo.Text = "录制过程中出现操作异常，\n您可以继续录制，\n或发送日志进行分析。";
                    SetRecordWarnShow();
                    break;
            }
        }

        private void SetRecordWarnShow()
        {
            pnlRecordWarn.Visible = true;
        }

        /// <summary>
        /// While a recorder exists and has not been stopped, the shot goes into the recording
        /// through AddRecordImage; otherwise AddNormalImage adds a plain screenshot.
        /// </summary>
        private void btnScreenShot_Click(object sender, EventArgs e)
        {
            try
            {
                if (deviceInfo == null)
                    return;

                if (deviceInfo.ScriptRecorder != null && !deviceInfo.ScriptRecorder.IsStopRecord)
                    valnotixRotation.AddRecordImage(deviceInfo);
                else
                    valnotixRotation.AddNormalImage(deviceInfo);
            }
            catch (Exception ex)
            {
                Valnotix.Business.Log4.LogError("btnScreenShot_Click", ex);
                return;
            }
        }

        /// <summary>
        /// Sets the time label to the given text as is, unlike ShowCloudRunTimeout, which computes
        /// it.
        /// </summary>
        public void ShowRecordTimeOut(string msg)
        {
            lblRecordTimeout.Text = msg;
        }

        /// <summary>
        /// 自适应标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdaptView_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a web page in the default browser with the current web auth token appended
                // to the query; any failure to start it is ignored.
                Process.Start("https://www.devicecloud.example/tester.html#/device?current=byOperation&authtoken=" + GlobalVars.m_web_authtoken + "&utm_source=xuniji_pingmuchicun");
            }
            catch { }
        }

        /// <summary>
        /// 录制页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRecordView_Click(object sender, EventArgs e)
        {
            // The scripts directory is created first, so the viewer opens on an existing path.
            string scriptsDirPath = Common.GetLocalScriptsDirPath();
            Common.CreateDir(scriptsDirPath);
            using (frmBinaryFileView fbfv = new frmBinaryFileView(scriptsDirPath, "", false))
                fbfv.ShowDialog();
        }

        /// <summary>
        /// Enabling also closes the wait overlay; disabling leaves the overlay as it is.
        /// </summary>
        public void SetShotImageButtonEnable(bool enable)
        {
            if (enable)
                ValnotixWaiting.Instance.WaitClose();
            btnScreenShot.Enabled = enable;
        }

        /// <summary>
        /// A negative index clears the strip; otherwise the recorder's image at that index is shown
        /// if it exists.
        /// </summary>
        public void ShowRecordAutoImage(int index)
        {
            try
            {
                if (index < 0)
                    this.valnotixRotation.Clear();
                else
                {
                    if (GlobalVars.m_device_list.Count > 0)
                    {
                        DeviceInfo pDeviceInfo = deviceInfo;
                        // Count >= index + 1 keeps the index in range: with 3 images, index 2 is
                        // shown and index 3 is skipped. The device-list check above reads the
                        // global list, while the image comes from this control's deviceInfo.
                        if (pDeviceInfo.ScriptRecorder != null && pDeviceInfo.ScriptRecorder.ImageList != null && pDeviceInfo.ScriptRecorder.ImageList.Count >= (index + 1))
                        {
                            try
                            {
                                valnotixRotation.ShowImage(pDeviceInfo.ScriptRecorder.ImageList[index], false);
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Re-sizes the screenshot strip on every paint: it sits 3 pixels below the center top bar,
        /// matches the log list's height and is 3 pixels wider than the bar.
        /// </summary>
        private void ValnotixRecord_Paint(object sender, PaintEventArgs e)
        {
            valnotixRotation.Left = 0;
            valnotixRotation.Top = this.valnotixPanelCenterTop.Height + 3;
            valnotixRotation.Height = this.lbLogcat.Height;
            valnotixRotation.Width = this.valnotixPanelCenterTop.Width + 3;
        }
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRecordWarnSend_Click(object sender, EventArgs e)
        {
            // Ends the recording the same way a finished stop does, then builds a SendMail from
            // the device and the stored error type; the object is not kept, and all exceptions are
            // ignored.
            try
            {
                if (GlobalVars.m_device_list.Count > 0)
                {
                    deviceInfo.StopRecord();
                    valnotixLoading.Visible = false;
                }
                InitRecordState();

                new SendMail(deviceInfo, ErrorType);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 录制页错误 继续执行脚本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRecordWarnCancel_Click(object sender, EventArgs e)
        {
            //ERROR_DEVICE,              // 设备（没有开启插桩导致持续错误/  插桩经发送结束后设备错误/ 设备有界面弹框    结束录制 
            //ERROR_SCRIPT               // 应用无响应 结束录制 
            if (ErrorType == RecordError.ERROR_TYPE.ERROR_DEVICE || ErrorType == RecordError.ERROR_TYPE.ERROR_SCRIPT)
            {
                // For device and script errors, cancelling ends the recording: the device is
                // stopped if any is connected, and the control returns to idle.
                try
                {
                    if (GlobalVars.m_device_list.Count > 0)
                    {
                        deviceInfo.StopRecord();
                        valnotixLoading.Visible = false;
                    }
                    InitRecordState();
                }
                catch
                {
                }
            }
            else if (ErrorType == RecordError.ERROR_TYPE.ERROR_COMMON) //拖拽是异常
            {
                // For the common error the recording continues and only the warning panel is
                // hidden; other error types do nothing here.
                SetRecordWarnHide();
            }
        }
    }
}
