/*
 * Covers the error-log mail sent from the record page. Recording starts on VX0001, unplugging the
 * phone aborts it and shows the warning panel, and the panel's send link mails the record log. The
 * service at cloud.Url stores each mail as a numbered .eml file under DataDir/mail, which the test
 * decodes and searches for the error type, the phone's name and the log lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Valnotix.Business.Global;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class MailTests
    {
        [Fact]
        public void RecordErrorLogIsMailedFromTheWarning()
        {
            TestEnv.UseTempDataRoot();
            TestEnv.UseAdbStub();
            GlobalVars.m_login_ok = true;
            using (var cloud = new TestEnv.Cloud())
            using (var boxes = TestEnv.AnswerMessageBoxes())
            using (frmMain main = TestEnv.ShowMain())
            {
                var page = TestEnv.Field<ValnotixRecord>(main, "valnotixRecord");
                using (TestEnv.AnswerDialog<frmRecordSet>(set => TestEnv.Click(set, "btnOk_Click")))
                    TestEnv.Click(page, "btnRecord_Click");
                ListBox log = TestEnv.Field<ListBox>(page, "lbLogcat");
                Assert.True(TestEnv.WaitFor(() => log.Items.Cast<object>().Any(i => i.ToString() == "请在设备上操作"), 20000));

                // Unplugging while recording is what raises the warning.
                TestEnv.Adb("unplug VX0001");
                Panel warn = TestEnv.Field<Panel>(page, "pnlRecordWarn");
                Assert.True(TestEnv.WaitFor(() => warn.Visible, 20000));
                // Sending hides the warning, and recording is already off.
                TestEnv.Click(page, "lblRecordWarnSend_Click");
                Assert.False(warn.Visible);
                Assert.False(TestEnv.Field<bool>(page, "IsRecording"));

                string dir = Path.Combine(cloud.DataDir, "mail");
                Assert.True(TestEnv.WaitFor(() => Directory.Exists(dir) && Directory.GetFiles(dir, "*.eml").Length > 0, 20000));
                string eml = File.ReadAllText(Path.Combine(dir, "1.eml"));
                // the body and the attachment are base64 parts
                string text = eml;
                // Each match skips the part headers after a "base64" line up to the blank line and
                // captures the encoded block. The decoded text is appended to the raw mail, so one
                // string covers both encoded and plain parts.
                foreach (Match m in Regex.Matches(eml, @"base64\r?\n(?:[^\r\n]+\r?\n)*?\r?\n([A-Za-z0-9+/=\r\n]+)"))
                    text += Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value));
                Assert.Contains("ERROR_DEVICE", text);
                Assert.Contains("Xiaomi MI 3W（VX0001）", text);
                Assert.Contains("filename=record.log", eml);
                Assert.Contains("请在设备上操作", text);
                Assert.Contains("设备连接已断开，录制中止", text);
                // No message box appeared at any point.
                Assert.Empty(boxes.Texts);
            }
        }
    }
}
