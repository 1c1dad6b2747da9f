/*
 * Shows a supplied array of log lines in a scrollable list box, in a dialog centered on its
 * parent.
 */
using System.Windows.Forms;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    /// <summary>
    /// 查看录制或执行日志
    /// </summary>
    public class frmShowLogs : BaseForm
    {
        private ListBox lbLogs;

        public frmShowLogs(string[] logs, string syspfName)
        {
            // Must run first because it creates lbLogs; a null logs array leaves the list empty.
            InitializeComponent();
            if (logs != null)
                lbLogs.Items.AddRange(logs);
        }

        private void InitializeComponent()
        {
            this.lbLogs = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lbLogs
            // 
            this.lbLogs.BackColor = System.Drawing.Color.White;
            this.lbLogs.HorizontalScrollbar = true;
            this.lbLogs.IntegralHeight = false;
            this.lbLogs.Location = new System.Drawing.Point(15, 40);
            this.lbLogs.Name = "lbLogs";
            this.lbLogs.Size = new System.Drawing.Size(660, 400);
            this.lbLogs.TabIndex = 0;
            // 
            // frmShowLogs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 455);
            this.Controls.Add(this.lbLogs);
            this.Name = "frmShowLogs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日志";
            this.Title = "日志";
            this.TitleColor = System.Drawing.Color.DimGray;
            this.Controls.SetChildIndex(this.lbLogs, 0);
            this.ResumeLayout(false);
        }
    }
}
