namespace Valnotix.NewClient
{
    partial class frmRecordSave
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecordSave));
            this.pictureBox1 = new Valnotix.NewClient.Controls.ValnotixPictureBox();
            this.tbTestName = new System.Windows.Forms.TextBox();
            this.lblAppStartPath = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.tbLocalPath = new System.Windows.Forms.TextBox();
            this.label2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.valnotixLabel2 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.btnGiveup = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.btnOk = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.btnIgnore = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.cbUpload = new Valnotix.NewClient.Controls.ValnotixCheckBox();
            this.label1 = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lblAccount = new Valnotix.NewClient.Controls.ValnotixLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Valnotix.NewClient.Properties.Resources.localFloder;
            this.pictureBox1.Location = new System.Drawing.Point(26, 53);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(53, 52);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 30012;
            this.pictureBox1.TabStop = false;
            // 
            // tbTestName
            // 
            this.tbTestName.BackColor = System.Drawing.Color.White;
            this.tbTestName.Location = new System.Drawing.Point(159, 54);
            this.tbTestName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbTestName.Name = "tbTestName";
            this.tbTestName.Size = new System.Drawing.Size(300, 23);
            this.tbTestName.TabIndex = 30008;
            this.tbTestName.TextChanged += new System.EventHandler(this.tbTestName_TextChanged);
            // 
            // lblAppStartPath
            // 
            this.lblAppStartPath.AutoSize = true;
            this.lblAppStartPath.BackColor = System.Drawing.Color.Transparent;
            this.lblAppStartPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAppStartPath.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAppStartPath.Location = new System.Drawing.Point(90, 57);
            this.lblAppStartPath.Margin = new System.Windows.Forms.Padding(0);
            this.lblAppStartPath.Name = "lblAppStartPath";
            this.lblAppStartPath.Size = new System.Drawing.Size(68, 17);
            this.lblAppStartPath.TabIndex = 30011;
            this.lblAppStartPath.Text = "脚本名称：";
            this.lblAppStartPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLocalPath
            // 
            this.tbLocalPath.Location = new System.Drawing.Point(160, 86);
            this.tbLocalPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbLocalPath.Name = "tbLocalPath";
            this.tbLocalPath.ReadOnly = true;
            this.tbLocalPath.Size = new System.Drawing.Size(299, 23);
            this.tbLocalPath.TabIndex = 30010;
            this.tbLocalPath.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Location = new System.Drawing.Point(89, 89);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 30009;
            this.label2.Text = "保存位置：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixLabel2
            // 
            this.valnotixLabel2.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.valnotixLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.valnotixLabel2.Location = new System.Drawing.Point(40, 161);
            this.valnotixLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel2.Name = "valnotixLabel2";
            this.valnotixLabel2.Size = new System.Drawing.Size(420, 2);
            this.valnotixLabel2.TabIndex = 30013;
            this.valnotixLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGiveup
            // 
            this.btnGiveup.BackColor = System.Drawing.Color.Transparent;
            this.btnGiveup.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnGiveup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGiveup.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGiveup.Location = new System.Drawing.Point(177, 173);
            this.btnGiveup.Name = "btnGiveup";
            this.btnGiveup.Size = new System.Drawing.Size(93, 30);
            this.btnGiveup.TabIndex = 30014;
            this.btnGiveup.Text = "放弃";
            this.btnGiveup.UseVisualStyleBackColor = false;
            this.btnGiveup.Click += new System.EventHandler(this.btnGiveup_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(273, 173);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 30);
            this.btnOk.TabIndex = 30015;
            this.btnOk.Text = "保存";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnIgnore
            // 
            this.btnIgnore.BackColor = System.Drawing.Color.Transparent;
            this.btnIgnore.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnIgnore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIgnore.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnIgnore.Location = new System.Drawing.Point(369, 173);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(93, 30);
            this.btnIgnore.TabIndex = 30016;
            this.btnIgnore.Text = "继续录制";
            this.btnIgnore.UseVisualStyleBackColor = false;
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // cbUpload
            // 
            this.cbUpload.AutoSize = true;
            this.cbUpload.BackColor = System.Drawing.Color.Transparent;
            this.cbUpload.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbUpload.Location = new System.Drawing.Point(93, 130);
            this.cbUpload.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cbUpload.Name = "cbUpload";
            this.cbUpload.Size = new System.Drawing.Size(243, 21);
            this.cbUpload.TabIndex = 30017;
            this.cbUpload.Text = "保存后上传脚本到多机型运行";
            this.cbUpload.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(362, 131);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 17);
            this.label1.TabIndex = 30019;
            this.label1.Text = "登录";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.BackColor = System.Drawing.Color.Transparent;
            this.lblAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAccount.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAccount.ForeColor = System.Drawing.Color.Blue;
            this.lblAccount.Location = new System.Drawing.Point(404, 131);
            this.lblAccount.Margin = new System.Windows.Forms.Padding(0);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(56, 17);
            this.lblAccount.TabIndex = 30018;
            this.lblAccount.Text = "注册账号";
            this.lblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAccount.Visible = false;
            this.lblAccount.Click += new System.EventHandler(this.lblAccount_Click);
            // 
            // frmRecordSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 228);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.cbUpload);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnGiveup);
            this.Controls.Add(this.valnotixLabel2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tbTestName);
            this.Controls.Add(this.lblAppStartPath);
            this.Controls.Add(this.tbLocalPath);
            this.Controls.Add(this.label2);
            this.MaximumSize = new System.Drawing.Size(487, 228);
            this.MinimumSize = new System.Drawing.Size(487, 228);
            this.Name = "frmRecordSave";
            this.Title = "保存录制脚本";
            this.TitleColor = System.Drawing.Color.DimGray;
            this.Load += new System.EventHandler(this.frmRecordSave_Load);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbLocalPath, 0);
            this.Controls.SetChildIndex(this.lblAppStartPath, 0);
            this.Controls.SetChildIndex(this.tbTestName, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.valnotixLabel2, 0);
            this.Controls.SetChildIndex(this.btnGiveup, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnIgnore, 0);
            this.Controls.SetChildIndex(this.cbUpload, 0);
            this.Controls.SetChildIndex(this.lblAccount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Valnotix.NewClient.Controls.ValnotixPictureBox pictureBox1;
        private System.Windows.Forms.TextBox tbTestName;
        private Valnotix.NewClient.Controls.ValnotixLabel lblAppStartPath;
        private System.Windows.Forms.TextBox tbLocalPath;
        private Valnotix.NewClient.Controls.ValnotixLabel label2;
        private Valnotix.NewClient.Controls.ValnotixLabel valnotixLabel2;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnGiveup;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnOk;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnIgnore;
        private Valnotix.NewClient.Controls.ValnotixCheckBox cbUpload;
        private Valnotix.NewClient.Controls.ValnotixLabel label1;
        private Valnotix.NewClient.Controls.ValnotixLabel lblAccount;
    }
}
