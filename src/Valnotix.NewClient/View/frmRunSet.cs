/*
 * A dialog for choosing which scripts to run and how many times. The constructor lists the script
 * files found in the local scripts folder, sorted by full path, plus an optional given script,
 * which starts checked. On OK, FilesName receives the full paths of the checked entries and
 * TimesCount the chosen count, from 1 to 9999. OK stays disabled while nothing is checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient.View
{
    /// <summary>
    /// 执行设置：选择要执行的脚本与执行次数
    /// </summary>
    public class frmRunSet : BaseForm
    {
        private ValnotixLabel lblScripts;
        private CheckedListBox clbScripts;
        private ValnotixLabel lblTimes;
        private NumericUpDown nudTimes;
        private ValnotixButtonDefault btnOk;
        private ValnotixButtonDefault btnCancel;

        /// <summary>
        /// 列表中各脚本的完整路径
        /// </summary>
        private List<string> scriptPaths = new List<string>();

        public string[] FilesName { get; set; }
        public int TimesCount { get; set; }

        public frmRunSet(DeviceInfo deviceInfo) : this(deviceInfo, string.Empty)
        {
        }

        public frmRunSet(DeviceInfo deviceInfo, string scriptPath)
        {
            InitializeComponent();
            string scriptsDir = Common.GetLocalScriptsDirPath();
            if (Directory.Exists(scriptsDir))
            {
                foreach (string file in Directory.GetFiles(scriptsDir, "*" + Constant.FILE_NAME_NEW_EXTENSION))
                    scriptPaths.Add(Path.GetFullPath(file));
                scriptPaths.Sort();
            }
            if (!string.IsNullOrEmpty(scriptPath))
            {
                scriptPath = Path.GetFullPath(scriptPath);
                // A given script that is not in the folder is appended after the sorted ones;
                // clbScripts indices must keep matching scriptPaths, which btnOk_Click relies on.
                if (!scriptPaths.Contains(scriptPath))
                    scriptPaths.Add(scriptPath);
            }
            foreach (string file in scriptPaths)
                clbScripts.Items.Add(Path.GetFileNameWithoutExtension(file), file == scriptPath);
            btnOk.Enabled = clbScripts.CheckedItems.Count > 0;
        }

        private void InitializeComponent()
        {
            this.lblScripts = new ValnotixLabel();
            this.clbScripts = new CheckedListBox();
            this.lblTimes = new ValnotixLabel();
            this.nudTimes = new NumericUpDown();
            this.btnOk = new ValnotixButtonDefault();
            this.btnCancel = new ValnotixButtonDefault();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblScripts
            // 
            this.lblScripts.AutoSize = true;
            this.lblScripts.BackColor = Color.Transparent;
            this.lblScripts.Location = new Point(20, 40);
            this.lblScripts.Name = "lblScripts";
            this.lblScripts.Size = new Size(68, 17);
            this.lblScripts.TabIndex = 0;
            this.lblScripts.Text = "选择脚本：";
            // 
            // clbScripts
            // 
            this.clbScripts.CheckOnClick = true;
            this.clbScripts.FormattingEnabled = true;
            this.clbScripts.Location = new Point(23, 62);
            this.clbScripts.Name = "clbScripts";
            this.clbScripts.Size = new Size(334, 184);
            this.clbScripts.TabIndex = 1;
            this.clbScripts.ItemCheck += new ItemCheckEventHandler(this.clbScripts_ItemCheck);
            // 
            // lblTimes
            // 
            this.lblTimes.AutoSize = true;
            this.lblTimes.BackColor = Color.Transparent;
            this.lblTimes.Location = new Point(20, 262);
            this.lblTimes.Name = "lblTimes";
            this.lblTimes.Size = new Size(68, 17);
            this.lblTimes.TabIndex = 2;
            this.lblTimes.Text = "执行次数：";
            // 
            // nudTimes
            // 
            this.nudTimes.Location = new Point(94, 259);
            this.nudTimes.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudTimes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTimes.Name = "nudTimes";
            this.nudTimes.Size = new Size(80, 23);
            this.nudTimes.TabIndex = 3;
            this.nudTimes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Location = new Point(166, 300);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(93, 30);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(264, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(93, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmRunSet
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(380, 345);
            this.Controls.Add(this.lblScripts);
            this.Controls.Add(this.clbScripts);
            this.Controls.Add(this.lblTimes);
            this.Controls.Add(this.nudTimes);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmRunSet";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Title = "执行设置";
            this.TitleColor = Color.Black;
            ((System.ComponentModel.ISupportInitialize)(this.nudTimes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 至少选择一个脚本时才能确定
        /// </summary>
        private void clbScripts_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so the count is corrected by hand.
            // For example, unchecking the only checked item gives 1 + 0 - 1 = 0 and disables OK.
            int count = clbScripts.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0);
            btnOk.Enabled = count > 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> files = new List<string>();
            foreach (int index in clbScripts.CheckedIndices)
                files.Add(scriptPaths[index]);
            // Leaves the dialog open if nothing is checked.
            if (files.Count == 0)
                return;
            FilesName = files.ToArray();
            TimesCount = (int)nudTimes.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
