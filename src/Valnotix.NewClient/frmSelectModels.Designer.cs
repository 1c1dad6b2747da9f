namespace Valnotix.NewClient
{
    partial class frmSelectModels
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectModels));
            this.valnotixPanel1 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.flpModelsFree = new Valnotix.NewClient.Controls.ValnotixFlowLayoutPanel(this.components);
            this.label2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label4 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.cbAll = new Valnotix.NewClient.Controls.ValnotixCheckBox();
            this.lblSelDeviceCount = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.tbDpi = new System.Windows.Forms.TextBox();
            this.flpModelsNoFree = new Valnotix.NewClient.Controls.ValnotixFlowLayoutPanel(this.components);
            this.valnotixPanel2 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.valnotixLabel4 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.plImages = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.ucIR = new Valnotix.NewClient.Controls.ValnotixRotation();
            this.valnotixFlowLayoutPanel = new Valnotix.NewClient.Controls.ValnotixFlowLayoutPanel(this.components);
            this.label3 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblPicMax = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label7 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label8 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblSelectImageCount = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label5 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.cbRandom = new Valnotix.NewClient.Controls.ValnotixCheckBox();
            this.valnotixPanel4 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.rdbNoFree = new System.Windows.Forms.RadioButton();
            this.rdbFree = new System.Windows.Forms.RadioButton();
            this.panel1 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.btnCancel = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.btnOK = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.lblInfo = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.proFileProcess = new System.Windows.Forms.ProgressBar();
            this.tmImageTicks = new System.Windows.Forms.Timer(this.components);
            this.lblNoFreeInfo = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixLabel2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixPanel1.SuspendLayout();
            this.valnotixPanel2.SuspendLayout();
            this.plImages.SuspendLayout();
            this.ucIR.SuspendLayout();
            this.valnotixPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // valnotixPanel1
            // 
            this.valnotixPanel1.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel1.Controls.Add(this.flpModelsFree);
            this.valnotixPanel1.Controls.Add(this.label2);
            this.valnotixPanel1.Controls.Add(this.label4);
            this.valnotixPanel1.Controls.Add(this.label1);
            this.valnotixPanel1.Controls.Add(this.cbAll);
            this.valnotixPanel1.Controls.Add(this.lblSelDeviceCount);
            this.valnotixPanel1.Controls.Add(this.tbDpi);
            this.valnotixPanel1.Controls.Add(this.flpModelsNoFree);
            this.valnotixPanel1.Controls.Add(this.valnotixPanel2);
            this.valnotixPanel1.Location = new System.Drawing.Point(19, 45);
            this.valnotixPanel1.Name = "valnotixPanel1";
            this.valnotixPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.valnotixPanel1.Size = new System.Drawing.Size(620, 290);
            this.valnotixPanel1.TabIndex = 7;
            // 
            // flpModelsFree
            // 
            this.flpModelsFree.AutoScroll = true;
            this.flpModelsFree.BackColor = System.Drawing.Color.Transparent;
            this.flpModelsFree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpModelsFree.Location = new System.Drawing.Point(4, 82);
            this.flpModelsFree.Name = "flpModelsFree";
            this.flpModelsFree.Size = new System.Drawing.Size(587, 227);
            this.flpModelsFree.TabIndex = 30034;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Location = new System.Drawing.Point(356, 34);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 30028;
            this.label2.Text = "分辨率：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Location = new System.Drawing.Point(280, 35);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 30032;
            this.label4.Text = "款机型";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(188, 35);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 30027;
            this.label1.Text = "已选择";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAll
            // 
            this.cbAll.AutoSize = true;
            this.cbAll.BackColor = System.Drawing.Color.Transparent;
            this.cbAll.Checked = true;
            this.cbAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAll.Location = new System.Drawing.Point(551, 33);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(51, 21);
            this.cbAll.TabIndex = 30029;
            this.cbAll.Text = "全选";
            this.cbAll.UseVisualStyleBackColor = true;
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            // 
            // lblSelDeviceCount
            // 
            this.lblSelDeviceCount.AutoSize = true;
            this.lblSelDeviceCount.BackColor = System.Drawing.Color.Transparent;
            this.lblSelDeviceCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelDeviceCount.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelDeviceCount.ForeColor = System.Drawing.Color.Blue;
            this.lblSelDeviceCount.Location = new System.Drawing.Point(245, 35);
            this.lblSelDeviceCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelDeviceCount.Name = "lblSelDeviceCount";
            this.lblSelDeviceCount.Size = new System.Drawing.Size(15, 17);
            this.lblSelDeviceCount.TabIndex = 30031;
            this.lblSelDeviceCount.Text = "";
            this.lblSelDeviceCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbDpi
            // 
            this.tbDpi.Location = new System.Drawing.Point(418, 31);
            this.tbDpi.Multiline = true;
            this.tbDpi.Name = "tbDpi";
            this.tbDpi.ReadOnly = true;
            this.tbDpi.Size = new System.Drawing.Size(100, 23);
            this.tbDpi.TabIndex = 30030;
            // 
            // flpModelsNoFree
            // 
            this.flpModelsNoFree.AutoScroll = true;
            this.flpModelsNoFree.BackColor = System.Drawing.Color.Transparent;
            this.flpModelsNoFree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpModelsNoFree.Location = new System.Drawing.Point(8, 58);
            this.flpModelsNoFree.Name = "flpModelsNoFree";
            this.flpModelsNoFree.Size = new System.Drawing.Size(608, 227);
            this.flpModelsNoFree.TabIndex = 30033;
            // 
            // valnotixPanel2
            // 
            this.valnotixPanel2.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel2.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitlebg;
            this.valnotixPanel2.Controls.Add(this.valnotixLabel4);
            this.valnotixPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanel2.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanel2.Name = "valnotixPanel2";
            this.valnotixPanel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.valnotixPanel2.Size = new System.Drawing.Size(618, 25);
            this.valnotixPanel2.TabIndex = 0;
            // 
            // valnotixLabel4
            // 
            this.valnotixLabel4.AutoSize = true;
            this.valnotixLabel4.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel4.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel4.Location = new System.Drawing.Point(10, 5);
            this.valnotixLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel4.Name = "valnotixLabel4";
            this.valnotixLabel4.Size = new System.Drawing.Size(92, 17);
            this.valnotixLabel4.TabIndex = 5;
            this.valnotixLabel4.Text = "选择测试机型";
            this.valnotixLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plImages
            // 
            this.plImages.BackColor = System.Drawing.Color.Transparent;
            this.plImages.Controls.Add(this.ucIR);
            this.plImages.Controls.Add(this.label3);
            this.plImages.Controls.Add(this.lblPicMax);
            this.plImages.Controls.Add(this.label7);
            this.plImages.Controls.Add(this.label8);
            this.plImages.Controls.Add(this.lblSelectImageCount);
            this.plImages.Controls.Add(this.label5);
            this.plImages.Controls.Add(this.cbRandom);
            this.plImages.Controls.Add(this.valnotixPanel4);
            this.plImages.Location = new System.Drawing.Point(20, 389);
            this.plImages.Name = "plImages";
            this.plImages.Padding = new System.Windows.Forms.Padding(1);
            this.plImages.Size = new System.Drawing.Size(620, 220);
            this.plImages.TabIndex = 8;
            // 
            // ucIR
            // 
            this.ucIR.BackColor = System.Drawing.Color.Transparent;
            this.ucIR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucIR.Controls.Add(this.valnotixFlowLayoutPanel);
            this.ucIR.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucIR.FHeight = 162;
            this.ucIR.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucIR.FVScrollBottom = false;
            this.ucIR.Location = new System.Drawing.Point(1, 55);
            this.ucIR.Margin = new System.Windows.Forms.Padding(0);
            this.ucIR.MyHeight = 164;
            this.ucIR.MyWidth = 618;
            this.ucIR.Name = "ucIR";
            this.ucIR.SelectImageCount = 0;
            this.ucIR.ShowCheckBox = true;
            this.ucIR.Size = new System.Drawing.Size(618, 164);
            this.ucIR.TabIndex = 30033;
            // 
            // valnotixFlowLayoutPanel
            // 
            this.valnotixFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valnotixFlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.valnotixFlowLayoutPanel.Name = "valnotixFlowLayoutPanel";
            this.valnotixFlowLayoutPanel.Size = new System.Drawing.Size(616, 162);
            this.valnotixFlowLayoutPanel.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Location = new System.Drawing.Point(291, 32);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 30030;
            this.label3.Text = "最多";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPicMax
            // 
            this.lblPicMax.AutoSize = true;
            this.lblPicMax.BackColor = System.Drawing.Color.Transparent;
            this.lblPicMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPicMax.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPicMax.ForeColor = System.Drawing.Color.Red;
            this.lblPicMax.Location = new System.Drawing.Point(348, 32);
            this.lblPicMax.Margin = new System.Windows.Forms.Padding(0);
            this.lblPicMax.Name = "lblPicMax";
            this.lblPicMax.Size = new System.Drawing.Size(15, 17);
            this.lblPicMax.TabIndex = 30031;
            this.lblPicMax.Text = "";
            this.lblPicMax.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Location = new System.Drawing.Point(383, 32);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 17);
            this.label7.TabIndex = 30032;
            this.label7.Text = "张";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Location = new System.Drawing.Point(105, 32);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 17);
            this.label8.TabIndex = 30026;
            this.label8.Text = "已选择";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSelectImageCount
            // 
            this.lblSelectImageCount.AutoSize = true;
            this.lblSelectImageCount.BackColor = System.Drawing.Color.Transparent;
            this.lblSelectImageCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelectImageCount.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelectImageCount.ForeColor = System.Drawing.Color.Blue;
            this.lblSelectImageCount.Location = new System.Drawing.Point(162, 32);
            this.lblSelectImageCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectImageCount.Name = "lblSelectImageCount";
            this.lblSelectImageCount.Size = new System.Drawing.Size(15, 17);
            this.lblSelectImageCount.TabIndex = 30027;
            this.lblSelectImageCount.Text = "";
            this.lblSelectImageCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Location = new System.Drawing.Point(197, 32);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 30028;
            this.label5.Text = "张截图";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbRandom
            // 
            this.cbRandom.AutoSize = true;
            this.cbRandom.BackColor = System.Drawing.Color.Transparent;
            this.cbRandom.Location = new System.Drawing.Point(497, 31);
            this.cbRandom.Name = "cbRandom";
            this.cbRandom.Size = new System.Drawing.Size(75, 21);
            this.cbRandom.TabIndex = 30029;
            this.cbRandom.Text = "随机选取";
            this.cbRandom.UseVisualStyleBackColor = true;
            this.cbRandom.CheckedChanged += new System.EventHandler(this.cbRandom_CheckedChanged);
            // 
            // valnotixPanel4
            // 
            this.valnotixPanel4.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel4.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitlebg;
            this.valnotixPanel4.Controls.Add(this.valnotixLabel2);
            this.valnotixPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.valnotixPanel4.Location = new System.Drawing.Point(1, 1);
            this.valnotixPanel4.Name = "valnotixPanel4";
            this.valnotixPanel4.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.valnotixPanel4.Size = new System.Drawing.Size(618, 25);
            this.valnotixPanel4.TabIndex = 0;
            // 
            // rdbNoFree
            // 
            this.rdbNoFree.AutoSize = true;
            this.rdbNoFree.BackColor = System.Drawing.Color.Transparent;
            this.rdbNoFree.Location = new System.Drawing.Point(21, 360);
            this.rdbNoFree.Name = "rdbNoFree";
            this.rdbNoFree.Size = new System.Drawing.Size(239, 21);
            this.rdbNoFree.TabIndex = 30018;
            this.rdbNoFree.TabStop = true;
            this.rdbNoFree.Text = "收费测试（最多20张截图）";
            this.rdbNoFree.UseVisualStyleBackColor = false;
            this.rdbNoFree.CheckedChanged += new System.EventHandler(this.rdbNoFree_CheckedChanged);
            // 
            // rdbFree
            // 
            this.rdbFree.AutoSize = true;
            this.rdbFree.BackColor = System.Drawing.Color.Transparent;
            this.rdbFree.Location = new System.Drawing.Point(21, 340);
            this.rdbFree.Name = "rdbFree";
            this.rdbFree.Size = new System.Drawing.Size(232, 21);
            this.rdbFree.TabIndex = 30017;
            this.rdbFree.TabStop = true;
            this.rdbFree.Text = "免费测试（最多6张截图）";
            this.rdbFree.UseVisualStyleBackColor = false;
            this.rdbFree.CheckedChanged += new System.EventHandler(this.rdbFree_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lblInfo);
            this.panel1.Controls.Add(this.proFileProcess);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(6, 616);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(648, 70);
            this.panel1.TabIndex = 30026;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BackImage")));
            this.btnCancel.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(543, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 30);
            this.btnCancel.TabIndex = 30015;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnOK.BackImage")));
            this.btnOK.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(442, 25);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 30);
            this.btnOK.TabIndex = 30014;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(193)))), ((int)(((byte)(71)))));
            this.lblInfo.Location = new System.Drawing.Point(25, 3);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(194, 17);
            this.lblInfo.TabIndex = 30013;
            this.lblInfo.Text = "";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // proFileProcess
            // 
            this.proFileProcess.BackColor = System.Drawing.Color.White;
            this.proFileProcess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(193)))), ((int)(((byte)(71)))));
            this.proFileProcess.Location = new System.Drawing.Point(25, 25);
            this.proFileProcess.Name = "proFileProcess";
            this.proFileProcess.Size = new System.Drawing.Size(354, 15);
            this.proFileProcess.TabIndex = 30012;
            this.proFileProcess.Visible = false;
            // 
            // tmImageTicks
            // 
            this.tmImageTicks.Interval = 400;
            this.tmImageTicks.Tick += new System.EventHandler(this.tmImageTicks_Tick);
            // 
            // lblNoFreeInfo
            // 
            this.lblNoFreeInfo.AutoSize = true;
            this.lblNoFreeInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblNoFreeInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNoFreeInfo.ForeColor = System.Drawing.Color.Red;
            this.lblNoFreeInfo.Location = new System.Drawing.Point(286, 352);
            this.lblNoFreeInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblNoFreeInfo.Name = "lblNoFreeInfo";
            this.lblNoFreeInfo.Size = new System.Drawing.Size(0, 17);
            this.lblNoFreeInfo.TabIndex = 30027;
            this.lblNoFreeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixLabel2
            // 
            this.valnotixLabel2.AutoSize = true;
            this.valnotixLabel2.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel2.Location = new System.Drawing.Point(9, 5);
            this.valnotixLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel2.Name = "valnotixLabel2";
            this.valnotixLabel2.Size = new System.Drawing.Size(68, 17);
            this.valnotixLabel2.TabIndex = 6;
            this.valnotixLabel2.Text = "选择截图";
            this.valnotixLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmSelectModels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 692);
            this.Controls.Add(this.lblNoFreeInfo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rdbNoFree);
            this.Controls.Add(this.rdbFree);
            this.Controls.Add(this.plImages);
            this.Controls.Add(this.valnotixPanel1);
            this.MaximumSize = new System.Drawing.Size(660, 692);
            this.MinimumSize = new System.Drawing.Size(660, 692);
            this.Name = "frmSelectModels";
            this.Title = "遥测 - 创建适配任务";
            this.TitleColor = System.Drawing.Color.Black;
            this.Load += new System.EventHandler(this.frmSelectModels_Load);
            this.Controls.SetChildIndex(this.valnotixPanel1, 0);
            this.Controls.SetChildIndex(this.plImages, 0);
            this.Controls.SetChildIndex(this.rdbFree, 0);
            this.Controls.SetChildIndex(this.rdbNoFree, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lblNoFreeInfo, 0);
            this.valnotixPanel1.ResumeLayout(false);
            this.valnotixPanel1.PerformLayout();
            this.valnotixPanel2.ResumeLayout(false);
            this.valnotixPanel2.PerformLayout();
            this.plImages.ResumeLayout(false);
            this.plImages.PerformLayout();
            this.ucIR.ResumeLayout(false);
            this.valnotixPanel4.ResumeLayout(false);
            this.valnotixPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Valnotix.NewClient.Controls.ValnotixPanel valnotixPanel1;
        private Valnotix.NewClient.Controls.ValnotixPanel valnotixPanel2;
        private Valnotix.NewClient.Controls.ValnotixLabel valnotixLabel4;
        private Valnotix.NewClient.Controls.ValnotixFlowLayoutPanel flpModelsFree;
        private Valnotix.NewClient.Controls.ValnotixLabel label2;
        private Valnotix.NewClient.Controls.ValnotixLabel label4;
        private Valnotix.NewClient.Controls.ValnotixLabel label1;
        private Valnotix.NewClient.Controls.ValnotixCheckBox cbAll;
        private Valnotix.NewClient.Controls.ValnotixLabel lblSelDeviceCount;
        private System.Windows.Forms.TextBox tbDpi;
        private Valnotix.NewClient.Controls.ValnotixFlowLayoutPanel flpModelsNoFree;
        private Valnotix.NewClient.Controls.ValnotixPanel plImages;
        private Valnotix.NewClient.Controls.ValnotixPanel valnotixPanel4;
        private Valnotix.NewClient.Controls.ValnotixLabel valnotixLabel1;
        private System.Windows.Forms.RadioButton rdbNoFree;
        private System.Windows.Forms.RadioButton rdbFree;
        private Valnotix.NewClient.Controls.ValnotixLabel label3;
        private Valnotix.NewClient.Controls.ValnotixLabel lblPicMax;
        private Valnotix.NewClient.Controls.ValnotixLabel label7;
        private Valnotix.NewClient.Controls.ValnotixLabel label8;
        private Valnotix.NewClient.Controls.ValnotixLabel lblSelectImageCount;
        private Valnotix.NewClient.Controls.ValnotixLabel label5;
        private Valnotix.NewClient.Controls.ValnotixCheckBox cbRandom;
        private Valnotix.NewClient.Controls.ValnotixRotation ucIR;
        private Valnotix.NewClient.Controls.ValnotixFlowLayoutPanel valnotixFlowLayoutPanel;
        private Valnotix.NewClient.Controls.ValnotixPanel panel1;
        private Valnotix.NewClient.Controls.ValnotixLabel lblInfo;
        private System.Windows.Forms.ProgressBar proFileProcess;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnOK;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnCancel;
        private System.Windows.Forms.Timer tmImageTicks;
        private Valnotix.NewClient.Controls.ValnotixLabel lblNoFreeInfo;
        private Valnotix.NewClient.Controls.ValnotixLabel valnotixLabel2;
    }
}
