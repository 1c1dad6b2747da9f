/*
 * Lets the user pick one of several connected devices. On Load it copies each device from
 * DevicesManager's list into a single-select ListView, storing the serial number in each item's
 * Tag, and preselects the first row. The OK button or a double-click sends the selected serial
 * number to the main window as a device-selected message and closes the form.
 */
using System;
using System.Collections.Generic;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    /// <summary>
    /// 连接了多台设备时，选择要使用的设备
    /// </summary>
    public class frmDeviceList : BaseForm
    {
        public frmDeviceList()
        {
            InitializeComponent();
        }

        private void frmDeviceList_Load(object sender, EventArgs e)
        {
            List<DeviceInfo> list = DevicesManager.Instance.GetDevicesList();
            // Locks the list object itself while iterating it, so other code that locks the same
            // list cannot change it during the loop.
            lock (list)
            {
                foreach (DeviceInfo di in list)
                {
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(di.SummaryDevice.BrandName + " " + di.SummaryDevice.ModelName);
                    item.SubItems.Add(di.SummaryDevice.SerialNumber);
                    item.SubItems.Add(di.SummaryDevice.DpiWidth + " x " + di.SummaryDevice.DpiHeight);
                    // btnOk_Click reads the serial number back from the Tag; the item text is only
                    // for display.
                    item.Tag = di.SummaryDevice.SerialNumber;
                    lvDevices.Items.Add(item);
                }
            }
            // Preselecting lets OK act at once. With an empty list nothing is selected, and OK
            // then returns without doing anything.
            if (lvDevices.Items.Count > 0)
                lvDevices.Items[0].Selected = true;
        }

        /// <summary>
        /// 选择设备：通知主窗口使用这台设备
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lvDevices.SelectedItems.Count == 0)
                return;
            // The cast assumes every Tag holds the string set on Load.
            Messages.SendToMain(Const.MSG_DEVICE_SELECTED, (string)lvDevices.SelectedItems[0].Tag);
            Close();
        }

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
            this.lblInfo = new Valnotix.NewClient.Controls.ValnotixLabel();
            this.lvDevices = new System.Windows.Forms.ListView();
            this.chModel = new System.Windows.Forms.ColumnHeader();
            this.chSerial = new System.Windows.Forms.ColumnHeader();
            this.chDpi = new System.Windows.Forms.ColumnHeader();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(20, 45);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(200, 17);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "连接了多台设备，请选择要使用的设备：";
            // 
            // lvDevices
            // 
            this.lvDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chModel,
            this.chSerial,
            this.chDpi});
            this.lvDevices.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvDevices.FullRowSelect = true;
            this.lvDevices.HideSelection = false;
            this.lvDevices.Location = new System.Drawing.Point(20, 70);
            this.lvDevices.MultiSelect = false;
            this.lvDevices.Name = "lvDevices";
            this.lvDevices.Size = new System.Drawing.Size(440, 180);
            this.lvDevices.TabIndex = 1;
            this.lvDevices.UseCompatibleStateImageBehavior = false;
            this.lvDevices.View = System.Windows.Forms.View.Details;
            this.lvDevices.DoubleClick += new System.EventHandler(this.btnOk_Click);
            // 
            // chModel
            // 
            this.chModel.Text = "设备";
            this.chModel.Width = 180;
            // 
            // chSerial
            // 
            this.chSerial.Text = "序列号";
            this.chSerial.Width = 150;
            // 
            // chDpi
            // 
            this.chDpi.Text = "分辨率";
            this.chDpi.Width = 100;
            // 
            // btnOk
            // 
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Location = new System.Drawing.Point(367, 265);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmDeviceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 310);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lvDevices);
            this.Controls.Add(this.lblInfo);
            this.MaximumSize = new System.Drawing.Size(480, 310);
            this.MinimumSize = new System.Drawing.Size(480, 310);
            this.Name = "frmDeviceList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Title = "选择设备";
            this.TitleColor = System.Drawing.Color.Black;
            this.Load += new System.EventHandler(this.frmDeviceList_Load);
            this.Controls.SetChildIndex(this.lblInfo, 0);
            this.Controls.SetChildIndex(this.lvDevices, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Valnotix.NewClient.Controls.ValnotixLabel lblInfo;
        private System.Windows.Forms.ListView lvDevices;
        private System.Windows.Forms.ColumnHeader chModel;
        private System.Windows.Forms.ColumnHeader chSerial;
        private System.Windows.Forms.ColumnHeader chDpi;
        private System.Windows.Forms.Button btnOk;
    }
}
