using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.NewClient;
using Xunit;

namespace Valnotix.Tests
{
    public class PhoneTests : IDisposable
    {
        /// <summary>Stands in for the main window: keeps the phone messages it receives.</summary>
        private class MainWindow : Form
        {
            public readonly List<string> Received = new List<string>();

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == Const.MSG_DEVICE_CHANGED || m.Msg == Const.MSG_DEVICE_SELECTED)
                    Received.Add(m.Msg + " " + Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                base.WndProc(ref m);
            }
        }

        private readonly MainWindow main = new MainWindow();
        private readonly string phones;

        public PhoneTests()
        {
            TestEnv.UseTempDataRoot();
            phones = TestEnv.UseAdbStub("VX0001");
            GlobalVars.m_main_hwd = main.Handle;
        }

        public void Dispose()
        {
            GlobalVars.m_main_hwd = IntPtr.Zero;
            foreach (DeviceInfo di in GlobalVars.m_device_list)
                di.DeviceShell.Stop();
            GlobalVars.m_device_list.Clear();
            main.Dispose();
        }

        private static DeviceInfo Phone(string serial)
        {
            return DevicesManager.Instance.GetDevicesList().SingleOrDefault(d => d.SummaryDevice.SerialNumber == serial);
        }

        [Fact]
        public void ConnectedPhoneIsListedWithItsPropertiesAndScreenshot()
        {
            DevicesManager.Instance.RefreshDevices();

            SummaryDevice sd = Phone("VX0001").SummaryDevice;
            Assert.Equal(new object[] { "android", "Xiaomi", "MI 3W", "4.4.4", 19, 1080, 1920, "wifi", 1893352, 12800, 4, 2265 },
                new object[] { sd.SyspfName, sd.BrandName, sd.ModelName, sd.ReleaseVer, sd.SdkVer, sd.DpiWidth, sd.DpiHeight, sd.NetType, sd.MemTotal, sd.sdCardTotal, sd.CpuNumbers, sd.CpuFreq });
            Assert.Equal(new[] { Const.MSG_DEVICE_CHANGED + " VX0001" }, main.Received);
            using (Image shot = Common.BytesToImage(Phone("VX0001").DeviceShell.ShotScreenImage(2)))
                Assert.Equal(new Size(1080, 1920), shot.Size);
        }

        [Fact]
        public void PhoneOutputIsParsed()
        {
            Assert.Equal(new[] { "VX0001", "192.168.1.5:5555" }, DevicesManager.ParseDevices(
                "* daemon not running. starting it now on port 5037 *\r\n* daemon started successfully *\r\nList of devices attached\r\n" +
                "VX0001\tdevice\r\nVX0002\toffline\r\nVX0003\tunauthorized\r\n192.168.1.5:5555       device product:cancro model:MI_3W\r\n\r\n"));

            Dictionary<string, string> props = DevicesManager.ParseProps("[ro.product.model]: [MI 3W]\r\r\n[ro.product.name]: []\r\n[ro.build.version.release]: [4.4.4]\n");
            Assert.Equal("MI 3W", props["ro.product.model"]);
            Assert.Equal("", props["ro.product.name"]);
            Assert.Equal("4.4.4", props["ro.build.version.release"]);

            Assert.Equal(new Size(720, 1280), DevicesManager.ParseScreenSize("Physical size: 720x1280\r\nOverride size: 1080x1920\r\n"));
            Assert.Equal(Size.Empty, DevicesManager.ParseScreenSize("/system/bin/sh: wm: not found"));

            Dictionary<string, int> mem = DevicesManager.ParseMemInfo("MemTotal:        2048000 kB\r\nMemFree:  1024000 kB\nActive(anon):  10 kB\nVmallocTotal:   263061440000 kB\n");
            Assert.Equal(2048000, mem["MemTotal"]);
            Assert.Equal(1024000, mem["MemFree"]);
            Assert.False(mem.ContainsKey("VmallocTotal"));

            int total, free;
            DevicesManager.ParseDf("Filesystem 1K-blocks Used Available Use% Mounted on\n/dev/block/dm-0 4194304 1048576 3145728 25% /data\n", out total, out free);
            Assert.Equal(new[] { 4096, 3072 }, new[] { total, free });

            Assert.Equal("mobile", DevicesManager.ParseNetType("NetworkInfo: type: WIFI[], state: DISCONNECTED/DISCONNECTED\nNetworkInfo: type: MOBILE[LTE], state: CONNECTED/CONNECTED, reason: connected\n"));
            Assert.Equal("none", DevicesManager.ParseNetType("Active network: none\n"));
        }

        [Fact]
        public void PlugAndUnplugAreFollowedAndAPhoneCanBeChosen()
        {
            DevicesManager.Instance.RefreshDevices();
            TestEnv.Adb("plug VX0002");
            File.WriteAllText(Path.Combine(phones, "VX0001", "phone.json"), File.ReadAllText(Path.Combine(phones, "VX0001", "phone.json")).Replace("\"wifi\"", "\"mobile\""));
            DevicesManager.Instance.RefreshDevices();

            Assert.Equal(new[] { "VX0001", "VX0002" }, DevicesManager.Instance.GetDevicesList().Select(d => d.SummaryDevice.SerialNumber));
            Assert.Equal("mobile", Phone("VX0001").SummaryDevice.NetType);

            using (frmDeviceList form = new frmDeviceList())
            {
                form.Show();
                ListView lv = form.Controls.OfType<ListView>().Single();
                Assert.Equal(new[] { "Xiaomi MI 3W|VX0001|1080 x 1920", "Xiaomi MI 3W|VX0002|1080 x 1920" },
                    lv.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                lv.Items[1].Selected = true;
                typeof(frmDeviceList).GetMethod("btnOk_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.True(form.IsDisposed);
            }

            TestEnv.Adb("unplug VX0001");
            DevicesManager.Instance.RefreshDevices();

            Assert.Equal(new[] { "VX0002" }, DevicesManager.Instance.GetDevicesList().Select(d => d.SummaryDevice.SerialNumber));
            Assert.Equal(new[] { "1300 VX0001", "1300 VX0002", "1307 VX0002", "1300 VX0001" }, main.Received);
        }

        [Fact]
        public void LongRunningAdbProcessesOfThePhonesAreEnded()
        {
            DevicesManager.Instance.RefreshDevices();
            Process getevent = Phone("VX0001").DeviceShell.StartProcess("shell getevent -lt");
            Common.KillMyAdbProcess();
            Assert.True(getevent.WaitForExit(5000));
        }
    }
}
