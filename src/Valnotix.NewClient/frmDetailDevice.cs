/*
 * Lists one device's properties as name/value rows in a headerless two-column ListView. The
 * constructor builds the controls, then combines some SummaryDevice fields into display strings
 * and adds one row per property through AddItem, in the order of the calls.
 */
using System.Windows.Forms;
using Valnotix.Business.Entitys;
using Valnotix.NewClient.Controls;

namespace Valnotix.NewClient
{
    /// <summary>
    /// 设备详情
    /// </summary>
    public class frmDetailDevice : BaseForm
    {
        private ListView lvDevice;
        private ColumnHeader chName;
        private ColumnHeader chValue;

        public frmDetailDevice(SummaryDevice summaryDevice)
        {
            // This must run first, because AddItem writes into lvDevice, which is created here.
            InitializeComponent();

            // Example: CpuInfo "ARMv7", CpuFreq 1200 and CpuNumbers 4 give "ARMv7 1200 MHz * 4"; a
            // count of zero or less is left off.
            string cpu = summaryDevice.CpuInfo + " " + summaryDevice.CpuFreq + " MHz";
            if (summaryDevice.CpuNumbers > 0)
                cpu += " * " + summaryDevice.CpuNumbers;
            // Falls back to OperatorCode when the operator name is null or empty.
            string operatorName = string.IsNullOrEmpty(summaryDevice.NetworkOperatorName) ? summaryDevice.OperatorCode : summaryDevice.NetworkOperatorName;

            AddItem("品牌型号", summaryDevice.BrandName + " " + summaryDevice.ModelName);
            AddItem("平台", summaryDevice.SyspfName);
            AddItem("系统版本", summaryDevice.ReleaseVer + " (SDK " + summaryDevice.SdkVer + ")");
            AddItem("分辨率", summaryDevice.DpiWidth + " x " + summaryDevice.DpiHeight);
            // Memory values are divided by 1024 before being shown as MB. The SD card values below
            // are shown as given.
            AddItem("内存", (summaryDevice.MemFree / 1024) + " MB / " + (summaryDevice.MemTotal / 1024) + " MB");
            AddItem("SD卡", summaryDevice.SdCardAvail + " MB / " + summaryDevice.sdCardTotal + " MB");
            AddItem("CPU", cpu);
            AddItem("网络", summaryDevice.NetType);
            AddItem("运营商", operatorName);
            AddItem("MAC地址", summaryDevice.MacAddress);
            AddItem("序列号", summaryDevice.SerialNumber);
            AddItem("IMEI", summaryDevice.Imei);
        }

        private void AddItem(string name, string value)
        {
            lvDevice.Items.Add(new ListViewItem(new string[] { name, value }));
        }

        private void InitializeComponent()
        {
            this.lvDevice = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvDevice
            // 
            this.lvDevice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chValue});
            this.lvDevice.FullRowSelect = true;
            this.lvDevice.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvDevice.Location = new System.Drawing.Point(15, 40);
            this.lvDevice.Name = "lvDevice";
            this.lvDevice.Size = new System.Drawing.Size(460, 300);
            this.lvDevice.TabIndex = 0;
            this.lvDevice.View = System.Windows.Forms.View.Details;
            // 
            // chName
            // 
            this.chName.Width = 110;
            // 
            // chValue
            // 
            this.chValue.Width = 330;
            // 
            // frmDetailDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 355);
            this.Controls.Add(this.lvDevice);
            this.Name = "frmDetailDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备详情";
            this.Title = "设备详情";
            this.TitleColor = System.Drawing.Color.DimGray;
            this.Controls.SetChildIndex(this.lvDevice, 0);
            this.ResumeLayout(false);
        }
    }
}
