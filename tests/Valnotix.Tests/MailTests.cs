using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Valnotix.Business.Entitys;
using Valnotix.Business.ScriptHelper;
using Valnotix.NewClient.Util;
using Xunit;

namespace Valnotix.Tests
{
    public class MailTests
    {
        [Fact]
        public void RecordErrorLogIsMailed()
        {
            TestEnv.UseTempDataRoot();
            using (var cloud = new TestEnv.Cloud())
            {
                var device = new DeviceInfo();
                device.SummaryDevice.ModelName = "MI 6";
                device.ScriptRecorder = new ScriptRecorder(device);
                device.ScriptRecorder.GetLogs().AppendLine("getevent 已停止");

                new SendMail(device, RecordError.ERROR_TYPE.ERROR_DEVICE);

                string dir = Path.Combine(cloud.DataDir, "mail");
                Assert.True(TestEnv.WaitFor(() => Directory.Exists(dir) && Directory.GetFiles(dir, "*.eml").Length > 0));
                string eml = File.ReadAllText(Path.Combine(dir, "1.eml"));
                // the body and the attachment are base64 parts
                string text = eml;
                foreach (Match m in Regex.Matches(eml, @"base64\r?\n(?:[^\r\n]+\r?\n)*?\r?\n([A-Za-z0-9+/=\r\n]+)"))
                    text += Encoding.UTF8.GetString(Convert.FromBase64String(m.Groups[1].Value));
                Assert.Contains("ERROR_DEVICE", text);
                Assert.Contains("MI 6", text);
                Assert.Contains("filename=record.log", eml);
                Assert.Contains(device.ScriptRecorder.GetLogs().ToString(), text);
            }
        }
    }
}
