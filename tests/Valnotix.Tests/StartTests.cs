using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class StartTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            string root = TestEnv.UseTempDataRoot();
            using (TestEnv.AnswerMessageBoxes())
            using (var form = new frmSysSet(true))
            {
                form.Show();
                Field<RadioButton>(form, "rbCommonHide").Checked = true;
                Field<CheckBox>(form, "cbCommonNotify").Checked = true;
                Field<ComboBox>(form, "cbNetProxy").SelectedIndex = 1;
                Field<TextBox>(form, "tbNetAddr").Text = "10.0.0.8";
                Field<TextBox>(form, "tbNetPort").Text = "3128";
                Field<TextBox>(form, "tbNetUName").Text = "proxyuser";
                Field<TextBox>(form, "tbNetPwd").Text = "proxypass";
                Call(form, "btnOk_Click");
            }
            string file = Path.Combine(root, "Config", "data.config");
            Assert.DoesNotContain("proxypass", File.ReadAllText(file));

            // restart: a fresh configuration read from the data root
            var config = new SysConfig { FileAppPath = root };
            GlobalVars.m_sys_config = config;
            config.ReadConfig();
            Assert.Equal(1, config.CommonHide);
            Assert.Equal(1, config.CommonExitNotify);
            Assert.Equal(1, config.NetUseProxy);
            Assert.Equal("10.0.0.8", config.NetAddress);
            Assert.Equal(3128, config.NetPort);
            Assert.Equal("proxypass", config.NetPassword);
            Assert.Equal(Path.Combine(root, "UnitData", "UnitScripts"), config.FileScriptPath);

            using (var form = new frmSysSet(true))
            {
                form.Show();
                Assert.Equal(1, Field<ComboBox>(form, "cbNetProxy").SelectedIndex);
                Assert.Equal("proxyuser", Field<TextBox>(form, "tbNetUName").Text);
                Assert.Equal(root.TrimEnd(Path.DirectorySeparatorChar), Field<TextBox>(form, "tbFileAppPath").Text);
            }
        }

        [Fact]
        public void ProxyWithoutAddressIsRefused()
        {
            string root = TestEnv.UseTempDataRoot();
            using (var boxes = TestEnv.AnswerMessageBoxes())
            using (var form = new frmSysSet(true))
            {
                form.Show();
                Field<ComboBox>(form, "cbNetProxy").SelectedIndex = 1;
                Field<TextBox>(form, "tbNetAddr").Text = "";
                Call(form, "btnOk_Click");
                Assert.Contains("地址不能为空", boxes.Texts);
            }
            Assert.False(File.Exists(Path.Combine(root, "Config", "data.config")));
        }

        private class Receiver : Form
        {
            public int Id;
            public Messages.MessageData Data;
            public int ThreadId;

            protected override void WndProc(ref Message m)
            {
                if (m.Msg >= 1300 && m.Msg < 1400)
                {
                    Id = m.Msg;
                    Data = Messages.GetStruct4MsgParam(m.WParam);
                    ThreadId = Thread.CurrentThread.ManagedThreadId;
                }
                base.WndProc(ref m);
            }
        }

        [Fact]
        public void MessageReachesTheFormOnItsThread()
        {
            using (var form = new Receiver())
            {
                IntPtr hwnd = form.Handle;
                var worker = new Thread(() => Messages.SendMessage(hwnd, Const.MSG_RUN_LOG, new Messages.MessageData { Type = 3, StrParam1 = "日志 line", IntParam1 = 42 }, ""));
                worker.Start();
                Assert.True(TestEnv.WaitFor(() => form.Id == Const.MSG_RUN_LOG));
                Assert.Equal("日志 line", form.Data.StrParam1);
                Assert.Equal(3, form.Data.Type);
                Assert.Equal(42, form.Data.IntParam1);
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, form.ThreadId);
            }
            // a window that is gone is ignored
            Messages.SendMessage(new IntPtr(12345), Const.MSG_RUN_LOG, new Messages.MessageData(), "");
        }

        [Fact]
        public void FileArgumentOpensTheViewerOnThatFile()
        {
            TestEnv.UseTempDataRoot();
            string file = Path.Combine(TestEnv.NewTempDir(), "demo.tri");
            var bf = new BinaryFile();
            bf.Summary2Bytes("<Info/>");
            bf.MergeAllBytes(file);
            using (var viewer = new frmBinaryFileView("", file, true))
            {
                viewer.Show();
                var tree = Field<TreeView>(viewer, "tvFiles");
                Assert.Equal(file, tree.Nodes[0].Name);
            }
        }

        [Fact]
        public void MainWindowWaitsForAPhoneAndLetsTheTesterChooseOne()
        {
            TestEnv.UseTempDataRoot();
            var phones = GlobalVars.m_device_list;
            phones.Clear();
            using (var main = new frmMain())
            {
                GlobalVars.m_main_hwd = main.Handle;
                var loading = Field<ValnotixLoading>(main, "valnotixLoading");
                var record = Field<ValnotixRecord>(main, "valnotixRecord");
                Func<string, DeviceInfo> phone = serial => new DeviceInfo { SummaryDevice = new SummaryDevice { SerialNumber = serial } };
                DeviceInfo first = phone("A1"), second = phone("B2");

                phones.Add(first);
                Messages.SendMessage(main.Handle, Const.MSG_DEVICE_CHANGED, new Messages.MessageData { StrParam1 = "A1" }, "");
                Assert.Same(first, record.DeviceInfo);

                phones.Clear();
                Messages.SendMessage(main.Handle, Const.MSG_DEVICE_CHANGED, new Messages.MessageData { StrParam1 = "A1" }, "");
                Assert.Null(record.DeviceInfo);
                Assert.Contains("连接手机", loading.GetlblDeviceWaitText());

                phones.Add(first);
                phones.Add(second);
                Messages.SendMessage(main.Handle, Const.MSG_DEVICE_CHANGED, new Messages.MessageData { StrParam1 = "B2" }, "");
                Assert.Null(record.DeviceInfo);
                Assert.Contains("2台设备", loading.GetlblDeviceWaitText());
                Messages.SendMessage(main.Handle, Const.MSG_DEVICE_SELECTED, new Messages.MessageData { StrParam1 = "B2" }, "");
                Assert.Same(second, record.DeviceInfo);
            }
            phones.Clear();
            GlobalVars.m_main_hwd = IntPtr.Zero;
        }

        [Fact]
        public void DesRoundTripAndBadCipher()
        {
            string cipher = Encrypt.DesEncrypt(Encrypt.LOGIN_KEY, "密码pass");
            Assert.NotEqual("密码pass", cipher);
            Assert.Equal("密码pass", Encrypt.DesDecrypt(Encrypt.LOGIN_KEY, cipher));
            Assert.Equal("", Encrypt.DesDecrypt(Encrypt.LOGIN_KEY, "not base64!"));
            Assert.Equal("", Encrypt.DesDecrypt(Encrypt.LOGIN_KEY, ""));
        }

        [Fact]
        public void XmlHelperOnMissingNodes()
        {
            var doc = new XmlDocument();
            doc.LoadXml("<root><a>1</a></root>");
            Assert.Equal("", XmlHelper.GetNodeValue(doc, "b"));
            Assert.Null(XmlHelper.GetNodeByName(doc, "b"));
            XmlHelper.SetNodeValue(doc, doc.DocumentElement, "b", 2);
            XmlHelper.SetNodeValue(doc, doc.DocumentElement, "a", "x");
            Assert.Equal("<root><a>x</a><b>2</b></root>", doc.OuterXml);
        }
    }
}
