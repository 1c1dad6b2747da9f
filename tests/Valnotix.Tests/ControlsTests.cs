/*
 * Checks the screenshot strip used on the record page and one caption-button layout rule. Shots
 * taken from phone VX0001 appear as numbered thumbnails, can be browsed in a viewer, are counted
 * when checked, and are disposed when the strip is cleared.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void ScreenshotButtonShowsThePhoneScreenInTheStrip()
        {
            TestEnv.UseTempDataRoot();
            TestEnv.UseAdbStub();
            using (frmMain main = TestEnv.ShowMain())
            {
                var page = TestEnv.Field<ValnotixRecord>(main, "valnotixRecord");
                FlowLayoutPanel strip = TestEnv.Field<ValnotixRotation>(page, "valnotixRotation").GetFlowLayoutPanel();
                TestEnv.Click(page, "btnScreenShot_Click");
                // Waiting after each click keeps the two shots in order, so their step ids are 1
                // and 2.
                Assert.True(TestEnv.WaitFor(() => strip.Controls.Count == 1, 20000));
                TestEnv.Click(page, "btnScreenShot_Click");
                Assert.True(TestEnv.WaitFor(() => strip.Controls.Count == 2, 20000));
                ValnotixScreenshot first = (ValnotixScreenshot)strip.Controls[0];
                ValnotixScreenshot second = (ValnotixScreenshot)strip.Controls[1];
                Assert.Equal(new[] { 1, 2 }, new[] { first.StepId, second.StepId });
                // The thumbnail keeps the full 1080x1920 image, and its picture box shows that
                // same object.
                Assert.Equal(new Size(1080, 1920), first.BgImage.Size);
                Assert.Same(first.BgImage, first.ctlPb.Image);

                // 双击查看大图，前后翻看
                var seen = new List<object>();
                // The viewer opens on the first shot. Next moves to the second, which is the last,
                // so Next is then disabled.
                using (TestEnv.AnswerDialog<frmShowImage>(show =>
                {
                    PictureBox pb = TestEnv.Field<PictureBox>(show, "pbImage");
                    seen.Add(pb.Image);
                    TestEnv.Click(show, "btnNext_Click");
                    seen.Add(pb.Image);
                    seen.Add(TestEnv.Field<Button>(show, "btnNext").Enabled);
                    show.Close();
                }))
                    TestEnv.Click(first, "showToolStripMenuItem_Click");
                Assert.Equal(new object[] { first.BgImage, second.BgImage, false }, seen);

                // Clear disposes every thumbnail it held.
                TestEnv.Field<ValnotixRotation>(page, "valnotixRotation").Clear();
                Assert.Equal(new[] { true, true }, new[] { first.IsDisposed, second.IsDisposed });
            }
        }

        [Fact]
        public void DeletingACheckedScreenshotLowersTheSelectedCount()
        {
            using (var strip = new ValnotixRotation { ShowCheckBox = true })
            {
                // One 8x8 image shown with a check box; checking it raises the count to 1, and
                // removing it through the menu brings the count back to 0.
                strip.ShowImage(new Bitmap(8, 8), "", true, 1);
                var shot = (ValnotixScreenshot)strip.GetFlowLayoutPanel().Controls[0];
                shot.cbSelected.Checked = true;
                Assert.Equal(1, strip.SelectImageCount);
                TestEnv.Click(shot, "removeToolStripMenuItem_Click_1");
                Assert.Equal(0, strip.SelectImageCount);
            }
        }

        [Fact]
        public void CaptionButtonsSitAtTheRightEvenIfLaidOutBeforeTheFormIsVisible()
        {
            // Right is Left plus Width, so with a 300 px client area the close button ends 1 px
            // inside the right edge, even though the form is never shown.
            using (var form = new BaseForm { ClientSize = new Size(300, 200) })
                Assert.Equal(299, TestEnv.Field<ValnotixButtonCaption>(form, "btnClose").Right);
        }
    }
}
