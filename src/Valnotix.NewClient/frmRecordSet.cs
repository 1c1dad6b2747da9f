/*
 * Collects recording settings for one device: an optional apk to test, whether to reinstall it
 * every time, whether to screenshot each step and whether to annotate screenshots. On Load the
 * device's current settings are copied into the controls. On OK the apk is read by running aapt
 * dump badging and parsing its output, then installed through the device shell when needed. Only
 * after that are all settings written back to the DeviceInfo. A read or install failure shows a
 * message and returns without changing the DeviceInfo.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Valnotix.Business;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.NewClient.Controls;
using Valnotix.NewClient.Util;

namespace Valnotix.NewClient
{
    /// <summary>
    /// 脚本录制设置：被测应用（可不选）、每步截图、截图备注
    /// </summary>
    public class frmRecordSet : BaseForm
    {
        /// <summary>
        /// The device whose settings are shown on Load and written back on OK.
        /// </summary>
        private DeviceInfo deviceInfo;

        public frmRecordSet(DeviceInfo deviceInfo)
        {
            this.deviceInfo = deviceInfo;
            InitializeComponent();
        }

        private void frmRecordSet_Load(object sender, EventArgs e)
        {
            if (deviceInfo.SummaryApplication != null)
            {
                tbAppPath.Text = deviceInfo.SummaryApplication.AppLocalPath;
                // InstallAlways and RecordShotType are ints; only the value 1 checks the box.
                cbInstallAlways.Checked = deviceInfo.SummaryApplication.InstallAlways == 1;
                ShowAppInfo(deviceInfo.SummaryApplication);
            }
            cbShotStep.Checked = deviceInfo.RecordShotType == 1;
            cbImageNote.Checked = deviceInfo.IsAddImageNote;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Android应用(*.apk)|*.apk";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                tbAppPath.Text = dlg.FileName;
                // The path stays in the box even if reading fails; ShowAppInfo then shows an error
                // text instead of the app details.
                ShowAppInfo(ReadApplication(dlg.FileName));
            }
        }

        private void ShowAppInfo(SummaryApplication app)
        {
            lblAppInfo.Text = app == null ? "不能读取应用信息" : string.Format("{0}  {1}  版本 {2}", app.AppName, app.PackageName, app.AppVersion);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // app stays null when the path box is empty, so OK then clears any earlier application
            // and records directly on the device.
            SummaryApplication app = null;
            string path = tbAppPath.Text.Trim();
            if (path.Length > 0)
            {
                // The apk is read again from the box's text rather than reusing the browse result,
                // so a path typed by hand is checked too.
                app = ReadApplication(path);
                if (app == null)
                {
                    Functions.MsgBox("不能读取应用信息，请选择正确的apk文件。", "录制设置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                app.InstallAlways = cbInstallAlways.Checked ? 1 : 0;
                Cursor = Cursors.WaitCursor;
                bool installed = InstallApplication(app);
                Cursor = Cursors.Default;
                if (!installed)
                {
                    Functions.MsgBox("应用安装失败，请检查设备后重试。", "录制设置", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            deviceInfo.SummaryApplication = app;
            // Stored as 1 or 0, matching the == 1 test on Load.
            deviceInfo.RecordShotType = cbShotStep.Checked ? 1 : 0;
            deviceInfo.IsAddImageNote = cbImageNote.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 用aapt读取apk的包名、启动Activity、版本、最低SDK与应用名
        /// </summary>
        private static SummaryApplication ReadApplication(string path)
        {
            string badging;
            try
            {
                // The path is quoted so spaces survive. If Process.Start cannot find or start aapt
                // it throws, and the catch logs the error and returns null.
                ProcessStartInfo psi = new ProcessStartInfo("aapt", "dump badging \"" + path + "\"");
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                using (Process p = Process.Start(psi))
                {
                    // Reading all output before WaitForExit keeps the child from blocking on a
                    // full output pipe.
                    badging = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Log4.LogError(typeof(frmRecordSet), ex);
                return null;
            }
            SummaryApplication app = new SummaryApplication();
            app.PackageName = GetBadging(badging, "package: name='");
            // An empty package name is treated as unreadable output and yields null, before any
            // other field is parsed.
            if (app.PackageName.Length == 0)
                return null;
            app.StartPath = GetBadging(badging, "launchable-activity: name='");
            app.AppVersion = GetBadging(badging, "versionName='");
            int sdk;
            // A missing or non-numeric sdkVersion leaves sdk at 0, because TryParse sets its out
            // value to 0 on failure.
            int.TryParse(GetBadging(badging, "sdkVersion:'"), out sdk);
            app.AppMinSdkVer = sdk;
            app.AppName = GetBadging(badging, "application-label:'");
            if (app.AppName.Length == 0)
                app.AppName = app.PackageName;
            app.AppLocalPath = path;
            // These reads are outside the try, so file errors here propagate to the caller instead
            // of returning null.
            app.AppFileSize = new FileInfo(path).Length;
            app.FileMd5Value = Common.Md5(File.ReadAllBytes(path));
            return app;
        }

        /// <summary>
        /// Returns the text between the first occurrence of key and the next single quote. Example:
        /// in "package: name='com.example.app' versionCode='3'" with key "package: name='", start
        /// lands just past that quote and end at the quote after "app", giving "com.example.app". A
        /// missing key or closing quote gives an empty string.
        /// </summary>
        private static string GetBadging(string badging, string key)
        {
            int start = badging.IndexOf(key, StringComparison.Ordinal);
            if (start < 0)
                return string.Empty;
            start += key.Length;
            int end = badging.IndexOf('\'', start);
            return end < 0 ? string.Empty : badging.Substring(start, end - start);
        }

        /// <summary>
        /// 每次安装，或设备上没有该应用时安装
        /// </summary>
        private bool InstallApplication(SummaryApplication app)
        {
            // Unless reinstalling is forced, skips the install when a listed line equals
            // "package:" plus the package name exactly. Trim removes any \r or spaces left from
            // splitting on \n only.
            if (app.InstallAlways != 1)
            {
                // A null result is treated as an empty list, which falls through to installing.
                string packages = deviceInfo.DeviceShell.Execute("shell pm list packages") ?? string.Empty;
                foreach (string line in packages.Split('\n'))
                {
                    if (line.Trim() == "package:" + app.PackageName)
                        return true;
                }
            }
            // install -r replaces an existing copy. Success is judged only by "Success" appearing
            // in the output, and a null output counts as failure.
            string output = deviceInfo.DeviceShell.Execute("install -r \"" + app.AppLocalPath + "\"");
            return output != null && output.Contains("Success");
        }

        #region 窗体设计

        private ValnotixLabel lblApp;
        private TextBox tbAppPath;
        private ValnotixButtonDefault btnBrowse;
        private ValnotixLabel lblAppInfo;
        private ValnotixCheckBox cbInstallAlways;
        private ValnotixCheckBox cbShotStep;
        private ValnotixCheckBox cbImageNote;
        private ValnotixLabel lblLine;
        private ValnotixButtonDefault btnOk;
        private ValnotixButtonDefault btnCancel;

        private void InitializeComponent()
        {
            this.lblApp = new ValnotixLabel();
            this.tbAppPath = new TextBox();
            this.btnBrowse = new ValnotixButtonDefault();
            this.lblAppInfo = new ValnotixLabel();
            this.cbInstallAlways = new ValnotixCheckBox();
            this.cbShotStep = new ValnotixCheckBox();
            this.cbImageNote = new ValnotixCheckBox();
            this.lblLine = new ValnotixLabel();
            this.btnOk = new ValnotixButtonDefault();
            this.btnCancel = new ValnotixButtonDefault();
            this.SuspendLayout();
            // 
            // lblApp
            // 
            this.lblApp.AutoSize = true;
            this.lblApp.BackColor = System.Drawing.Color.Transparent;
            this.lblApp.Location = new System.Drawing.Point(36, 57);
            this.lblApp.Name = "lblApp";
            this.lblApp.Text = "被测应用：";
            // 
            // tbAppPath
            // 
            this.tbAppPath.Location = new System.Drawing.Point(110, 54);
            this.tbAppPath.Name = "tbAppPath";
            this.tbAppPath.Size = new System.Drawing.Size(255, 23);
            this.tbAppPath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = System.Drawing.Color.Transparent;
            this.btnBrowse.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnBrowse.Cursor = Cursors.Hand;
            this.btnBrowse.Location = new System.Drawing.Point(369, 51);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(93, 30);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "选择应用";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // lblAppInfo
            // 
            this.lblAppInfo.AutoSize = true;
            this.lblAppInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblAppInfo.ForeColor = System.Drawing.Color.DimGray;
            this.lblAppInfo.Location = new System.Drawing.Point(108, 86);
            this.lblAppInfo.Name = "lblAppInfo";
            this.lblAppInfo.Text = "不选择应用时，直接录制设备上的操作";
            // 
            // cbInstallAlways
            // 
            this.cbInstallAlways.AutoSize = true;
            this.cbInstallAlways.BackColor = System.Drawing.Color.Transparent;
            this.cbInstallAlways.Location = new System.Drawing.Point(110, 112);
            this.cbInstallAlways.Name = "cbInstallAlways";
            this.cbInstallAlways.TabIndex = 2;
            this.cbInstallAlways.Text = "每次都重新安装应用";
            // 
            // cbShotStep
            // 
            this.cbShotStep.AutoSize = true;
            this.cbShotStep.BackColor = System.Drawing.Color.Transparent;
            this.cbShotStep.Location = new System.Drawing.Point(110, 140);
            this.cbShotStep.Name = "cbShotStep";
            this.cbShotStep.TabIndex = 3;
            this.cbShotStep.Text = "每步操作后自动截图";
            // 
            // cbImageNote
            // 
            this.cbImageNote.AutoSize = true;
            this.cbImageNote.BackColor = System.Drawing.Color.Transparent;
            this.cbImageNote.Location = new System.Drawing.Point(110, 168);
            this.cbImageNote.Name = "cbImageNote";
            this.cbImageNote.TabIndex = 4;
            this.cbImageNote.Text = "手动截图时添加备注";
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLine.Location = new System.Drawing.Point(40, 201);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(420, 2);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Location = new System.Drawing.Point(273, 213);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 30);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "开始录制";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BacklightLTRB = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(369, 213);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmRecordSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 268);
            this.Controls.Add(this.lblApp);
            this.Controls.Add(this.tbAppPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblAppInfo);
            this.Controls.Add(this.cbInstallAlways);
            this.Controls.Add(this.cbShotStep);
            this.Controls.Add(this.cbImageNote);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximumSize = new System.Drawing.Size(487, 268);
            this.MinimumSize = new System.Drawing.Size(487, 268);
            this.Name = "frmRecordSet";
            this.Title = "录制设置";
            this.TitleColor = System.Drawing.Color.DimGray;
            this.Load += new EventHandler(this.frmRecordSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
