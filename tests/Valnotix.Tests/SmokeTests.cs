using System.Windows.Forms;
using Xunit;

namespace Valnotix.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MessageBoxesAreAnswered()
        {
            using (var w = TestEnv.AnswerMessageBoxes(DialogResult.Cancel))
            {
                Assert.Equal(DialogResult.Cancel, MessageBox.Show("hello", "t", MessageBoxButtons.OKCancel));
                Assert.Contains("hello", w.Texts);
            }
        }

        [Fact]
        public void CloudStarts()
        {
            TestEnv.UseTempDataRoot();
            using (var c = new TestEnv.Cloud())
            {
                Assert.StartsWith("http://127.0.0.1:", c.Url);
                Assert.Contains("\"code\"", new System.Net.WebClient().DownloadString(c.Url + "/api/location"));
            }
        }

        [Fact]
        public void AdbStubRuns()
        {
            TestEnv.UseAdbStub();
            Assert.Contains("VX0001", TestEnv.Adb("devices"));
        }
    }
}
