/*
 * Shows a fixed-size, read-only dialog about one application package. The constructor builds a
 * version lookup table, creates the controls, then copies SummaryApplication fields and the script
 * path into labels. Each risky field read has its own try block, so a failure there leaves only
 * that control unfilled and does not abort the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Valnotix.Business.Entitys;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
	public class frmDetailApp : BaseForm
	{
		private IContainer components;
		private ValnotixButtonDefault btnExit;
		private ValnotixPanel valnotixPanel2;
		private ValnotixLabel valnotixLabel4;
		private ValnotixPanel valnotixPanel1;
		private ValnotixLabel lblFileMd5;
		private ValnotixCheckBox cbInstallAlawys;
		private ValnotixLabel lblMinVer;
		private ValnotixLabel lblVersion;
		private ValnotixLabel lblFileSize;
		private ValnotixLabel lblScriptPath;
		private ValnotixLabel label23;
		private ValnotixLabel lblLocalPath;
		private ValnotixLabel label33;
		private ValnotixLabel lblStartPath;
		private ValnotixLabel lblAppName;
		private ValnotixLabel lblPackageName;
		private ValnotixLabel label30;
		private ValnotixLabel label25;
		private ValnotixLabel label32;
		private ValnotixLabel label26;
		private ValnotixLabel label31;
		private ValnotixLabel label28;
		/// <summary>
		/// Rows of (match value, display value) pairs. SetVersionValue compares column 0 and
		/// returns column 1.
		/// </summary>
		private string[,] _versionValues;

		public frmDetailApp(SummaryApplication apkInfo, string scriptPath, string sysName)
		{
			_versionValues = new string[16, 2] { { StringTable.Get(44244), StringTable.Get(44250) }, { StringTable.Get(44256), StringTable.Get(44262) }, { StringTable.Get(44288), StringTable.Get(44294) }, { StringTable.Get(44320), StringTable.Get(44326) }, { StringTable.Get(44352), StringTable.Get(44358) }, { StringTable.Get(44384), StringTable.Get(44390) }, { StringTable.Get(44416), StringTable.Get(44422) }, { StringTable.Get(44452), StringTable.Get(44458) }, { StringTable.Get(44484), StringTable.Get(44490) }, { StringTable.Get(44516), StringTable.Get(44522) }, { StringTable.Get(44548), StringTable.Get(44556) }, { StringTable.Get(44586), StringTable.Get(44594) }, { StringTable.Get(44620), StringTable.Get(44628) }, { StringTable.Get(44654), StringTable.Get(44662) }, { StringTable.Get(44688), StringTable.Get(44696) }, { StringTable.Get(44722), StringTable.Get(44730) } };
			// This call creates the controls, so every label assignment below must come after it.
			InitializeComponent();
			valnotixPanel1.ShowBorder = true;
			lblAppName.Text = apkInfo.AppName;
			lblPackageName.Text = apkInfo.PackageName;
			lblStartPath.Text = apkInfo.StartPath;
			lblLocalPath.Text = apkInfo.AppLocalPath;
			lblVersion.Text = apkInfo.AppVersion;
			lblScriptPath.Text = scriptPath;
			try
			{
				lblFileSize.Text = apkInfo.AppFileSize.ToString();
			}
			catch
			{
			}
			lblFileMd5.Text = apkInfo.FileMd5Value;
			try
			{
				string minVersion = SetVersionValue(apkInfo.AppMinSdkVer.ToString());
				lblMinVer.Text = string.Format(StringTable.Get(44760), minVersion);
				// A version string that matches no row is shown unchanged. The label stays visible
				// only when sysName equals this table entry.
				lblMinVer.Visible = StringTable.Get(44790).Equals(sysName);
			}
			catch
			{
				// On any failure the text is blanked, but Visible keeps whatever value it already
				// had.
				lblMinVer.Text = "";
			}
			try
			{
				// Only the value 1 checks the box. The designer disables it, so it only displays
				// the flag.
				cbInstallAlawys.Checked = apkInfo.InstallAlways == 1;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Scans the rows in order with string equality, and the first match wins. If row 3 column
		/// 0 equals sdkVer, row 3 column 1 is returned; with no match, sdkVer itself comes back.
		/// </summary>
		private string SetVersionValue(string sdkVer)
		{
			string result = sdkVer;
			for (int i = 0; i < _versionValues.GetLength(0); i++)
			{
				if (_versionValues[i, 0] == sdkVer)
				{
					result = _versionValues[i, 1];
					break;
				}
			}
			return result;
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Minimum and maximum size are both 692 by 303, so the dialog cannot be resized. Layout is
		/// suspended while the controls are configured and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			btnExit = new ValnotixButtonDefault();
			valnotixPanel2 = new ValnotixPanel();
			valnotixLabel4 = new ValnotixLabel();
			valnotixPanel1 = new ValnotixPanel();
			lblFileMd5 = new ValnotixLabel();
			cbInstallAlawys = new ValnotixCheckBox();
			lblMinVer = new ValnotixLabel();
			lblVersion = new ValnotixLabel();
			lblFileSize = new ValnotixLabel();
			lblScriptPath = new ValnotixLabel();
			label23 = new ValnotixLabel();
			lblLocalPath = new ValnotixLabel();
			label33 = new ValnotixLabel();
			lblStartPath = new ValnotixLabel();
			lblAppName = new ValnotixLabel();
			lblPackageName = new ValnotixLabel();
			label30 = new ValnotixLabel();
			label25 = new ValnotixLabel();
			label32 = new ValnotixLabel();
			label26 = new ValnotixLabel();
			label31 = new ValnotixLabel();
			label28 = new ValnotixLabel();
			valnotixPanel2.SuspendLayout();
			valnotixPanel1.SuspendLayout();
			SuspendLayout();
			btnExit.BackColor = Color.Transparent;
			btnExit.BackImage = global::Valnotix.NewClient.Properties.Resources.btn_Default;
			btnExit.BacklightLTRB = new Rectangle(0, 0, 0, 0);
			btnExit.Cursor = Cursors.Hand;
			btnExit.Font = new Font(StringTable.Get(43392), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			btnExit.Location = new Point(579, 263);
			btnExit.Name = StringTable.Get(43404);
			btnExit.Size = new Size(93, 30);
			btnExit.TabIndex = 8;
			btnExit.Text = StringTable.Get(43422);
			btnExit.UseVisualStyleBackColor = false;
			btnExit.Click += new EventHandler(btnExit_Click);
			valnotixPanel2.BackColor = Color.Transparent;
			valnotixPanel2.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.paneltitlebg;
			valnotixPanel2.Controls.Add(valnotixLabel4);
			valnotixPanel2.Dock = DockStyle.Top;
			valnotixPanel2.Location = new Point(1, 1);
			valnotixPanel2.Name = StringTable.Get(43430);
			valnotixPanel2.Padding = new Padding(0, 2, 0, 2);
			valnotixPanel2.Size = new Size(655, 25);
			valnotixPanel2.TabIndex = 0;
			valnotixLabel4.AutoSize = true;
			valnotixLabel4.BackColor = Color.Transparent;
			valnotixLabel4.Cursor = Cursors.Default;
			valnotixLabel4.Location = new Point(10, 3);
			valnotixLabel4.Margin = new Padding(0);
			valnotixLabel4.Name = StringTable.Get(43458);
			valnotixLabel4.Size = new Size(104, 17);
			valnotixLabel4.TabIndex = 5;
			valnotixLabel4.Text = StringTable.Get(43486);
			valnotixLabel4.TextAlign = ContentAlignment.MiddleLeft;
			valnotixPanel1.BackColor = Color.Transparent;
			valnotixPanel1.Controls.Add(lblFileMd5);
			valnotixPanel1.Controls.Add(cbInstallAlawys);
			valnotixPanel1.Controls.Add(lblMinVer);
			valnotixPanel1.Controls.Add(lblVersion);
			valnotixPanel1.Controls.Add(lblFileSize);
			valnotixPanel1.Controls.Add(lblScriptPath);
			valnotixPanel1.Controls.Add(label23);
			valnotixPanel1.Controls.Add(lblLocalPath);
			valnotixPanel1.Controls.Add(label33);
			valnotixPanel1.Controls.Add(lblStartPath);
			valnotixPanel1.Controls.Add(lblAppName);
			valnotixPanel1.Controls.Add(lblPackageName);
			valnotixPanel1.Controls.Add(label30);
			valnotixPanel1.Controls.Add(label25);
			valnotixPanel1.Controls.Add(label32);
			valnotixPanel1.Controls.Add(label26);
			valnotixPanel1.Controls.Add(label31);
			valnotixPanel1.Controls.Add(label28);
			valnotixPanel1.Controls.Add(valnotixPanel2);
			valnotixPanel1.Location = new Point(15, 40);
			valnotixPanel1.Name = StringTable.Get(43506);
			valnotixPanel1.Padding = new Padding(1);
			valnotixPanel1.Size = new Size(657, 217);
			valnotixPanel1.TabIndex = 7;
			lblFileMd5.AutoSize = true;
			lblFileMd5.BackColor = Color.Transparent;
			lblFileMd5.Cursor = Cursors.Hand;
			lblFileMd5.Location = new Point(410, 138);
			lblFileMd5.Margin = new Padding(0);
			lblFileMd5.Name = StringTable.Get(43534);
			lblFileMd5.Size = new Size(0, 17);
			lblFileMd5.TabIndex = 83;
			lblFileMd5.TextAlign = ContentAlignment.MiddleLeft;
			cbInstallAlawys.AutoSize = true;
			cbInstallAlawys.BackColor = Color.Transparent;
			cbInstallAlawys.Enabled = false;
			cbInstallAlawys.Font = new Font(StringTable.Get(43558), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			cbInstallAlawys.Location = new Point(37, 184);
			cbInstallAlawys.Name = StringTable.Get(43570);
			cbInstallAlawys.Size = new Size(111, 21);
			cbInstallAlawys.TabIndex = 82;
			cbInstallAlawys.Text = StringTable.Get(43604);
			cbInstallAlawys.UseVisualStyleBackColor = true;
			lblMinVer.AutoSize = true;
			lblMinVer.BackColor = Color.Transparent;
			lblMinVer.Cursor = Cursors.Hand;
			lblMinVer.Location = new Point(34, 160);
			lblMinVer.Margin = new Padding(0);
			lblMinVer.Name = StringTable.Get(43622);
			lblMinVer.Size = new Size(44, 17);
			lblMinVer.TabIndex = 80;
			lblMinVer.Text = StringTable.Get(43644);
			lblMinVer.TextAlign = ContentAlignment.MiddleLeft;
			lblVersion.AutoSize = true;
			lblVersion.BackColor = Color.Transparent;
			lblVersion.Cursor = Cursors.Hand;
			lblVersion.Location = new Point(410, 32);
			lblVersion.Margin = new Padding(0);
			lblVersion.Name = StringTable.Get(43654);
			lblVersion.Size = new Size(0, 17);
			lblVersion.TabIndex = 81;
			lblVersion.TextAlign = ContentAlignment.MiddleLeft;
			lblFileSize.AutoSize = true;
			lblFileSize.BackColor = Color.Transparent;
			lblFileSize.Cursor = Cursors.Hand;
			lblFileSize.Location = new Point(122, 138);
			lblFileSize.Margin = new Padding(0);
			lblFileSize.Name = StringTable.Get(43678);
			lblFileSize.Size = new Size(0, 17);
			lblFileSize.TabIndex = 79;
			lblFileSize.TextAlign = ContentAlignment.MiddleLeft;
			lblScriptPath.AutoSize = true;
			lblScriptPath.BackColor = Color.Transparent;
			lblScriptPath.Cursor = Cursors.Hand;
			lblScriptPath.Location = new Point(122, 75);
			lblScriptPath.Margin = new Padding(0);
			lblScriptPath.Name = StringTable.Get(43704);
			lblScriptPath.Size = new Size(0, 17);
			lblScriptPath.TabIndex = 78;
			lblScriptPath.TextAlign = ContentAlignment.MiddleLeft;
			label23.AutoSize = true;
			label23.BackColor = Color.Transparent;
			label23.Cursor = Cursors.Hand;
			label23.Font = new Font(StringTable.Get(43734), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label23.Location = new Point(328, 32);
			label23.Margin = new Padding(0);
			label23.Name = StringTable.Get(43746);
			label23.Size = new Size(56, 17);
			label23.TabIndex = 73;
			label23.Text = StringTable.Get(43764);
			label23.TextAlign = ContentAlignment.MiddleLeft;
			lblLocalPath.AutoSize = true;
			lblLocalPath.BackColor = Color.Transparent;
			lblLocalPath.Cursor = Cursors.Hand;
			lblLocalPath.Location = new Point(122, 53);
			lblLocalPath.Margin = new Padding(0);
			lblLocalPath.Name = StringTable.Get(43776);
			lblLocalPath.Size = new Size(0, 17);
			lblLocalPath.TabIndex = 77;
			lblLocalPath.TextAlign = ContentAlignment.MiddleLeft;
			label33.AutoSize = true;
			label33.BackColor = Color.Transparent;
			label33.Cursor = Cursors.Hand;
			label33.Font = new Font(StringTable.Get(43804), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label33.Location = new Point(35, 32);
			label33.Margin = new Padding(0);
			label33.Name = StringTable.Get(43816);
			label33.Size = new Size(68, 17);
			label33.TabIndex = 66;
			label33.Text = StringTable.Get(43834);
			label33.TextAlign = ContentAlignment.MiddleLeft;
			lblStartPath.AutoSize = true;
			lblStartPath.BackColor = Color.Transparent;
			lblStartPath.Cursor = Cursors.Hand;
			lblStartPath.Location = new Point(122, 117);
			lblStartPath.Margin = new Padding(0);
			lblStartPath.Name = StringTable.Get(43848);
			lblStartPath.Size = new Size(0, 17);
			lblStartPath.TabIndex = 76;
			lblStartPath.TextAlign = ContentAlignment.MiddleLeft;
			lblAppName.AutoSize = true;
			lblAppName.BackColor = Color.Transparent;
			lblAppName.Cursor = Cursors.Hand;
			lblAppName.Location = new Point(123, 32);
			lblAppName.Margin = new Padding(0);
			lblAppName.Name = StringTable.Get(43876);
			lblAppName.Size = new Size(0, 17);
			lblAppName.TabIndex = 74;
			lblAppName.TextAlign = ContentAlignment.MiddleLeft;
			lblPackageName.AutoSize = true;
			lblPackageName.BackColor = Color.Transparent;
			lblPackageName.Cursor = Cursors.Hand;
			lblPackageName.Location = new Point(122, 97);
			lblPackageName.Margin = new Padding(0);
			lblPackageName.Name = StringTable.Get(43900);
			lblPackageName.Size = new Size(0, 17);
			lblPackageName.TabIndex = 75;
			lblPackageName.TextAlign = ContentAlignment.MiddleLeft;
			label30.AutoSize = true;
			label30.BackColor = Color.Transparent;
			label30.Cursor = Cursors.Hand;
			label30.Font = new Font(StringTable.Get(43932), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label30.Location = new Point(34, 53);
			label30.Margin = new Padding(0);
			label30.Name = StringTable.Get(43944);
			label30.Size = new Size(68, 17);
			label30.TabIndex = 69;
			label30.Text = StringTable.Get(43962);
			label30.TextAlign = ContentAlignment.MiddleLeft;
			label25.AutoSize = true;
			label25.BackColor = Color.Transparent;
			label25.Cursor = Cursors.Hand;
			label25.Font = new Font(StringTable.Get(43976), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label25.Location = new Point(328, 138);
			label25.Margin = new Padding(0);
			label25.Name = StringTable.Get(43988);
			label25.Size = new Size(61, 17);
			label25.TabIndex = 72;
			label25.Text = StringTable.Get(44006);
			label25.TextAlign = ContentAlignment.MiddleLeft;
			label32.AutoSize = true;
			label32.BackColor = Color.Transparent;
			label32.Cursor = Cursors.Hand;
			label32.Font = new Font(StringTable.Get(44020), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label32.Location = new Point(34, 97);
			label32.Margin = new Padding(0);
			label32.Name = StringTable.Get(44032);
			label32.Size = new Size(44, 17);
			label32.TabIndex = 67;
			label32.Text = StringTable.Get(44050);
			label32.TextAlign = ContentAlignment.MiddleLeft;
			label26.AutoSize = true;
			label26.BackColor = Color.Transparent;
			label26.Cursor = Cursors.Hand;
			label26.Font = new Font(StringTable.Get(44060), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label26.Location = new Point(34, 138);
			label26.Margin = new Padding(0);
			label26.Name = StringTable.Get(44072);
			label26.Size = new Size(68, 17);
			label26.TabIndex = 71;
			label26.Text = StringTable.Get(44090);
			label26.TextAlign = ContentAlignment.MiddleLeft;
			label31.AutoSize = true;
			label31.BackColor = Color.Transparent;
			label31.Cursor = Cursors.Hand;
			label31.Font = new Font(StringTable.Get(44104), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label31.Location = new Point(34, 117);
			label31.Margin = new Padding(0);
			label31.Name = StringTable.Get(44116);
			label31.Size = new Size(68, 17);
			label31.TabIndex = 68;
			label31.Text = StringTable.Get(44134);
			label31.TextAlign = ContentAlignment.MiddleLeft;
			label28.AutoSize = true;
			label28.BackColor = Color.Transparent;
			label28.Cursor = Cursors.Hand;
			label28.Font = new Font(StringTable.Get(44148), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label28.Location = new Point(34, 75);
			label28.Margin = new Padding(0);
			label28.Name = StringTable.Get(44160);
			label28.Size = new Size(92, 17);
			label28.TabIndex = 70;
			label28.Text = StringTable.Get(44178);
			label28.TextAlign = ContentAlignment.MiddleLeft;
			AutoScaleDimensions = new SizeF(7f, 17f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(692, 303);
			Controls.Add(btnExit);
			Controls.Add(valnotixPanel1);
			MaximumSize = new Size(692, 303);
			MinimumSize = new Size(692, 303);
			Name = StringTable.Get(44196);
			Title = StringTable.Get(44224);
			TitleColor = Color.DimGray;
			Controls.SetChildIndex(valnotixPanel1, 0);
			Controls.SetChildIndex(btnExit, 0);
			valnotixPanel2.ResumeLayout(false);
			valnotixPanel2.PerformLayout();
			valnotixPanel1.ResumeLayout(false);
			valnotixPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
