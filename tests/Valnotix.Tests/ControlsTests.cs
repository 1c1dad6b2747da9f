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
    }
}
