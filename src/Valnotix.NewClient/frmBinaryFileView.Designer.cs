using System.Windows.Forms;
using System.Drawing;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    partial class frmBinaryFileView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBinaryFileView));
            this.pnlLeft = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.pnlFiles = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.tvFiles = new System.Windows.Forms.TreeView();
            this.cmsDirOpen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDel = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.valnotixPanelLeftTop = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixLabel1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixPictureBox2 = new Valnotix.NewClient.Controls.ValnotixPictureBox();
            this.valnotixLabel2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixPictureBox1 = new Valnotix.NewClient.Controls.ValnotixPictureBox();
            this.valnotixPictureBox3 = new Valnotix.NewClient.Controls.ValnotixPictureBox();
            this.valnotixLabel3 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.btnSubmit = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.btnRun = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.irRecord = new Valnotix.NewClient.Controls.ValnotixRotation();
            this.btnRecordLogsView = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.label3 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label4 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label5 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label7 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label11 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblSdkVer2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblBrandName2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblScreenDpi2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblOperatorCode2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblCpuFreq2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblNetType2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblCpuInfo2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label30 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label31 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblMem2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label35 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblSdCard2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label38 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.btnDetailDevice2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixPanel9 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.irRun = new Valnotix.NewClient.Controls.ValnotixRotation();
            this.valnotixFlowLayoutPanel = new Valnotix.NewClient.Controls.ValnotixFlowLayoutPanel(this.components);
            this.valnotixPanel10 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.btnRunLogsView = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.valnotixLabel7 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.btnExit = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.lblDetailApp = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblMinVer = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblPackageName = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnDetailDevice1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label8 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label6 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label12 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label10 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label9 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblSdkVer1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblBrandName1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblScreenDpi1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblOperatorCode1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblCpuFreq1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblNetType1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblCpuInfo1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label13 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label18 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblMem1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label19 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblSdCard1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label15 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixPanel1 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixPanel2 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixLabel4 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixPanel3 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixPanel4 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixLabel5 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixPanel5 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixPanel6 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixLabel6 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixPanel7 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixPanel8 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixLabel8 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.pnlLeft.SuspendLayout();
            this.pnlFiles.SuspendLayout();
            this.cmsDirOpen.SuspendLayout();
            this.valnotixPanelLeftTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox3)).BeginInit();
            this.valnotixPanel9.SuspendLayout();
            this.irRun.SuspendLayout();
            this.valnotixPanel10.SuspendLayout();
            this.valnotixPanel1.SuspendLayout();
            this.valnotixPanel2.SuspendLayout();
            this.valnotixPanel3.SuspendLayout();
            this.valnotixPanel4.SuspendLayout();
            this.valnotixPanel5.SuspendLayout();
            this.valnotixPanel6.SuspendLayout();
            this.valnotixPanel7.SuspendLayout();
            this.valnotixPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.AutoSize = true;
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.Controls.Add(this.pnlFiles);
            this.pnlLeft.Controls.Add(this.valnotixPanelLeftTop);
            this.pnlLeft.Location = new System.Drawing.Point(14, 39);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(1);
            this.pnlLeft.Size = new System.Drawing.Size(263, 647);
            this.pnlLeft.TabIndex = 5;
            // 
            // pnlFiles
            // 
            this.pnlFiles.AutoScroll = true;
            this.pnlFiles.BackColor = System.Drawing.Color.White;
            this.pnlFiles.Controls.Add(this.tvFiles);
            this.pnlFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFiles.Location = new System.Drawing.Point(1, 26);
            this.pnlFiles.Name = "pnlFiles";
            this.pnlFiles.Padding = new System.Windows.Forms.Padding(1);
            this.pnlFiles.Size = new System.Drawing.Size(261, 620);
            this.pnlFiles.TabIndex = 6;
            this.pnlFiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlFiles_MouseClick);
            // 
            // tvFiles
            // 
            this.tvFiles.BackColor = System.Drawing.Color.White;
            this.tvFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvFiles.ContextMenuStrip = this.cmsDirOpen;
            this.tvFiles.HideSelection = false;
            this.tvFiles.ImageIndex = 0;
            this.tvFiles.ImageList = this.imageList1;
            this.tvFiles.Location = new System.Drawing.Point(4, 4);
            this.tvFiles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tvFiles.Name = "tvFiles";
            this.tvFiles.Scrollable = false;
            this.tvFiles.SelectedImageIndex = 0;
            this.tvFiles.ShowNodeToolTips = true;
            this.tvFiles.Size = new System.Drawing.Size(252, 612);
            this.tvFiles.TabIndex = 1;
            this.tvFiles.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvFiles_AfterCollapse);
            this.tvFiles.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvFiles_AfterExpand);
            this.tvFiles.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvFiles_BeforeSelect);
            this.tvFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvFiles_MouseDown);
            this.tvFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tvFiles_MouseMove);
            // 
            // cmsDirOpen
            // 
            this.cmsDirOpen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShow,
            this.toolStripSeparator1,
            this.tsmiDel});
            this.cmsDirOpen.Name = "cmsDirOpen";
            this.cmsDirOpen.Size = new System.Drawing.Size(161, 54);
            this.cmsDirOpen.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDirOpen_Opening);
            // 
            // tsmiShow
            // 
            this.tsmiShow.Name = "tsmiShow";
            this.tsmiShow.Size = new System.Drawing.Size(160, 22);
            this.tsmiShow.Text = "显示文件及路径";
            this.tsmiShow.Click += new System.EventHandler(this.tsmiShow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // tsmiDel
            // 
            this.tsmiDel.Name = "tsmiDel";
            this.tsmiDel.Size = new System.Drawing.Size(160, 22);
            this.tsmiDel.Text = "删除脚本和报告";
            this.tsmiDel.Click += new System.EventHandler(this.tsmiDel_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ż˝±´ (2) - ˛©˛©.png");
            this.imageList1.Images.SetKeyName(1, "2Ổ̀. - ˛©˛©.png");
            this.imageList1.Images.SetKeyName(2, "ĘĐ»ú - ˛©˛©.png");
            // 
            // valnotixPanelLeftTop
            // 
            this.valnotixPanelLeftTop.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanelLeftTop.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitlebg;
            this.valnotixPanelLeftTop.Controls.Add(this.valnotixLabel1);
            this.valnotixPanelLeftTop.Controls.Add(this.valnotixPictureBox2);
            this.valnotixPanelLeftTop.Controls.Add(this.valnotixLabel2);
            this.valnotixPanelLeftTop.Controls.Add(this.valnotixPictureBox1);
            this.valnotixPanelLeftTop.Controls.Add(this.valnotixPictureBox3);
            this.valnotixPanelLeftTop.Controls.Add(this.valnotixLabel3);
            this.valnotixPanelLeftTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanelLeftTop.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanelLeftTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.valnotixPanelLeftTop.Name = "valnotixPanelLeftTop";
            this.valnotixPanelLeftTop.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.valnotixPanelLeftTop.Size = new System.Drawing.Size(261, 25);
            this.valnotixPanelLeftTop.TabIndex = 0;
            // 
            // valnotixLabel1
            // 
            this.valnotixLabel1.AutoSize = true;
            this.valnotixLabel1.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel1.Location = new System.Drawing.Point(21, 4);
            this.valnotixLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel1.Name = "valnotixLabel1";
            this.valnotixLabel1.Size = new System.Drawing.Size(68, 17);
            this.valnotixLabel1.TabIndex = 6;
            this.valnotixLabel1.Text = "脚本文件位置";
            this.valnotixLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixPictureBox2
            // 
            this.valnotixPictureBox2.Image = global::Valnotix.NewClient.Properties.Resources.treerun1;
            this.valnotixPictureBox2.Location = new System.Drawing.Point(95, 5);
            this.valnotixPictureBox2.Name = "valnotixPictureBox2";
            this.valnotixPictureBox2.Size = new System.Drawing.Size(12, 14);
            this.valnotixPictureBox2.TabIndex = 1;
            this.valnotixPictureBox2.TabStop = false;
            // 
            // valnotixLabel2
            // 
            this.valnotixLabel2.AutoSize = true;
            this.valnotixLabel2.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel2.Location = new System.Drawing.Point(108, 3);
            this.valnotixLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel2.Name = "valnotixLabel2";
            this.valnotixLabel2.Size = new System.Drawing.Size(80, 17);
            this.valnotixLabel2.TabIndex = 4;
            this.valnotixLabel2.Text = "运行日志位置";
            this.valnotixLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixPictureBox1
            // 
            this.valnotixPictureBox1.Image = global::Valnotix.NewClient.Properties.Resources.treerecord1;
            this.valnotixPictureBox1.Location = new System.Drawing.Point(6, 5);
            this.valnotixPictureBox1.Name = "valnotixPictureBox1";
            this.valnotixPictureBox1.Size = new System.Drawing.Size(12, 14);
            this.valnotixPictureBox1.TabIndex = 0;
            this.valnotixPictureBox1.TabStop = false;
            // 
            // valnotixPictureBox3
            // 
            this.valnotixPictureBox3.Image = global::Valnotix.NewClient.Properties.Resources.treeno1;
            this.valnotixPictureBox3.Location = new System.Drawing.Point(198, 5);
            this.valnotixPictureBox3.Name = "valnotixPictureBox3";
            this.valnotixPictureBox3.Size = new System.Drawing.Size(12, 14);
            this.valnotixPictureBox3.TabIndex = 2;
            this.valnotixPictureBox3.TabStop = false;
            // 
            // valnotixLabel3
            // 
            this.valnotixLabel3.AutoSize = true;
            this.valnotixLabel3.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel3.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel3.Location = new System.Drawing.Point(211, 3);
            this.valnotixLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel3.Name = "valnotixLabel3";
            this.valnotixLabel3.Size = new System.Drawing.Size(32, 17);
            this.valnotixLabel3.TabIndex = 5;
            this.valnotixLabel3.Text = "无";
            this.valnotixLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BackImage = global::Valnotix.NewClient.Properties.Resources.bt_detault4;
            this.btnSubmit.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSubmit.Location = new System.Drawing.Point(847, 45);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(113, 32);
            this.btnSubmit.TabIndex = 7;
            this.btnSubmit.Text = "转换为Web脚本";
            this.btnSubmit.ThreeState = false;
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnRun
            // 
            this.btnRun.BackColor = System.Drawing.Color.Transparent;
            this.btnRun.BackImage = global::Valnotix.NewClient.Properties.Resources.bt_detault4;
            this.btnRun.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRun.Enabled = false;
            this.btnRun.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRun.Location = new System.Drawing.Point(848, 88);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(113, 32);
            this.btnRun.TabIndex = 8;
            this.btnRun.Text = "在iOS设备上运行";
            this.btnRun.ThreeState = false;
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // irRecord
            // 
            this.irRecord.BackColor = System.Drawing.Color.Transparent;
            this.irRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.irRecord.FHeight = 141;
            this.irRecord.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.irRecord.FVScrollBottom = false;
            this.irRecord.Location = new System.Drawing.Point(1, 24);
            this.irRecord.Margin = new System.Windows.Forms.Padding(0);
            this.irRecord.MyHeight = 146;
            this.irRecord.MyWidth = 677;
            this.irRecord.Name = "irRecord";
            this.irRecord.Padding = new System.Windows.Forms.Padding(1, 5, 1, 0);
            this.irRecord.SelectImageCount = 0;
            this.irRecord.ShowCheckBox = false;
            this.irRecord.Size = new System.Drawing.Size(677, 146);
            this.irRecord.TabIndex = 1;
            // 
            // btnRecordLogsView
            // 
            this.btnRecordLogsView.BackColor = System.Drawing.Color.Transparent;
            this.btnRecordLogsView.BackImage = global::Valnotix.NewClient.Properties.Resources.showlogs;
            this.btnRecordLogsView.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRecordLogsView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecordLogsView.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRecordLogsView.Enabled = false;
            this.btnRecordLogsView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRecordLogsView.Location = new System.Drawing.Point(595, 1);
            this.btnRecordLogsView.Name = "btnRecordLogsView";
            this.btnRecordLogsView.Size = new System.Drawing.Size(62, 20);
            this.btnRecordLogsView.TabIndex = 11;
            this.btnRecordLogsView.ThreeState = false;
            this.btnRecordLogsView.UseVisualStyleBackColor = false;
            this.btnRecordLogsView.Click += new System.EventHandler(this.btnRecordLogsView_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(4, 48);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.TabIndex = 35;
            this.label3.Text = "设备品牌：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(5, 29);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 36;
            this.label4.Text = "系统：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(4, 67);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 37;
            this.label5.Text = "分辨率：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(4, 181);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 38;
            this.label7.Text = "运营商：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(4, 162);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 17);
            this.label11.TabIndex = 39;
            this.label11.Text = "网络类型：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSdkVer2
            // 
            this.lblSdkVer2.AutoSize = true;
            this.lblSdkVer2.BackColor = System.Drawing.Color.Transparent;
            this.lblSdkVer2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSdkVer2.Location = new System.Drawing.Point(78, 29);
            this.lblSdkVer2.Margin = new System.Windows.Forms.Padding(0);
            this.lblSdkVer2.Name = "lblSdkVer2";
            this.lblSdkVer2.Size = new System.Drawing.Size(0, 17);
            this.lblSdkVer2.TabIndex = 40;
            this.lblSdkVer2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBrandName2
            // 
            this.lblBrandName2.AutoSize = true;
            this.lblBrandName2.BackColor = System.Drawing.Color.Transparent;
            this.lblBrandName2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBrandName2.Location = new System.Drawing.Point(79, 48);
            this.lblBrandName2.Margin = new System.Windows.Forms.Padding(0);
            this.lblBrandName2.Name = "lblBrandName2";
            this.lblBrandName2.Size = new System.Drawing.Size(0, 17);
            this.lblBrandName2.TabIndex = 41;
            this.lblBrandName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScreenDpi2
            // 
            this.lblScreenDpi2.AutoSize = true;
            this.lblScreenDpi2.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenDpi2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblScreenDpi2.Location = new System.Drawing.Point(78, 67);
            this.lblScreenDpi2.Margin = new System.Windows.Forms.Padding(0);
            this.lblScreenDpi2.Name = "lblScreenDpi2";
            this.lblScreenDpi2.Size = new System.Drawing.Size(0, 17);
            this.lblScreenDpi2.TabIndex = 42;
            this.lblScreenDpi2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOperatorCode2
            // 
            this.lblOperatorCode2.AutoSize = true;
            this.lblOperatorCode2.BackColor = System.Drawing.Color.Transparent;
            this.lblOperatorCode2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOperatorCode2.Location = new System.Drawing.Point(78, 181);
            this.lblOperatorCode2.Margin = new System.Windows.Forms.Padding(0);
            this.lblOperatorCode2.Name = "lblOperatorCode2";
            this.lblOperatorCode2.Size = new System.Drawing.Size(0, 17);
            this.lblOperatorCode2.TabIndex = 43;
            this.lblOperatorCode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCpuFreq2
            //
            this.lblCpuFreq2.AutoSize = true;
            this.lblCpuFreq2.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuFreq2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCpuFreq2.Location = new System.Drawing.Point(78, 143);
            this.lblCpuFreq2.Margin = new System.Windows.Forms.Padding(0);
            this.lblCpuFreq2.Name = "lblCpuFreq2";
            this.lblCpuFreq2.Size = new System.Drawing.Size(0, 17);
            this.lblCpuFreq2.TabIndex = 52;
            this.lblCpuFreq2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetType2
            // 
            this.lblNetType2.AutoSize = true;
            this.lblNetType2.BackColor = System.Drawing.Color.Transparent;
            this.lblNetType2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNetType2.Location = new System.Drawing.Point(78, 162);
            this.lblNetType2.Margin = new System.Windows.Forms.Padding(0);
            this.lblNetType2.Name = "lblNetType2";
            this.lblNetType2.Size = new System.Drawing.Size(0, 17);
            this.lblNetType2.TabIndex = 44;
            this.lblNetType2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCpuInfo2
            // 
            this.lblCpuInfo2.AutoSize = true;
            this.lblCpuInfo2.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuInfo2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCpuInfo2.Location = new System.Drawing.Point(78, 124);
            this.lblCpuInfo2.Margin = new System.Windows.Forms.Padding(0);
            this.lblCpuInfo2.Name = "lblCpuInfo2";
            this.lblCpuInfo2.Size = new System.Drawing.Size(0, 17);
            this.lblCpuInfo2.TabIndex = 51;
            this.lblCpuInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label30.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(4, 86);
            this.label30.Margin = new System.Windows.Forms.Padding(0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(68, 17);
            this.label30.TabIndex = 45;
            this.label30.Text = "剩余内存：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label31.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(4, 143);
            this.label31.Margin = new System.Windows.Forms.Padding(0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 17);
            this.label31.TabIndex = 50;
            this.label31.Text = "主频：";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMem2
            // 
            this.lblMem2.AutoSize = true;
            this.lblMem2.BackColor = System.Drawing.Color.Transparent;
            this.lblMem2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMem2.Location = new System.Drawing.Point(78, 86);
            this.lblMem2.Margin = new System.Windows.Forms.Padding(0);
            this.lblMem2.Name = "lblMem2";
            this.lblMem2.Size = new System.Drawing.Size(0, 17);
            this.lblMem2.TabIndex = 46;
            this.lblMem2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label35.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(4, 124);
            this.label35.Margin = new System.Windows.Forms.Padding(0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(68, 17);
            this.label35.TabIndex = 49;
            this.label35.Text = "CPU类型：";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSdCard2
            // 
            this.lblSdCard2.AutoSize = true;
            this.lblSdCard2.BackColor = System.Drawing.Color.Transparent;
            this.lblSdCard2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSdCard2.Location = new System.Drawing.Point(78, 105);
            this.lblSdCard2.Margin = new System.Windows.Forms.Padding(0);
            this.lblSdCard2.Name = "lblSdCard2";
            this.lblSdCard2.Size = new System.Drawing.Size(0, 17);
            this.lblSdCard2.TabIndex = 48;
            this.lblSdCard2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label38.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new System.Drawing.Point(4, 105);
            this.label38.Margin = new System.Windows.Forms.Padding(0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(48, 17);
            this.label38.TabIndex = 47;
            this.label38.Text = "SD卡：";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDetailDevice2
            // 
            this.btnDetailDevice2.AutoSize = true;
            this.btnDetailDevice2.BackColor = System.Drawing.Color.Transparent;
            this.btnDetailDevice2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDetailDevice2.Enabled = false;
            this.btnDetailDevice2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(131)))));
            this.btnDetailDevice2.Location = new System.Drawing.Point(253, 4);
            this.btnDetailDevice2.Margin = new System.Windows.Forms.Padding(0);
            this.btnDetailDevice2.Name = "btnDetailDevice2";
            this.btnDetailDevice2.Size = new System.Drawing.Size(74, 17);
            this.btnDetailDevice2.TabIndex = 8;
            this.btnDetailDevice2.Text = "详细设备信息";
            this.btnDetailDevice2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetailDevice2.Click += new System.EventHandler(this.btnDetailDevice2_Click);
            // 
            // valnotixPanel9
            // 
            this.valnotixPanel9.BackColor = System.Drawing.SystemColors.Control;
            this.valnotixPanel9.Controls.Add(this.irRun);
            this.valnotixPanel9.Controls.Add(this.valnotixPanel10);
            this.valnotixPanel9.Location = new System.Drawing.Point(284, 517);
            this.valnotixPanel9.Name = "valnotixPanel9";
            this.valnotixPanel9.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.valnotixPanel9.Size = new System.Drawing.Size(679, 170);
            this.valnotixPanel9.TabIndex = 8;
            // 
            // irRun
            // 
            this.irRun.BackColor = System.Drawing.Color.Transparent;
            this.irRun.Controls.Add(this.valnotixFlowLayoutPanel);
            this.irRun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.irRun.FHeight = 141;
            this.irRun.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.irRun.FVScrollBottom = false;
            this.irRun.Location = new System.Drawing.Point(1, 24);
            this.irRun.Margin = new System.Windows.Forms.Padding(0);
            this.irRun.MyHeight = 146;
            this.irRun.MyWidth = 677;
            this.irRun.Name = "irRun";
            this.irRun.Padding = new System.Windows.Forms.Padding(1, 5, 1, 0);
            this.irRun.SelectImageCount = 0;
            this.irRun.ShowCheckBox = false;
            this.irRun.Size = new System.Drawing.Size(677, 146);
            this.irRun.TabIndex = 2;
            // 
            // valnotixFlowLayoutPanel
            // 
            this.valnotixFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valnotixFlowLayoutPanel.Location = new System.Drawing.Point(1, 5);
            this.valnotixFlowLayoutPanel.Name = "valnotixFlowLayoutPanel";
            this.valnotixFlowLayoutPanel.Size = new System.Drawing.Size(675, 141);
            this.valnotixFlowLayoutPanel.TabIndex = 1;
            // 
            // valnotixPanel10
            // 
            this.valnotixPanel10.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel10.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitelplat;
            this.valnotixPanel10.Controls.Add(this.btnRunLogsView);
            this.valnotixPanel10.Controls.Add(this.valnotixLabel7);
            this.valnotixPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanel10.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanel10.Name = "valnotixPanel10";
            this.valnotixPanel10.Padding = new System.Windows.Forms.Padding(5, 1, 20, 2);
            this.valnotixPanel10.Size = new System.Drawing.Size(677, 23);
            this.valnotixPanel10.TabIndex = 0;
            // 
            // btnRunLogsView
            // 
            this.btnRunLogsView.BackColor = System.Drawing.Color.Transparent;
            this.btnRunLogsView.BackImage = global::Valnotix.NewClient.Properties.Resources.showlogs;
            this.btnRunLogsView.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnRunLogsView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRunLogsView.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRunLogsView.Enabled = false;
            this.btnRunLogsView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRunLogsView.Location = new System.Drawing.Point(595, 1);
            this.btnRunLogsView.Name = "btnRunLogsView";
            this.btnRunLogsView.Size = new System.Drawing.Size(62, 20);
            this.btnRunLogsView.TabIndex = 12;
            this.btnRunLogsView.ThreeState = false;
            this.btnRunLogsView.UseVisualStyleBackColor = false;
            this.btnRunLogsView.Click += new System.EventHandler(this.btnRunLogsView_Click);
            // 
            // valnotixLabel7
            // 
            this.valnotixLabel7.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel7.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixLabel7.Location = new System.Drawing.Point(5, 1);
            this.valnotixLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel7.Name = "valnotixLabel7";
            this.valnotixLabel7.Size = new System.Drawing.Size(92, 20);
            this.valnotixLabel7.TabIndex = 6;
            this.valnotixLabel7.Text = "执行过程数据";
            this.valnotixLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.BackImage = global::Valnotix.NewClient.Properties.Resources.btn_Default;
            this.btnExit.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(862, 691);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(93, 30);
            this.btnExit.TabIndex = 30023;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblDetailApp
            // 
            this.lblDetailApp.AutoSize = true;
            this.lblDetailApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDetailApp.Enabled = false;
            this.lblDetailApp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDetailApp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(131)))));
            this.lblDetailApp.Location = new System.Drawing.Point(468, 4);
            this.lblDetailApp.Name = "lblDetailApp";
            this.lblDetailApp.Size = new System.Drawing.Size(74, 17);
            this.lblDetailApp.TabIndex = 30038;
            this.lblDetailApp.Text = "详细应用信息";
            this.lblDetailApp.Click += new System.EventHandler(this.lblDetailApp_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.Location = new System.Drawing.Point(5, 28);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(68, 17);
            this.label33.TabIndex = 30039;
            this.label33.Text = "应用名称：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(268, 30);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 17);
            this.label23.TabIndex = 30042;
            this.label23.Text = "版本要求";
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Location = new System.Drawing.Point(69, 28);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(0, 17);
            this.lblAppName.TabIndex = 30043;
            // 
            // lblMinVer
            // 
            this.lblMinVer.AutoSize = true;
            this.lblMinVer.Location = new System.Drawing.Point(268, 46);
            this.lblMinVer.Name = "lblMinVer";
            this.lblMinVer.Size = new System.Drawing.Size(44, 17);
            this.lblMinVer.TabIndex = 30046;
            this.lblMinVer.Text = "label6";
            // 
            // lblFileSize
            // 
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.Location = new System.Drawing.Point(69, 47);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(0, 17);
            this.lblFileSize.TabIndex = 30045;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(5, 46);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 17);
            this.label26.TabIndex = 30041;
            this.label26.Text = "文件大小：";
            // 
            // lblPackageName
            // 
            this.lblPackageName.AutoSize = true;
            this.lblPackageName.Location = new System.Drawing.Point(69, 63);
            this.lblPackageName.Name = "lblPackageName";
            this.lblPackageName.Size = new System.Drawing.Size(0, 17);
            this.lblPackageName.TabIndex = 30044;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(5, 63);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(44, 17);
            this.label32.TabIndex = 30040;
            this.label32.Text = "包名：";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(325, 30);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(0, 17);
            this.lblVersion.TabIndex = 30047;
            // 
            // btnDetailDevice1
            // 
            this.btnDetailDevice1.AutoSize = true;
            this.btnDetailDevice1.BackColor = System.Drawing.Color.Transparent;
            this.btnDetailDevice1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDetailDevice1.Enabled = false;
            this.btnDetailDevice1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(89)))), ((int)(((byte)(131)))));
            this.btnDetailDevice1.Location = new System.Drawing.Point(257, 4);
            this.btnDetailDevice1.Margin = new System.Windows.Forms.Padding(0);
            this.btnDetailDevice1.Name = "btnDetailDevice1";
            this.btnDetailDevice1.Size = new System.Drawing.Size(74, 17);
            this.btnDetailDevice1.TabIndex = 30049;
            this.btnDetailDevice1.Text = "详细设备信息";
            this.btnDetailDevice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetailDevice1.Click += new System.EventHandler(this.btnDetailDevice1_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(6, 51);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 17);
            this.label8.TabIndex = 30050;
            this.label8.Text = "设备品牌：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(7, 32);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 17);
            this.label6.TabIndex = 30051;
            this.label6.Text = "系统：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(6, 70);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(56, 17);
            this.label12.TabIndex = 30052;
            this.label12.Text = "分辨率：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(6, 184);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 30053;
            this.label10.Text = "运营商：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(6, 165);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 17);
            this.label9.TabIndex = 30054;
            this.label9.Text = "网络类型：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSdkVer1
            // 
            this.lblSdkVer1.AutoSize = true;
            this.lblSdkVer1.BackColor = System.Drawing.Color.Transparent;
            this.lblSdkVer1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSdkVer1.Location = new System.Drawing.Point(80, 32);
            this.lblSdkVer1.Margin = new System.Windows.Forms.Padding(0);
            this.lblSdkVer1.Name = "lblSdkVer1";
            this.lblSdkVer1.Size = new System.Drawing.Size(0, 17);
            this.lblSdkVer1.TabIndex = 30055;
            this.lblSdkVer1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBrandName1
            // 
            this.lblBrandName1.AutoSize = true;
            this.lblBrandName1.BackColor = System.Drawing.Color.Transparent;
            this.lblBrandName1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBrandName1.Location = new System.Drawing.Point(81, 51);
            this.lblBrandName1.Margin = new System.Windows.Forms.Padding(0);
            this.lblBrandName1.Name = "lblBrandName1";
            this.lblBrandName1.Size = new System.Drawing.Size(0, 17);
            this.lblBrandName1.TabIndex = 30056;
            this.lblBrandName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScreenDpi1
            // 
            this.lblScreenDpi1.AutoSize = true;
            this.lblScreenDpi1.BackColor = System.Drawing.Color.Transparent;
            this.lblScreenDpi1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblScreenDpi1.Location = new System.Drawing.Point(80, 70);
            this.lblScreenDpi1.Margin = new System.Windows.Forms.Padding(0);
            this.lblScreenDpi1.Name = "lblScreenDpi1";
            this.lblScreenDpi1.Size = new System.Drawing.Size(0, 17);
            this.lblScreenDpi1.TabIndex = 30057;
            this.lblScreenDpi1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOperatorCode1
            // 
            this.lblOperatorCode1.AutoSize = true;
            this.lblOperatorCode1.BackColor = System.Drawing.Color.Transparent;
            this.lblOperatorCode1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOperatorCode1.Location = new System.Drawing.Point(80, 184);
            this.lblOperatorCode1.Margin = new System.Windows.Forms.Padding(0);
            this.lblOperatorCode1.Name = "lblOperatorCode1";
            this.lblOperatorCode1.Size = new System.Drawing.Size(0, 17);
            this.lblOperatorCode1.TabIndex = 30058;
            this.lblOperatorCode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCpuFreq1
            // 
            this.lblCpuFreq1.AutoSize = true;
            this.lblCpuFreq1.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuFreq1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCpuFreq1.Location = new System.Drawing.Point(80, 146);
            this.lblCpuFreq1.Margin = new System.Windows.Forms.Padding(0);
            this.lblCpuFreq1.Name = "lblCpuFreq1";
            this.lblCpuFreq1.Size = new System.Drawing.Size(0, 17);
            this.lblCpuFreq1.TabIndex = 30067;
            this.lblCpuFreq1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNetType1
            // 
            this.lblNetType1.AutoSize = true;
            this.lblNetType1.BackColor = System.Drawing.Color.Transparent;
            this.lblNetType1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNetType1.Location = new System.Drawing.Point(80, 165);
            this.lblNetType1.Margin = new System.Windows.Forms.Padding(0);
            this.lblNetType1.Name = "lblNetType1";
            this.lblNetType1.Size = new System.Drawing.Size(0, 17);
            this.lblNetType1.TabIndex = 30059;
            this.lblNetType1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCpuInfo1
            // 
            this.lblCpuInfo1.AutoSize = true;
            this.lblCpuInfo1.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuInfo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCpuInfo1.Location = new System.Drawing.Point(80, 127);
            this.lblCpuInfo1.Margin = new System.Windows.Forms.Padding(0);
            this.lblCpuInfo1.Name = "lblCpuInfo1";
            this.lblCpuInfo1.Size = new System.Drawing.Size(0, 17);
            this.lblCpuInfo1.TabIndex = 30066;
            this.lblCpuInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(6, 89);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 17);
            this.label13.TabIndex = 30060;
            this.label13.Text = "剩余内存：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(6, 146);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 17);
            this.label18.TabIndex = 30065;
            this.label18.Text = "主频：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMem1
            // 
            this.lblMem1.AutoSize = true;
            this.lblMem1.BackColor = System.Drawing.Color.Transparent;
            this.lblMem1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMem1.Location = new System.Drawing.Point(80, 89);
            this.lblMem1.Margin = new System.Windows.Forms.Padding(0);
            this.lblMem1.Name = "lblMem1";
            this.lblMem1.Size = new System.Drawing.Size(0, 17);
            this.lblMem1.TabIndex = 30061;
            this.lblMem1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(6, 127);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 17);
            this.label19.TabIndex = 30064;
            this.label19.Text = "CPU类型：";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSdCard1
            // 
            this.lblSdCard1.AutoSize = true;
            this.lblSdCard1.BackColor = System.Drawing.Color.Transparent;
            this.lblSdCard1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSdCard1.Location = new System.Drawing.Point(80, 108);
            this.lblSdCard1.Margin = new System.Windows.Forms.Padding(0);
            this.lblSdCard1.Name = "lblSdCard1";
            this.lblSdCard1.Size = new System.Drawing.Size(0, 17);
            this.lblSdCard1.TabIndex = 30063;
            this.lblSdCard1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(6, 108);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 17);
            this.label15.TabIndex = 30062;
            this.label15.Text = "SD卡：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixPanel1
            // 
            this.valnotixPanel1.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel1.Controls.Add(this.valnotixPanel2);
            this.valnotixPanel1.Controls.Add(this.label33);
            this.valnotixPanel1.Controls.Add(this.lblVersion);
            this.valnotixPanel1.Controls.Add(this.label32);
            this.valnotixPanel1.Controls.Add(this.lblPackageName);
            this.valnotixPanel1.Controls.Add(this.label26);
            this.valnotixPanel1.Controls.Add(this.lblFileSize);
            this.valnotixPanel1.Controls.Add(this.lblMinVer);
            this.valnotixPanel1.Controls.Add(this.lblAppName);
            this.valnotixPanel1.Controls.Add(this.label23);
            this.valnotixPanel1.Location = new System.Drawing.Point(283, 39);
            this.valnotixPanel1.Name = "valnotixPanel1";
            this.valnotixPanel1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.valnotixPanel1.Size = new System.Drawing.Size(546, 87);
            this.valnotixPanel1.TabIndex = 30068;
            // 
            // valnotixPanel2
            // 
            this.valnotixPanel2.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel2.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitlebg;
            this.valnotixPanel2.Controls.Add(this.valnotixLabel4);
            this.valnotixPanel2.Controls.Add(this.lblDetailApp);
            this.valnotixPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanel2.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanel2.Name = "valnotixPanel2";
            this.valnotixPanel2.Padding = new System.Windows.Forms.Padding(5, 2, 20, 2);
            this.valnotixPanel2.Size = new System.Drawing.Size(544, 25);
            this.valnotixPanel2.TabIndex = 0;
            // 
            // valnotixLabel4
            // 
            this.valnotixLabel4.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel4.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixLabel4.Location = new System.Drawing.Point(5, 2);
            this.valnotixLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel4.Name = "valnotixLabel4";
            this.valnotixLabel4.Size = new System.Drawing.Size(92, 21);
            this.valnotixLabel4.TabIndex = 6;
            this.valnotixLabel4.Text = "最新应用信息";
            this.valnotixLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixPanel3
            // 
            this.valnotixPanel3.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel3.Controls.Add(this.valnotixPanel4);
            this.valnotixPanel3.Controls.Add(this.label6);
            this.valnotixPanel3.Controls.Add(this.label15);
            this.valnotixPanel3.Controls.Add(this.label8);
            this.valnotixPanel3.Controls.Add(this.lblSdCard1);
            this.valnotixPanel3.Controls.Add(this.label19);
            this.valnotixPanel3.Controls.Add(this.label12);
            this.valnotixPanel3.Controls.Add(this.lblMem1);
            this.valnotixPanel3.Controls.Add(this.label10);
            this.valnotixPanel3.Controls.Add(this.label18);
            this.valnotixPanel3.Controls.Add(this.label9);
            this.valnotixPanel3.Controls.Add(this.label13);
            this.valnotixPanel3.Controls.Add(this.lblSdkVer1);
            this.valnotixPanel3.Controls.Add(this.lblCpuInfo1);
            this.valnotixPanel3.Controls.Add(this.lblBrandName1);
            this.valnotixPanel3.Controls.Add(this.lblNetType1);
            this.valnotixPanel3.Controls.Add(this.lblScreenDpi1);
            this.valnotixPanel3.Controls.Add(this.lblCpuFreq1);
            this.valnotixPanel3.Controls.Add(this.lblOperatorCode1);
            this.valnotixPanel3.Location = new System.Drawing.Point(284, 131);
            this.valnotixPanel3.Name = "valnotixPanel3";
            this.valnotixPanel3.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.valnotixPanel3.Size = new System.Drawing.Size(340, 206);
            this.valnotixPanel3.TabIndex = 30069;
            // 
            // valnotixPanel4
            // 
            this.valnotixPanel4.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel4.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitlebg;
            this.valnotixPanel4.Controls.Add(this.valnotixLabel5);
            this.valnotixPanel4.Controls.Add(this.btnDetailDevice1);
            this.valnotixPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanel4.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanel4.Name = "valnotixPanel4";
            this.valnotixPanel4.Padding = new System.Windows.Forms.Padding(5, 2, 20, 2);
            this.valnotixPanel4.Size = new System.Drawing.Size(338, 25);
            this.valnotixPanel4.TabIndex = 0;
            // 
            // valnotixLabel5
            // 
            this.valnotixLabel5.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel5.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixLabel5.Location = new System.Drawing.Point(5, 2);
            this.valnotixLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel5.Name = "valnotixLabel5";
            this.valnotixLabel5.Size = new System.Drawing.Size(92, 21);
            this.valnotixLabel5.TabIndex = 6;
            this.valnotixLabel5.Text = "最新设备信息";
            this.valnotixLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixPanel5
            // 
            this.valnotixPanel5.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel5.Controls.Add(this.valnotixPanel6);
            this.valnotixPanel5.Controls.Add(this.label4);
            this.valnotixPanel5.Controls.Add(this.label38);
            this.valnotixPanel5.Controls.Add(this.lblSdCard2);
            this.valnotixPanel5.Controls.Add(this.label35);
            this.valnotixPanel5.Controls.Add(this.lblMem2);
            this.valnotixPanel5.Controls.Add(this.label3);
            this.valnotixPanel5.Controls.Add(this.label31);
            this.valnotixPanel5.Controls.Add(this.label30);
            this.valnotixPanel5.Controls.Add(this.label5);
            this.valnotixPanel5.Controls.Add(this.lblCpuInfo2);
            this.valnotixPanel5.Controls.Add(this.label7);
            this.valnotixPanel5.Controls.Add(this.lblNetType2);
            this.valnotixPanel5.Controls.Add(this.label11);
            this.valnotixPanel5.Controls.Add(this.lblCpuFreq2);
            this.valnotixPanel5.Controls.Add(this.lblSdkVer2);
            this.valnotixPanel5.Controls.Add(this.lblOperatorCode2);
            this.valnotixPanel5.Controls.Add(this.lblBrandName2);
            this.valnotixPanel5.Controls.Add(this.lblScreenDpi2);
            this.valnotixPanel5.Location = new System.Drawing.Point(629, 131);
            this.valnotixPanel5.Name = "valnotixPanel5";
            this.valnotixPanel5.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.valnotixPanel5.Size = new System.Drawing.Size(335, 206);
            this.valnotixPanel5.TabIndex = 30070;
            // 
            // valnotixPanel6
            // 
            this.valnotixPanel6.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel6.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitlebg;
            this.valnotixPanel6.Controls.Add(this.valnotixLabel6);
            this.valnotixPanel6.Controls.Add(this.btnDetailDevice2);
            this.valnotixPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanel6.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanel6.Name = "valnotixPanel6";
            this.valnotixPanel6.Padding = new System.Windows.Forms.Padding(5, 2, 20, 2);
            this.valnotixPanel6.Size = new System.Drawing.Size(333, 25);
            this.valnotixPanel6.TabIndex = 0;
            // 
            // valnotixLabel6
            // 
            this.valnotixLabel6.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel6.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixLabel6.Location = new System.Drawing.Point(5, 2);
            this.valnotixLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel6.Name = "valnotixLabel6";
            this.valnotixLabel6.Size = new System.Drawing.Size(92, 21);
            this.valnotixLabel6.TabIndex = 6;
            this.valnotixLabel6.Text = "当前设备信息";
            this.valnotixLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixPanel7
            // 
            this.valnotixPanel7.BackColor = System.Drawing.SystemColors.Control;
            this.valnotixPanel7.Controls.Add(this.irRecord);
            this.valnotixPanel7.Controls.Add(this.valnotixPanel8);
            this.valnotixPanel7.Location = new System.Drawing.Point(284, 342);
            this.valnotixPanel7.Name = "valnotixPanel7";
            this.valnotixPanel7.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.valnotixPanel7.Size = new System.Drawing.Size(679, 170);
            this.valnotixPanel7.TabIndex = 30071;
            // 
            // valnotixPanel8
            // 
            this.valnotixPanel8.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel8.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitelplat;
            this.valnotixPanel8.Controls.Add(this.valnotixLabel8);
            this.valnotixPanel8.Controls.Add(this.btnRecordLogsView);
            this.valnotixPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanel8.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanel8.Name = "valnotixPanel8";
            this.valnotixPanel8.Padding = new System.Windows.Forms.Padding(5, 1, 20, 2);
            this.valnotixPanel8.Size = new System.Drawing.Size(677, 23);
            this.valnotixPanel8.TabIndex = 0;
            // 
            // valnotixLabel8
            // 
            this.valnotixLabel8.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel8.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixLabel8.Location = new System.Drawing.Point(5, 1);
            this.valnotixLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel8.Name = "valnotixLabel8";
            this.valnotixLabel8.Size = new System.Drawing.Size(92, 20);
            this.valnotixLabel8.TabIndex = 6;
            this.valnotixLabel8.Text = "录制过程数据";
            this.valnotixLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBinaryFileView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(987, 732);
            this.Controls.Add(this.valnotixPanel3);
            this.Controls.Add(this.valnotixPanel7);
            this.Controls.Add(this.valnotixPanel5);
            this.Controls.Add(this.valnotixPanel1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.valnotixPanel9);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.pnlLeft);
            this.MaximumSize = new System.Drawing.Size(987, 732);
            this.MinimumSize = new System.Drawing.Size(987, 732);
            this.Name = "frmBinaryFileView";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 6, 17);
            this.Title = "caltaVel";
            this.TitleColor = System.Drawing.Color.Black;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBinaryFileView_FormClosing);
            this.Load += new System.EventHandler(this.frmBinaryFileView_Load);
            this.Shown += new System.EventHandler(this.frmBinaryFileView_Shown);
            this.Controls.SetChildIndex(this.pnlLeft, 0);
            this.Controls.SetChildIndex(this.btnSubmit, 0);
            this.Controls.SetChildIndex(this.btnRun, 0);
            this.Controls.SetChildIndex(this.valnotixPanel9, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.valnotixPanel1, 0);
            this.Controls.SetChildIndex(this.valnotixPanel5, 0);
            this.Controls.SetChildIndex(this.valnotixPanel7, 0);
            this.Controls.SetChildIndex(this.valnotixPanel3, 0);
            this.pnlLeft.ResumeLayout(false);
            this.pnlFiles.ResumeLayout(false);
            this.cmsDirOpen.ResumeLayout(false);
            this.valnotixPanelLeftTop.ResumeLayout(false);
            this.valnotixPanelLeftTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox3)).EndInit();
            this.valnotixPanel9.ResumeLayout(false);
            this.irRun.ResumeLayout(false);
            this.valnotixPanel10.ResumeLayout(false);
            this.valnotixPanel1.ResumeLayout(false);
            this.valnotixPanel1.PerformLayout();
            this.valnotixPanel2.ResumeLayout(false);
            this.valnotixPanel2.PerformLayout();
            this.valnotixPanel3.ResumeLayout(false);
            this.valnotixPanel3.PerformLayout();
            this.valnotixPanel4.ResumeLayout(false);
            this.valnotixPanel4.PerformLayout();
            this.valnotixPanel5.ResumeLayout(false);
            this.valnotixPanel5.PerformLayout();
            this.valnotixPanel6.ResumeLayout(false);
            this.valnotixPanel6.PerformLayout();
            this.valnotixPanel7.ResumeLayout(false);
            this.valnotixPanel8.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 页面控件
        private TreeView tvFiles;
        private ValnotixButtonDefault btnSubmit;
        private ValnotixButtonDefault btnRun;
        private ValnotixPanel pnlLeft;
        private ValnotixPanel valnotixPanelLeftTop;
        
        private ValnotixPanel pnlFiles;
        #endregion

        private ValnotixPictureBox valnotixPictureBox1;
        private ValnotixPictureBox valnotixPictureBox3;
        private ValnotixPictureBox valnotixPictureBox2;
        private ValnotixLabel valnotixLabel2;
        private ValnotixLabel valnotixLabel3;
        private ValnotixLabel valnotixLabel1;

        private ValnotixRotation irRecord;
        private ValnotixRotation irRun;
        private ValnotixFlowLayoutPanel valnotixFlowLayoutPanel;

        private ValnotixPanel valnotixPanel9;
        private ValnotixPanel valnotixPanel10;
        private ValnotixLabel valnotixLabel7;
        private ValnotixLabel btnDetailDevice2;
        private ValnotixButtonDefault btnRecordLogsView;

        private ValnotixButtonDefault btnRunLogsView;

        private ValnotixButtonDefault btnExit;
        private ContextMenuStrip cmsDirOpen;
        private ToolStripMenuItem tsmiShow;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiDel;
        private ImageList imageList1;
        private ValnotixLabel valnotixLabel4;

        private ValnotixLabel label3;
        private ValnotixLabel label4;
        private ValnotixLabel label5;
        private ValnotixLabel label7;
        private ValnotixLabel label11;
        private ValnotixLabel lblSdkVer2;
        private ValnotixLabel lblBrandName2;
        private ValnotixLabel lblScreenDpi2;
        private ValnotixLabel lblOperatorCode2;
        private ValnotixLabel lblCpuFreq2;
        private ValnotixLabel lblNetType2;
        private ValnotixLabel lblCpuInfo2;
        private ValnotixLabel label30;
        private ValnotixLabel label31;
        private ValnotixLabel lblMem2;
        private ValnotixLabel label35;
        private ValnotixLabel lblSdCard2;

        private ValnotixLabel label38;
        private Label lblDetailApp;
        private Label label33;
        private Label label23;
        private Label lblAppName;
        private Label lblMinVer;
        private Label lblFileSize;
        private Label label26;
        private Label lblPackageName;
        private Label label32;
        private Label lblVersion;
        private ValnotixLabel btnDetailDevice1;

        private ValnotixLabel label8;
        private ValnotixLabel label6;
        private ValnotixLabel label12;
        private ValnotixLabel label10;
        private ValnotixLabel label9;
        private ValnotixLabel lblSdkVer1;
        private ValnotixLabel lblBrandName1;
        private ValnotixLabel lblScreenDpi1;
        private ValnotixLabel lblOperatorCode1;
        private ValnotixLabel lblCpuFreq1;
        private ValnotixLabel lblNetType1;
        private ValnotixLabel lblCpuInfo1;
        private ValnotixLabel label13;
        private ValnotixLabel label18;
        private ValnotixLabel lblMem1;
        private ValnotixLabel label19;
        private ValnotixLabel lblSdCard1;
        private ValnotixLabel label15;

        private ValnotixPanel valnotixPanel1;
        private ValnotixPanel valnotixPanel2;
        private ValnotixPanel valnotixPanel3;
        private ValnotixPanel valnotixPanel4;
        private ValnotixLabel valnotixLabel5;
        private ValnotixPanel valnotixPanel5;
        private ValnotixPanel valnotixPanel6;
        private ValnotixLabel valnotixLabel6;
        private ValnotixPanel valnotixPanel7;
        private ValnotixPanel valnotixPanel8;
        private ValnotixLabel valnotixLabel8;
    }
}
