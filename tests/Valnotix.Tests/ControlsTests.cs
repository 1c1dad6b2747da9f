using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.Business.JSONHelper.Entitys;
using Valnotix.Client.CheckUpdate;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class ControlsTests
    {
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        private static byte[] Png(int width)
        {
            using (Bitmap b = new Bitmap(width, 40))
            using (MemoryStream ms = new MemoryStream())
            {
                b.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        [Fact]
        public void ScreenshotStripShowsNotesAndRemoves()
        {
            using (Form host = new Form())
            {
                ValnotixRotation strip = new ValnotixRotation();
                host.Controls.Add(strip);
                host.Show();
                for (int i = 1; i <= 3; i++)
                    strip.AddImage(i, Png(20 * i), 0, true);
                FlowLayoutPanel panel = strip.GetFlowLayoutPanel();
                Assert.Equal(3, panel.Controls.Count);
                ValnotixScreenshot second = (ValnotixScreenshot)panel.Controls[1];
                ValnotixScreenshot third = (ValnotixScreenshot)panel.Controls[2];
                Assert.Equal(new[] { 1, 2, 3 }, new[] { ((ValnotixScreenshot)panel.Controls[0]).StepId, second.StepId, third.StepId });

                // 查看大图：从第 2 步开始，前后翻看
                using (frmShowImage show = new frmShowImage(panel, 2))
                {
                    PictureBox pb = (PictureBox)Field(show, "pbImage");
                    Assert.Same(second.BgImage, pb.Image);
                    Call(show, "btnNext_Click", null, EventArgs.Empty);
                    Assert.Same(third.BgImage, pb.Image);
                    Assert.False(((Button)Field(show, "btnNext")).Enabled);
                    Call(show, "btnPrev_Click", null, EventArgs.Empty);
                    Call(show, "btnPrev_Click", null, EventArgs.Empty);
                    Assert.Equal(20, pb.Image.Width);
                    Assert.False(((Button)Field(show, "btnPrev")).Enabled);
                }

                // 备注：确定时取回文字；只读时不可编辑
                using (frmImageNote note = new frmImageNote(second.BgImage, "旧备注", true))
                {
                    ((TextBox)Field(note, "tbNote")).Text = "新备注";
                    Call(note, "btnOk_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, note.DialogResult);
                    Assert.Equal("新备注", note.Discription);
                }
                using (frmImageNote view = new frmImageNote(second.BgImage, "旧备注", false))
                    Assert.True(((TextBox)Field(view, "tbNote")).ReadOnly);

                // 删除第 2 张，其余重新编号
                Call(second, "removeToolStripMenuItem_Click_1", null, EventArgs.Empty);
                Assert.Equal(2, panel.Controls.Count);
                Assert.Equal(2, third.StepId);
            }
        }

        [Fact]
        public void EveryFormConstructsWithItsResources()
        {
            TestEnv.UseTempDataRoot();
            SummaryApplication app = new SummaryApplication { AppName = "Demo", AppMinSdkVer = 10 };
            Control[] all =
            {
                new frmLogin(), new frmSysSet(true), new frmRecordSave(new DeviceInfo(), new ValnotixRotation()),
                new frmSelectModels("", new ValnotixRotation(), new DeviceInfo()),
                new frmBinaryFileView(GlobalVars.m_sys_config.FileAppPath), new frmDetailApp(app, "", "Android"),
                new ValnotixRecord(), new ValnotixRun(), new ValnotixCloud(), new ValnotixLoading(),
            };
            Assert.Equal(3, ((ImageList)Field(all[1], "imageList1")).Images.Count);
            Assert.Equal(3, ((ImageList)Field(all[4], "imageList1")).Images.Count);
            Assert.Equal("最低支持的系统版本：Android 2.3.3", ((Label)Field(all[5], "lblMinVer")).Text);
            Assert.Equal("微软雅黑", ((Control)Field(all[5], "btnExit")).Font.OriginalFontName);
            ((Form)all[4]).Show(); // its Dispose needs what its Load sets up
            foreach (Control c in all)
                c.Dispose();
        }

        [Fact]
        public void UpdateListAttributesAreRead()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<RemoteFile Path=\"a/b.dll\" Url=\"http://h/a/b.dll\" LastVer=\"1.0.2\" Size=\"42\" NeedRestart=\"true\"/>");
            RemoteFile f = new RemoteFile(doc.DocumentElement);
            Assert.Equal(new object[] { "a/b.dll", "http://h/a/b.dll", "1.0.2", 42, true }, new object[] { f.Path, f.Url, f.LastVer, f.Size, f.NeedRestart });
        }

        [Fact]
        public void ModelTilesCountSelection()
        {
            GlobalVars.m_model_list.Clear();
            for (int i = 0; i < 2; i++)
                GlobalVars.m_model_list.Add(new DeviceModelInfo { modelId = i, brandName = "B", modelName = "M" + i, syspfName = "android", releaseVer = "4.4", isfree = 1 });
            using (frmSelectModels frm = new frmSelectModels("", new ValnotixRotation(), new DeviceInfo()))
            {
                Call(frm, "AddModels");
                Label count = (Label)Field(frm, "lblSelDeviceCount");
                DeviceCheck tile = (DeviceCheck)((Control)Field(frm, "flpModelsFree")).Controls[0];
                Assert.Equal("2", count.Text);
                Call(tile, "OnClick", EventArgs.Empty);
                Assert.Equal("1", count.Text);
                tile.IsSelected = false;
                Assert.Equal("1", count.Text);
                Call(tile, "OnClick", EventArgs.Empty);
                Assert.Equal("2", count.Text);
            }
        }
    }
}
