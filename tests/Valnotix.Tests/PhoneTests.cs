/*
 * Follows phone VX0001 from first listing to removal. Its properties, read through adb, fill the
 * record page's SummaryDevice, and later edits to its phone.json update that same object. Once it
 * is unplugged, the loading panel lets the tester pick one of the phones still plugged in.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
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
            string phones = TestEnv.UseAdbStub();
            using (frmMain main = TestEnv.ShowMain())
            {
                var loading = TestEnv.Field<ValnotixLoading>(main, "valnotixLoading");
                var record = TestEnv.Field<ValnotixRecord>(main, "valnotixRecord");
                SummaryDevice sd = record.DeviceInfo.SummaryDevice;
                Assert.Equal(new object[] { "VX0001", "android", "Xiaomi", "MI 3W", "4.4.4", 19, 1080, 1920, "wifi", 1893352, 12800, 4, 2265 },
                    new object[] { sd.SerialNumber, sd.SyspfName, sd.BrandName, sd.ModelName, sd.ReleaseVer, sd.SdkVer, sd.DpiWidth, sd.DpiHeight, sd.NetType, sd.MemTotal, sd.sdCardTotal, sd.CpuNumbers, sd.CpuFreq });

                // the network type follows the phone; more phones plugged leave the one in use
                string json = Path.Combine(phones, "VX0001", "phone.json");
                // Replace turns every quoted "wifi" in the file into "mobile".
                File.WriteAllText(json, File.ReadAllText(json).Replace("\"wifi\"", "\"mobile\""));
                TestEnv.Adb("plug VX0002");
                TestEnv.Adb("plug VX0003");
                Assert.True(TestEnv.WaitFor(() => sd.NetType == "mobile" && GlobalVars.m_device_list.Count == 3));
                // Same instance: the summary was updated in place, and the page kept VX0001 even
                // though two more phones arrived.
                Assert.Same(sd, record.DeviceInfo.SummaryDevice);

                // when it goes, the tester chooses among those left
                TestEnv.Adb("unplug VX0001");
                // Three phones minus the unplugged one leaves two, and the wait text reports that
                // count.
                Assert.True(TestEnv.WaitFor(() => loading.Visible && loading.GetlblDeviceWaitText().Contains("2台设备")));
                TestEnv.Click(loading, "lblDeviceWait_Click");
                frmDeviceList list = Application.OpenForms.OfType<frmDeviceList>().Single();
                ListView lv = list.Controls.OfType<ListView>().Single();
                // Each row reads brand and model, then serial, then width x height.
                Assert.Equal(new[] { "Xiaomi MI 3W|VX0002|1080 x 1920", "Xiaomi MI 3W|VX0003|1080 x 1920" },
                    lv.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                // Choosing the second row and pressing OK closes the list and moves the record
                // page to VX0003.
                lv.Items[1].Selected = true;
                TestEnv.Click(list, "btnOk_Click");
                Assert.True(list.IsDisposed);
                Assert.True(TestEnv.WaitFor(() => record.DeviceInfo != null && record.DeviceInfo.SummaryDevice.SerialNumber == "VX0003"));
                Assert.True(record.Visible);
            }
        }
    }
}
