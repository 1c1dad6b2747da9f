using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valnotix.Business.Entitys;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class PhoneTests
    {
        [Fact]
        public void PhonesAreListedWithTheirPropertiesAndOneOfSeveralIsChosen()
        {
            TestEnv.UseTempDataRoot();
            string phones = TestEnv.UseAdbStub("VX0001", "VX0002");
            using (frmMain main = TestEnv.ShowMain(false))
            {
                var loading = TestEnv.Field<ValnotixLoading>(main, "valnotixLoading");
                var record = TestEnv.Field<ValnotixRecord>(main, "valnotixRecord");
                Assert.True(TestEnv.WaitFor(() => loading.GetlblDeviceWaitText().Contains("2台设备")));
                Assert.Null(record.DeviceInfo);

                TestEnv.Click(loading, "lblDeviceWait_Click");
                frmDeviceList list = Application.OpenForms.OfType<frmDeviceList>().Single();
                ListView lv = list.Controls.OfType<ListView>().Single();
                Assert.Equal(new[] { "Xiaomi MI 3W|VX0001|1080 x 1920", "Xiaomi MI 3W|VX0002|1080 x 1920" },
                    lv.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                lv.Items[1].Selected = true;
                TestEnv.Click(list, "btnOk_Click");
                Assert.True(list.IsDisposed);
                Assert.True(TestEnv.WaitFor(() => record.DeviceInfo != null));
                SummaryDevice sd = record.DeviceInfo.SummaryDevice;
                Assert.Equal(new object[] { "VX0002", "android", "Xiaomi", "MI 3W", "4.4.4", 19, 1080, 1920, "wifi", 1893352, 12800, 4, 2265 },
                    new object[] { sd.SerialNumber, sd.SyspfName, sd.BrandName, sd.ModelName, sd.ReleaseVer, sd.SdkVer, sd.DpiWidth, sd.DpiHeight, sd.NetType, sd.MemTotal, sd.sdCardTotal, sd.CpuNumbers, sd.CpuFreq });

                // the network type follows the phone; when the phone in use goes, the one left is taken
                string json = Path.Combine(phones, "VX0002", "phone.json");
                File.WriteAllText(json, File.ReadAllText(json).Replace("\"wifi\"", "\"mobile\""));
                Assert.True(TestEnv.WaitFor(() => sd.NetType == "mobile"));
                TestEnv.Adb("unplug VX0002");
                Assert.True(TestEnv.WaitFor(() => record.DeviceInfo != null && record.DeviceInfo.SummaryDevice.SerialNumber == "VX0001"));
            }
        }
    }
}
