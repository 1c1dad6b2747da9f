/*
 * Sends an error report for a failed recording by mail. Constructing the object does all the work:
 * it builds a UTF-8 message with the error type, user and device details, and attaches the
 * recorder's log as record.log. It then starts a background thread that sends the message through
 * the configured SMTP server. Send reports failures to the log and to the user, and disposes the
 * message in every case.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Valnotix.Business;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.Business.ScriptHelper;

namespace Valnotix.NewClient.Util
{
    /// <summary>
    /// 录制出错时把日志发送给客服
    /// </summary>
    public class SendMail
    {
        /// <summary>
        /// 客服邮箱
        /// </summary>
        private const string SUPPORT_MAIL = "support@cloudtest.example";

        private MailMessage message;
        private string smtpServer;

        public SendMail(DeviceInfo deviceInfo, RecordError.ERROR_TYPE errorType)
        {
            smtpServer = GlobalVars.m_sys_config.SmtpServer;
            SummaryDevice device = deviceInfo.SummaryDevice;
            StringBuilder body = new StringBuilder();
            body.AppendLine("错误类型：" + errorType);
            body.AppendLine("用户：" + GlobalVars.m_user_email);
            body.AppendLine("设备：" + device.BrandName + " " + device.ModelName + "（" + device.SerialNumber + "）");
            body.AppendLine("系统：" + device.SyspfName + " " + device.ReleaseVer + "（SDK " + device.SdkVer + "）");
            body.AppendLine("分辨率：" + device.DpiWidth + "x" + device.DpiHeight);
            body.AppendLine("网络：" + device.NetType);
            message = new MailMessage(SUPPORT_MAIL, SUPPORT_MAIL, "录制出错：" + errorType, body.ToString());
            message.SubjectEncoding = Encoding.UTF8;
            message.BodyEncoding = Encoding.UTF8;
            // Without a ScriptRecorder, an empty log is attached and the mail is still sent.
            StringBuilder logs = deviceInfo.ScriptRecorder == null ? new StringBuilder() : deviceInfo.ScriptRecorder.GetLogs();
            message.Attachments.Add(new Attachment(new MemoryStream(Encoding.UTF8.GetBytes(logs.ToString())), "record.log", "text/plain"));
            Thread thread = new Thread(Send);
            // A background thread, so a pending send does not keep the process alive on exit.
            thread.IsBackground = true;
            thread.Start();
        }

        private void Send()
        {
            try
            {
                // SmtpServer is either a host or host:port; e.g. host:587 uses port 587 and a bare
                // host uses 25. A non-numeric port throws inside the try and is reported like a
                // send failure.
                string[] server = smtpServer.Split(':');
                using (SmtpClient client = new SmtpClient(server[0], server.Length > 1 ? int.Parse(server[1]) : 25))
                {
                    client.Send(message);
                }
            }
            catch (Exception ex)
            {
                Log4.LogError(this, ex);
                Functions.MsgBox("错误日志发送失败：" + ex.Message, "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Disposing the message also disposes its attachments and their memory streams.
                message.Dispose();
            }
        }
    }
}
