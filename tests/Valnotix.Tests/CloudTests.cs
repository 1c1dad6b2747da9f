using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.Business.ScriptHelper.Runner;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class CloudTests : IDisposable
    {
        /// <summary>Stands in for the main window: keeps the cloud messages.</summary>
        private class MainWindow : Form
        {
            public readonly List<string> Info = new List<string>();
            public int TaskOk, End;
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == Const.MSG_CLOUD_INFO)
                    Info.Add(Messages.GetStruct4MsgParam(m.WParam).StrParam1);
                TaskOk += m.Msg == Const.MSG_CLOUD_TASK_OK ? 1 : 0;
                End += m.Msg == Const.MSG_CLOUD_END ? 1 : 0;
                base.WndProc(ref m);
            }
        }

        private const string TAP = "{\"id\":1,\"type\":\"tap\",\"x\":100,\"y\":200,\"time\":0,\"shot\":true}";
        private readonly string phones;
        private readonly TestEnv.Cloud cloud;
        private readonly MainWindow main = new MainWindow();
        private bool started;

        public CloudTests()
        {
            TestEnv.UseTempDataRoot();
            phones = TestEnv.UseAdbStub();
            cloud = new TestEnv.Cloud();
            GlobalVars.m_main_hwd = main.Handle;
            DevicesManager.Instance.RefreshDevices();
            GlobalVars.m_cloud_model = true;
        }

        public void Dispose()
        {
            TaskManager.GetInstance().Stop();
            if (started)
                TestEnv.WaitFor(() => main.End > 0, 30000);
            GlobalVars.m_cloud_model = false;
            GlobalVars.m_login_ok = false;
            GlobalVars.m_main_hwd = IntPtr.Zero;
            foreach (DeviceInfo di in GlobalVars.m_device_list)
                di.DeviceShell.Stop();
            GlobalVars.m_device_list.Clear();
            cloud.Dispose();
            main.Dispose();
        }

        private void Start()
        {
            started = true;
            TaskManager.GetInstance().Start();
        }

        private string[] Inputs()
        {
            string log = Path.Combine(phones, "VX0001", "input.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>A small app built with aapt.</summary>
        private static byte[] Apk()
        {
            string dir = TestEnv.NewTempDir();
            File.WriteAllText(Path.Combine(dir, "AndroidManifest.xml"),
                "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"com.example.cloud\">" +
                "<application android:label=\"Cloud\"><activity android:name=\".MainActivity\"/></application></manifest>");
            var psi = new ProcessStartInfo("aapt", "package -M AndroidManifest.xml -I /usr/share/android-framework-res/framework-res.apk -F app.apk") { WorkingDirectory = dir, UseShellExecute = false };
            using (var p = Process.Start(psi))
                p.WaitForExit();
            return File.ReadAllBytes(Path.Combine(dir, "app.apk"));
        }

        /// <summary>A script as the recorder saves it, its app on the submitter's machine.</summary>
        private static byte[] Script(string steps)
        {
            string path = Path.Combine(TestEnv.NewTempDir(), "demo.tri");
            BinaryFile bf = new BinaryFile();
            bf.Text2Bytes("{\"dpiWidth\":1080,\"dpiHeight\":1920,\"steps\":[" + steps + "]}", "data1", 2);
            bf.Summary2Bytes("<Info><Device><serialNumber>REC1</serialNumber></Device><Test><testName>demo</testName></Test><Application>" +
                "<packageName>com.example.cloud</packageName><fileStartPath>.MainActivity</fileStartPath><appLocalPath>C:\\app\\demo.apk</appLocalPath></Application></Info>");
            bf.MergeAllBytes(path);
            return File.ReadAllBytes(path);
        }

        private string Upload(int kind, string name, byte[] data)
        {
            using (var wc = new WebClient())
                return (string)JObject.Parse(Encoding.UTF8.GetString(wc.UploadData(cloud.Url + "/api/upload?kind=" + kind + "&name=" + name, data)))["url"];
        }

        /// <summary>Creates a task for the phone's screen size as a submission does; returns its id.</summary>
        private int Adapt(string appUrl, string scriptUrl)
        {
            var req = new { adapts = new[] { new { packageUrl = appUrl, syspfName = "android", modelIds = new[] { 101 }, dpiScript = new[] { new { scriptUrl = scriptUrl } } } } };
            using (var wc = new WebClient())
                return (int)JObject.Parse(wc.UploadString(cloud.Url + "/api/adapt", JsonConvert.SerializeObject(req)))["taskIds"][0];
        }

        private JObject Task(int id)
        {
            return (JObject)JArray.Parse(File.ReadAllText(Path.Combine(cloud.DataDir, "tasks.json"))).Single(t => (int)t["taskId"] == id);
        }

        [Fact]
        public void TaskFromTheCloudIsRunOnThePhoneAndReported()
        {
            Start();
            Assert.True(TestEnv.WaitFor(() => main.Info.Contains("暂时没有任务，等待中")));
            Assert.Empty(Inputs());

            int id = Adapt(Upload(1, "demo.apk", Apk()), Upload(2, "demo.tri", Script(TAP)));
            DeviceInfo di = DevicesManager.Instance.GetDevicesList()[0];
            Assert.True(TestEnv.WaitFor(() => main.TaskOk == 1 && !di.IsRunningTask(), 30000));

            Assert.Equal(new[] { "tap 100 200" }, Inputs());
            Assert.Contains("package:com.example.cloud", TestEnv.Adb("-s VX0001 shell pm list packages"));
            Assert.Equal("done", (string)Task(id)["status"]);
            Assert.Equal("VX0001", (string)Task(id)["serial"]);
            var entries = new BinaryFile().ReadAllFiles(File.ReadAllBytes(Path.Combine(cloud.DataDir, "results", id + ".trr")), Constant.SCRIPT_FILE_HEADER);
            Assert.Equal(new[] { "devstate", "runlog", "1.jpg" }, entries.Select(e => Encoding.UTF8.GetString(e.FileName)));
            Assert.Contains("<serialNumber>VX0001</serialNumber>", Encoding.UTF8.GetString(entries[0].FileData));
            Assert.Contains("cmp=com.example.cloud/.MainActivity", Encoding.UTF8.GetString(entries[1].FileData));
            Assert.Equal(new[] { "正在下载任务" + id, "正在执行任务" + id, "正在上报任务" + id + "的执行结果", "任务" + id + "执行完成" },
                main.Info.SkipWhile(i => !i.StartsWith("正在下载")).Take(4));
        }

        [Fact]
        public void FailingTaskIsReportedFailedAndTheNextOneRuns()
        {
            string app = Upload(1, "demo.apk", Apk());
            int bad = Adapt(app, cloud.Url + "/files/scripts/missing.tri");
            int good = Adapt(app, Upload(2, "demo.tri", Script(TAP)));
            Start();
            Assert.True(TestEnv.WaitFor(() => main.TaskOk == 1, 30000));

            Assert.Equal("failed", (string)Task(bad)["status"]);
            Assert.Equal("done", (string)Task(good)["status"]);
            Assert.Contains("任务" + bad + "执行失败", main.Info);
            Assert.Equal(new[] { "tap 100 200" }, Inputs());
        }

        [Fact]
        public void StopLetsTheRunningTaskFinishAndTakesNoOther()
        {
            string app = Upload(1, "demo.apk", Apk());
            string script = Upload(2, "long.tri", Script("{\"id\":1,\"type\":\"tap\",\"x\":1,\"y\":2,\"time\":0},{\"id\":2,\"type\":\"tap\",\"x\":3,\"y\":4,\"time\":1500}"));
            int first = Adapt(app, script), second = Adapt(app, script);
            Start();
            Assert.True(TestEnv.WaitFor(() => Inputs().Length == 1, 30000));
            DeviceInfo di = DevicesManager.Instance.GetDevicesList()[0];
            Assert.True(di.IsRunningTask());

            TaskManager.GetInstance().Stop();
            Assert.True(TestEnv.WaitFor(() => main.End == 1));

            Assert.Equal(new[] { "tap 1 2", "tap 3 4" }, Inputs());
            Assert.Equal("done", (string)Task(first)["status"]);
            Assert.Equal("new", (string)Task(second)["status"]);
            Assert.False(di.IsRunningTask());
        }

        [Fact]
        public void TermsAreAgreedOnceAndKeptBesideTheOtherSettings()
        {
            string config = Path.Combine(Common.GetConfigDirPath(), "data.config");
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><valnotix><ParaCommon><CommonShow>1</CommonShow></ParaCommon></valnotix>");
            var page = new ValnotixCloud();
            var link = (Control)typeof(ValnotixCloud).GetField("btnCloudTest", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
            string answer = "btnDisagree_Click";
            int shown = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (frmCloudProtocol frm in Application.OpenForms.OfType<frmCloudProtocol>().Where(f => f.Visible).ToList())
                {
                    shown++;
                    typeof(frmCloudProtocol).GetMethod(answer, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                }
            };
            timer.Start();

            page.CheckIsFirstUseCloud();
            Assert.Equal(new object[] { 1, 1, false }, new object[] { shown, GlobalVars.m_sys_config.IsFirstUseCloud, link.Enabled });
            Assert.DoesNotContain("FirstUseCloud", File.ReadAllText(config));

            answer = "btnAgree_Click";
            page.CheckIsFirstUseCloud();
            Assert.Equal(new object[] { 2, 0, true }, new object[] { shown, GlobalVars.m_sys_config.IsFirstUseCloud, link.Enabled });

            GlobalVars.m_sys_config = new SysConfig { FileAppPath = GlobalVars.m_sys_config.FileAppPath };
            GlobalVars.m_sys_config.ReadConfig();
            GlobalVars.m_sys_config.ServerUrl = cloud.Url;
            page.CheckIsFirstUseCloud();
            timer.Dispose();
            Assert.Equal(new object[] { 2, 0, true, 1 }, new object[] { shown, GlobalVars.m_sys_config.IsFirstUseCloud, link.Enabled, GlobalVars.m_sys_config.CommonHide });
        }

        [Fact]
        public void PhoneWithoutNetworkIsRefused()
        {
            string json = Path.Combine(phones, "VX0001", "phone.json");
            File.WriteAllText(json, File.ReadAllText(json).Replace("\"net\": \"wifi\"", "\"net\": \"none\""));
            DevicesManager.Instance.RefreshDevices();
            GlobalVars.m_login_ok = true;
            GlobalVars.m_cloud_model = false;
            var page = new ValnotixCloud { DeviceInfo = DevicesManager.Instance.GetDevicesList()[0] };
            Action<string> call = name => typeof(ValnotixCloud).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { null, EventArgs.Empty });

            call("tmCloud_Tick");
            using (var boxes = TestEnv.AnswerMessageBoxes())
            {
                call("btnLinkCloud_Click");
                Assert.Contains("没有联网", Assert.Single(boxes.Texts));
            }
            Assert.False(GlobalVars.m_cloud_model);
            Assert.False(page.tmCloud.Enabled);
        }
    }
}
