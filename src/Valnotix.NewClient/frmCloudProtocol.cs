/*
 * Shows the cloud testing agreement in a read-only text box. Agreeing sets IsFirstUseCloud in the
 * global system config to 0, saves it and sets DialogResult to OK. Disagreeing sets Cancel and
 * leaves the flag unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valnotix.Business.Global;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    /// <summary>
    /// 云测试协议：第一次使用云测试时同意后才能连接云平台
    /// </summary>
    public class frmCloudProtocol : BaseForm
    {
        private TextBox tbProtocol;
        private ValnotixButtonDefault btnAgree;
        private ValnotixButtonDefault btnDisagree;

        public frmCloudProtocol()
        {
            InitializeComponent();
        }

        private void btnAgree_Click(object sender, EventArgs e)
        {
            GlobalVars.m_sys_config.IsFirstUseCloud = 0;
            GlobalVars.m_sys_config.SaveFirstUseCloud();
            // On a form shown with ShowDialog, setting DialogResult also closes it, so no Close
            // call is needed.
            this.DialogResult = DialogResult.OK;
        }

        private void btnDisagree_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.tbProtocol = new TextBox();
            this.btnAgree = new ValnotixButtonDefault();
            this.btnDisagree = new ValnotixButtonDefault();
            this.SuspendLayout();
            // 
            // tbProtocol
            // 
            this.tbProtocol.BackColor = Color.White;
            this.tbProtocol.Location = new Point(14, 40);
            this.tbProtocol.Multiline = true;
            this.tbProtocol.Name = "tbProtocol";
            this.tbProtocol.ReadOnly = true;
            this.tbProtocol.ScrollBars = ScrollBars.Vertical;
            this.tbProtocol.Size = new Size(472, 250);
            this.tbProtocol.TabStop = false;
            this.tbProtocol.Text = "云测试服务协议\r\n\r\n" +
                "1、连接云平台后，本机连接的手机将借给云平台使用：云平台把其他用户提交的测试任务（应用与脚本）下发到这台手机上执行，并上传执行结果（截图、日志与手机的设备信息）。\r\n\r\n" +
                "2、执行任务时会在手机上安装应用，并模拟点击、滑动与按键。测试期间请不要操作手机，也不要断开USB数据线。\r\n\r\n" +
                "3、云测试需要手机联网（WiFi或3G），由此产生的流量费用由您自行承担。\r\n\r\n" +
                "4、您可以随时取消云测试，正在执行的任务执行完后停止。\r\n\r\n" +
                "点击“同意”表示您已阅读并接受以上条款。";
            // 
            // btnAgree
            // 
            this.btnAgree.BackImage = global::Valnotix.NewClient.Properties.Resources.btn_Default;
            this.btnAgree.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnAgree.Location = new Point(290, 302);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new Size(93, 30);
            this.btnAgree.TabIndex = 0;
            this.btnAgree.Text = "同意";
            this.btnAgree.Click += new EventHandler(this.btnAgree_Click);
            // 
            // btnDisagree
            // 
            this.btnDisagree.BackImage = global::Valnotix.NewClient.Properties.Resources.btn_Default;
            this.btnDisagree.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnDisagree.Location = new Point(393, 302);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new Size(93, 30);
            this.btnDisagree.TabIndex = 1;
            this.btnDisagree.Text = "不同意";
            this.btnDisagree.Click += new EventHandler(this.btnDisagree_Click);
            // 
            // frmCloudProtocol
            // 
            this.ClientSize = new Size(500, 344);
            this.Controls.Add(this.tbProtocol);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.btnDisagree);
            this.MinimizeBox = false;
            this.Name = "frmCloudProtocol";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Title = "云测试协议";
            this.Controls.SetChildIndex(this.tbProtocol, 0);
            this.Controls.SetChildIndex(this.btnAgree, 0);
            this.Controls.SetChildIndex(this.btnDisagree, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
