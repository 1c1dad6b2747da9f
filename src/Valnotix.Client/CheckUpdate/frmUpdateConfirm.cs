/*
 * Shows the client version listed in the server's update list and, when the user agrees, starts
 * the separate updater program. The list comes from the static ServerConfig, which must be set
 * before this form is constructed because the constructor reads it at once. A dialog result of OK
 * tells the caller that the updater is running and the client should exit. If the updater fails to
 * start, or the user cancels, the form closes without OK.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Valnotix.Business;
using Valnotix.Business.Global;
using Valnotix.NewClient.Controls;
using Valnotix.NewClient.Util;

namespace Valnotix.Client.CheckUpdate
{
    /// <summary>
    /// 发现新版本：显示服务器上客户端的版本，确定则启动更新程序并答复OK（由主窗口退出客户端）
    /// </summary>
    public class frmUpdateConfirm : BaseForm
    {
        /// <summary>
        /// 服务器的更新列表（AutoUpdater 检查更新时设置）：Root/ServerUrl、Root/RemoteConfigList/RemoteFile
        /// </summary>
        public static XmlDocument ServerConfig { get; set; }

        public frmUpdateConfirm()
        {
            InitializeComponent();
            lblVersion.Text = "最新版本：" + GetServerVersion();
        }

        /// <summary>
        /// 服务器列表中客户端（APP/Valnotix.exe）的版本
        /// </summary>
        private static string GetServerVersion()
        {
            // Takes the root element's second child as the file list and wraps each node in
            // RemoteFile. The path comparison is exact and case-sensitive, so a differently cased
            // path does not match. A null ServerConfig, or a root with fewer than two children,
            // throws here.
            foreach (XmlNode node in ServerConfig.DocumentElement.ChildNodes[1].ChildNodes)
            {
                RemoteFile file = new RemoteFile(node);
                if (file.Path == "APP/Valnotix.exe")
                    return file.LastVer;
            }
            // When no entry matches, the label shows only the "最新版本：" prefix.
            return string.Empty;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The updater is expected under Data/Update in the application directory; if it is
                // missing, File.OpenRead throws and the catch block handles it.
                string updater = Path.Combine(Common.GetAppDirPath(), "Data", "Update", "Updater.exe");
                ProcessStartInfo info = new ProcessStartInfo(updater);
                info.UseShellExecute = false;
                //Mono 下下载的文件没有执行权限：不是 Windows 程序（MZ）的交给 sh 启动
                using (FileStream fs = File.OpenRead(updater))
                    if (Environment.OSVersion.Platform == PlatformID.Unix && fs.ReadByte() != 'M')
                        info = new ProcessStartInfo("/bin/sh", "\"" + updater + "\"") { UseShellExecute = false };
                Process.Start(info);
                // OK is set only after Process.Start returns, so the caller exits the client only
                // when the updater was actually launched.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and the form closes without an OK
                // result, so the caller keeps the client running.
                Log4.LogError(this, ex);
                Functions.MsgBox("更新程序启动失败：" + ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblVersion = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.btnOk = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.btnCancel = new Valnotix.NewClient.Controls.ValnotixButtonDefault();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.Location = new System.Drawing.Point(26, 50);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(68, 17);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "最新版本：";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(216, 86);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "立即更新";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font(this.Font.FontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(313, 86);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "以后再说";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmUpdateConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 134);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblVersion);
            this.MaximumSize = new System.Drawing.Size(432, 134);
            this.MinimumSize = new System.Drawing.Size(432, 134);
            this.Name = "frmUpdateConfirm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "发现新版本";
            this.TitleColor = System.Drawing.Color.DimGray;
            this.Controls.SetChildIndex(this.lblVersion, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Valnotix.NewClient.Controls.ValnotixLabel lblVersion;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnOk;
        private Valnotix.NewClient.Controls.ValnotixButtonDefault btnCancel;
    }
}
