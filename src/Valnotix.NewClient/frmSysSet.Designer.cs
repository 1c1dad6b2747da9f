namespace Valnotix.NewClient
{
    partial class frmSysSet
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSysSet));
            this.valnotixLabel2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lbOptions = new Valnotix.NewClient.Controls.ValnotixListBox(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlFile = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.label13 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.btnFileAppPath = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.tbFileAppPath = new Valnotix.NewClient.Controls.ValnotixTextBox();
            this.label14 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.panel3 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.btnCancel = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.pnlCommon = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.cbCommonNotify = new Valnotix.NewClient.Controls.ValnotixCheckBox();
            this.label11 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label10 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.panel1 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.label8 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.panel2 = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.rbCommonExit = new System.Windows.Forms.RadioButton();
            this.rbCommonHide = new System.Windows.Forms.RadioButton();
            this.pnlNet = new Valnotix.NewClient.Controls.ValnotixPanel();
            this.tbNetDomain = new Valnotix.NewClient.Controls.ValnotixTextBox();
            this.tbNetPwd = new Valnotix.NewClient.Controls.ValnotixTextBox();
            this.tbNetUName = new Valnotix.NewClient.Controls.ValnotixTextBox();
            this.tbNetPort = new Valnotix.NewClient.Controls.ValnotixTextBox();
            this.tbNetAddr = new Valnotix.NewClient.Controls.ValnotixTextBox();
            this.cbNetProxy = new System.Windows.Forms.ComboBox();
            this.label7 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label6 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label5 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label4 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label3 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.label1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.btnOk = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.pnlFile.SuspendLayout();
            this.pnlCommon.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlNet.SuspendLayout();
            this.SuspendLayout();
            // 
            // valnotixLabel2
            // 
            this.valnotixLabel2.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.valnotixLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.valnotixLabel2.Location = new System.Drawing.Point(26, 373);
            this.valnotixLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel2.Name = "valnotixLabel2";
            this.valnotixLabel2.Size = new System.Drawing.Size(572, 2);
            this.valnotixLabel2.TabIndex = 56;
            this.valnotixLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOptions
            // 
            this.lbOptions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbOptions.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOptions.FormattingEnabled = true;
            this.lbOptions.ImageList = this.imageList1;
            this.lbOptions.ItemHeight = 32;
            this.lbOptions.Items.AddRange(new object[] {
            "常规设置",
            "文件设置",
            "网络设置"});
            this.lbOptions.Location = new System.Drawing.Point(26, 52);
            this.lbOptions.Name = "lbOptions";
            this.lbOptions.Size = new System.Drawing.Size(154, 292);
            this.lbOptions.TabIndex = 57;
            this.lbOptions.SelectedIndexChanged += new System.EventHandler(this.lbOptions_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlFile
            // 
            this.pnlFile.BackColor = System.Drawing.Color.Transparent;
            this.pnlFile.Controls.Add(this.label13);
            this.pnlFile.Controls.Add(this.btnFileAppPath);
            this.pnlFile.Controls.Add(this.tbFileAppPath);
            this.pnlFile.Controls.Add(this.label14);
            this.pnlFile.Controls.Add(this.panel3);
            this.pnlFile.Location = new System.Drawing.Point(194, 56);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Padding = new System.Windows.Forms.Padding(1);
            this.pnlFile.Size = new System.Drawing.Size(400, 292);
            this.pnlFile.TabIndex = 60;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label13.Location = new System.Drawing.Point(44, 27);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 17);
            this.label13.TabIndex = 8;
            this.label13.Text = "文件设置";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnFileAppPath
            // 
            this.btnFileAppPath.BackColor = System.Drawing.Color.Transparent;
            this.btnFileAppPath.BackImage = null;
            this.btnFileAppPath.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnFileAppPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFileAppPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFileAppPath.Location = new System.Drawing.Point(340, 98);
            this.btnFileAppPath.Name = "btnFileAppPath";
            this.btnFileAppPath.Size = new System.Drawing.Size(27, 24);
            this.btnFileAppPath.TabIndex = 16;
            this.btnFileAppPath.Text = "...";
            this.btnFileAppPath.UseVisualStyleBackColor = true;
            this.btnFileAppPath.Click += new System.EventHandler(this.btnFileAppPath_Click);
            // 
            // tbFileAppPath
            // 
            this.tbFileAppPath.Enabled = false;
            this.tbFileAppPath.Location = new System.Drawing.Point(87, 99);
            this.tbFileAppPath.Multiline = true;
            this.tbFileAppPath.Name = "tbFileAppPath";
            this.tbFileAppPath.Size = new System.Drawing.Size(250, 23);
            this.tbFileAppPath.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label14.Location = new System.Drawing.Point(84, 75);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(140, 17);
            this.label14.TabIndex = 12;
            this.label14.Text = "应用文件保存目录：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Location = new System.Drawing.Point(87, 35);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(1);
            this.panel3.Size = new System.Drawing.Size(285, 1);
            this.panel3.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnCancel.BackImage")));
            this.btnCancel.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(508, 389);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 30);
            this.btnCancel.TabIndex = 62;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlCommon
            // 
            this.pnlCommon.BackColor = System.Drawing.Color.Transparent;
            this.pnlCommon.Controls.Add(this.cbCommonNotify);
            this.pnlCommon.Controls.Add(this.label11);
            this.pnlCommon.Controls.Add(this.label10);
            this.pnlCommon.Controls.Add(this.panel1);
            this.pnlCommon.Controls.Add(this.label8);
            this.pnlCommon.Controls.Add(this.panel2);
            this.pnlCommon.Location = new System.Drawing.Point(190, 70);
            this.pnlCommon.Name = "pnlCommon";
            this.pnlCommon.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCommon.Size = new System.Drawing.Size(400, 292);
            this.pnlCommon.TabIndex = 59;
            // 
            // cbCommonNotify
            // 
            this.cbCommonNotify.AutoSize = true;
            this.cbCommonNotify.BackColor = System.Drawing.Color.Transparent;
            this.cbCommonNotify.Checked = true;
            this.cbCommonNotify.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCommonNotify.Location = new System.Drawing.Point(110, 140);
            this.cbCommonNotify.Name = "cbCommonNotify";
            this.cbCommonNotify.Size = new System.Drawing.Size(111, 21);
            this.cbCommonNotify.TabIndex = 6;
            this.cbCommonNotify.Text = "退出时提醒我";
            this.cbCommonNotify.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label11.Location = new System.Drawing.Point(84, 118);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 17);
            this.label11.TabIndex = 5;
            this.label11.Text = "退出通知：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label10.Location = new System.Drawing.Point(84, 54);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 17);
            this.label10.TabIndex = 2;
            this.label10.Text = "关闭主窗口时：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(87, 35);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(285, 1);
            this.panel1.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Location = new System.Drawing.Point(44, 27);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "常规";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.rbCommonExit);
            this.panel2.Controls.Add(this.rbCommonHide);
            this.panel2.Location = new System.Drawing.Point(107, 68);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1);
            this.panel2.Size = new System.Drawing.Size(227, 50);
            this.panel2.TabIndex = 7;
            // 
            // rbCommonExit
            // 
            this.rbCommonExit.AutoSize = true;
            this.rbCommonExit.Location = new System.Drawing.Point(4, 25);
            this.rbCommonExit.Name = "rbCommonExit";
            this.rbCommonExit.Size = new System.Drawing.Size(74, 21);
            this.rbCommonExit.TabIndex = 4;
            this.rbCommonExit.Text = "退出程序";
            this.rbCommonExit.UseVisualStyleBackColor = true;
            // 
            // rbCommonHide
            // 
            this.rbCommonHide.AutoSize = true;
            this.rbCommonHide.Checked = true;
            this.rbCommonHide.Location = new System.Drawing.Point(4, 5);
            this.rbCommonHide.Name = "rbCommonHide";
            this.rbCommonHide.Size = new System.Drawing.Size(218, 21);
            this.rbCommonHide.TabIndex = 3;
            this.rbCommonHide.TabStop = true;
            this.rbCommonHide.Text = "最小化到系统托盘，不退出程序";
            this.rbCommonHide.UseVisualStyleBackColor = true;
            // 
            // pnlNet
            // 
            this.pnlNet.BackColor = System.Drawing.Color.Transparent;
            this.pnlNet.Controls.Add(this.tbNetDomain);
            this.pnlNet.Controls.Add(this.tbNetPwd);
            this.pnlNet.Controls.Add(this.tbNetUName);
            this.pnlNet.Controls.Add(this.tbNetPort);
            this.pnlNet.Controls.Add(this.tbNetAddr);
            this.pnlNet.Controls.Add(this.cbNetProxy);
            this.pnlNet.Controls.Add(this.label7);
            this.pnlNet.Controls.Add(this.label6);
            this.pnlNet.Controls.Add(this.label5);
            this.pnlNet.Controls.Add(this.label4);
            this.pnlNet.Controls.Add(this.label3);
            this.pnlNet.Controls.Add(this.label2);
            this.pnlNet.Controls.Add(this.label1);
            this.pnlNet.Location = new System.Drawing.Point(212, 52);
            this.pnlNet.Name = "pnlNet";
            this.pnlNet.Padding = new System.Windows.Forms.Padding(1);
            this.pnlNet.Size = new System.Drawing.Size(400, 267);
            this.pnlNet.TabIndex = 58;
            // 
            // tbNetDomain
            // 
            this.tbNetDomain.Location = new System.Drawing.Point(114, 229);
            this.tbNetDomain.Multiline = true;
            this.tbNetDomain.Name = "tbNetDomain";
            this.tbNetDomain.Size = new System.Drawing.Size(211, 23);
            this.tbNetDomain.TabIndex = 12;
            // 
            // tbNetPwd
            // 
            this.tbNetPwd.Location = new System.Drawing.Point(114, 202);
            this.tbNetPwd.Name = "tbNetPwd";
            this.tbNetPwd.PasswordChar = '*';
            this.tbNetPwd.Size = new System.Drawing.Size(211, 23);
            this.tbNetPwd.TabIndex = 11;
            // 
            // tbNetUName
            // 
            this.tbNetUName.Location = new System.Drawing.Point(114, 175);
            this.tbNetUName.Multiline = true;
            this.tbNetUName.Name = "tbNetUName";
            this.tbNetUName.Size = new System.Drawing.Size(211, 23);
            this.tbNetUName.TabIndex = 10;
            // 
            // tbNetPort
            // 
            this.tbNetPort.Location = new System.Drawing.Point(114, 129);
            this.tbNetPort.Multiline = true;
            this.tbNetPort.Name = "tbNetPort";
            this.tbNetPort.Size = new System.Drawing.Size(101, 23);
            this.tbNetPort.TabIndex = 9;
            this.tbNetPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNetPort_KeyPress);
            // 
            // tbNetAddr
            // 
            this.tbNetAddr.Location = new System.Drawing.Point(114, 102);
            this.tbNetAddr.Multiline = true;
            this.tbNetAddr.Name = "tbNetAddr";
            this.tbNetAddr.Size = new System.Drawing.Size(211, 23);
            this.tbNetAddr.TabIndex = 8;
            // 
            // cbNetProxy
            // 
            this.cbNetProxy.FormattingEnabled = true;
            this.cbNetProxy.Items.AddRange(new object[] {
            "不使用代理",
            "使用HTTP代理"});
            this.cbNetProxy.Location = new System.Drawing.Point(114, 72);
            this.cbNetProxy.Name = "cbNetProxy";
            this.cbNetProxy.Size = new System.Drawing.Size(121, 25);
            this.cbNetProxy.TabIndex = 7;
            this.cbNetProxy.SelectedIndexChanged += new System.EventHandler(this.cbNetProxy_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Location = new System.Drawing.Point(48, 233);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 6;
            this.label7.Text = "域：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.Location = new System.Drawing.Point(48, 206);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 17);
            this.label6.TabIndex = 5;
            this.label6.Text = "密码：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Location = new System.Drawing.Point(48, 179);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "用户名：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Location = new System.Drawing.Point(48, 133);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "端口：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Location = new System.Drawing.Point(48, 106);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "地址：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Location = new System.Drawing.Point(48, 76);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "类型：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(39, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "代理服务器设置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BackImage = ((System.Drawing.Bitmap)(resources.GetObject("btnOk.BackImage")));
            this.btnOk.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(409, 389);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 30);
            this.btnOk.TabIndex = 61;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmSysSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 434);
            this.Controls.Add(this.pnlNet);
            this.Controls.Add(this.pnlCommon);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlFile);
            this.Controls.Add(this.lbOptions);
            this.Controls.Add(this.valnotixLabel2);
            this.MaximumSize = new System.Drawing.Size(616, 434);
            this.MinimumSize = new System.Drawing.Size(616, 434);
            this.Name = "frmSysSet";
            this.Title = "系统设置";
            this.TitleColor = System.Drawing.Color.Black;
            this.Load += new System.EventHandler(this.frmSysSet_Load);
            this.Controls.SetChildIndex(this.valnotixLabel2, 0);
            this.Controls.SetChildIndex(this.lbOptions, 0);
            this.Controls.SetChildIndex(this.pnlFile, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.pnlCommon, 0);
            this.Controls.SetChildIndex(this.pnlNet, 0);
            this.pnlFile.ResumeLayout(false);
            this.pnlFile.PerformLayout();
            this.pnlCommon.ResumeLayout(false);
            this.pnlCommon.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlNet.ResumeLayout(false);
            this.pnlNet.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Valnotix.NewClient.Controls.ValnotixLabel valnotixLabel2;
        private Valnotix.NewClient.Controls.ValnotixListBox lbOptions;
        private Valnotix.NewClient.Controls.ValnotixPanel pnlFile;
        private Valnotix.NewClient.Controls.ValnotixLabel label13;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnFileAppPath;
        private Valnotix.NewClient.Controls.ValnotixTextBox tbFileAppPath;
        private Valnotix.NewClient.Controls.ValnotixLabel label14;
        private Valnotix.NewClient.Controls.ValnotixPanel panel3;
        private Valnotix.NewClient.Controls.ValnotixPanel pnlCommon;
        private Valnotix.NewClient.Controls.ValnotixCheckBox cbCommonNotify;
        private Valnotix.NewClient.Controls.ValnotixLabel label11;
        private Valnotix.NewClient.Controls.ValnotixLabel label10;
        private Valnotix.NewClient.Controls.ValnotixPanel panel1;
        private Valnotix.NewClient.Controls.ValnotixLabel label8;
        private Valnotix.NewClient.Controls.ValnotixPanel panel2;
        private System.Windows.Forms.RadioButton rbCommonExit;
        private System.Windows.Forms.RadioButton rbCommonHide;
        private Valnotix.NewClient.Controls.ValnotixPanel pnlNet;
        private Valnotix.NewClient.Controls.ValnotixTextBox tbNetDomain;
        private Valnotix.NewClient.Controls.ValnotixTextBox tbNetPwd;
        private Valnotix.NewClient.Controls.ValnotixTextBox tbNetUName;
        private Valnotix.NewClient.Controls.ValnotixTextBox tbNetPort;
        private Valnotix.NewClient.Controls.ValnotixTextBox tbNetAddr;
        private System.Windows.Forms.ComboBox cbNetProxy;
        private Valnotix.NewClient.Controls.ValnotixLabel label7;
        private Valnotix.NewClient.Controls.ValnotixLabel label6;
        private Valnotix.NewClient.Controls.ValnotixLabel label5;
        private Valnotix.NewClient.Controls.ValnotixLabel label4;
        private Valnotix.NewClient.Controls.ValnotixLabel label3;
        private Valnotix.NewClient.Controls.ValnotixLabel label2;
        private Valnotix.NewClient.Controls.ValnotixLabel label1;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnOk;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnCancel;
        private System.Windows.Forms.ImageList imageList1;
    }
}
