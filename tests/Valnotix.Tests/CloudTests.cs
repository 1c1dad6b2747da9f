/*
 * Drives the cloud-test mode against the service at cloud.Url. Tests upload an app and a .tri
 * script, ask /api/adapt to turn them into tasks kept in the service's tasks.json, and let
 * TaskManager, started with cloud mode on, take those tasks and run them on phone VX0001. Results
 * are read from three places: the phone's input.log for the taps that reached it, tasks.json for
 * each task's status and serial, and results/<id>.trr for the uploaded result. GlobalVars flags,
 * the main window handle and the TaskManager singleton are shared static state, so each test sets
 * what it needs and Dispose resets them once the job loop has stopped.
 */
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
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets its
    /// own data root, phone folder and cloud service.
    /// </summary>
    public class CloudTests : IDisposable
    {
        /// <summary>Stands in for the main window: counts the ends of the cloud job.</summary>
        private class MainWindow : Form
        {
            /// <summary>
            /// Count of MSG_CLOUD_END messages received; tests wait for it to reach 1 after Stop to
            /// know the job loop has ended.
            /// </summary>
            public int End;
            protected override void WndProc(ref Message m)
            {
                // Every message still goes on to base.WndProc, so the window keeps its normal
                // handling and only the count is added.
                End += m.Msg == Const.MSG_CLOUD_END ? 1 : 0;
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// One tap step at (100,200) with time 0 and shot true; running it leaves the single line
        /// "tap 100 200" in input.log and one screenshot entry, 1.jpg, in the result file.
        /// </summary>
        private const string TAP = "{\"id\":1,\"type\":\"tap\",\"x\":100,\"y\":200,\"time\":0,\"shot\":true}";
        /// <summary>
        /// Folder returned by TestEnv.UseAdbStub; its VX0001 subfolder holds the phone.json the
        /// tests edit and the input.log that Inputs reads.
        /// </summary>
        private readonly string phones;
        private readonly TestEnv.Cloud cloud;

        public CloudTests()
        {
            TestEnv.UseTempDataRoot();
            phones = TestEnv.UseAdbStub();
            cloud = new TestEnv.Cloud();
        }

        public void Dispose()
        {
            // Stop alone does not end a task already under way, as
            // StopLetsTheRunningTaskFinishAndTakesNoOther shows, so wait up to 30 s for the
            // _working flag to drop before the globals are cleared and adb is killed under a
            // running job.
            TaskManager.GetInstance().Stop();
            TestEnv.WaitFor(() => !JobRunning(), 30000);
            // Chained assignment: all three flags become false.
            GlobalVars.m_cloud_model = GlobalVars.m_cloud_form_show = GlobalVars.m_login_ok = false;
            GlobalVars.m_main_hwd = IntPtr.Zero;
            Common.KillMyAdbProcess();
            cloud.Dispose();
        }

        private static bool JobRunning()
        {
            // Reads the private _working field by reflection; the tests treat it as true while the
            // job loop is still running.
            return TestEnv.Field<bool>(TaskManager.GetInstance(), "_working");
        }

        private string[] Inputs()
        {
            // One line per input the phone received, e.g. "tap 100 200"; the empty array returned
            // before the first input lets WaitFor poll before the log exists.
            string log = Path.Combine(phones, "VX0001", "input.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>A small app built with aapt.</summary>
        private static byte[] Apk()
        {
            // A manifest-only package named com.example.cloud with activity .MainActivity, built
            // by the aapt tool against the framework resources at that fixed path. WaitForExit
            // ensures app.apk is complete before it is read; if aapt is absent or produces no
            // file, the start or the read throws and the test fails.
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
            // The steps string is spliced raw into the steps array, so callers pass one or more
            // comma-separated step objects. data1 holds the steps for a 1080x1920 screen, the
            // summary names device REC1, package com.example.cloud and activity .MainActivity, and
            // MergeAllBytes writes both entries to demo.tri before its bytes are returned.
            string path = Path.Combine(TestEnv.NewTempDir(), "demo.tri");
            BinaryFile bf = new BinaryFile();
            bf.Text2Bytes("{\"dpiWidth\":1080,\"dpiHeight\":1920,\"steps\":[" + steps + "]}", "data1", 2);
            bf.Summary2Bytes("<Info><Device><serialNumber>REC1</serialNumber></Device><Test><testName>demo</testName></Test><Application>" +
                "<packageName>com.example.cloud</packageName><fileStartPath>.MainActivity</fileStartPath><appLocalPath>C:\\app\\demo.apk</appLocalPath></Application></Info>");
            bf.MergeAllBytes(path);
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// Posts the raw bytes and returns the "url" field of the JSON reply. The tests use kind 1
        /// for apps and 2 for scripts; name is not escaped, so only plain file names are passed.
        /// </summary>
        private string Upload(int kind, string name, byte[] data)
        {
            using (var wc = new WebClient())
                return (string)JObject.Parse(Encoding.UTF8.GetString(wc.UploadData(cloud.Url + "/api/upload?kind=" + kind + "&name=" + name, data)))["url"];
        }

        /// <summary>Creates a task for the phone's screen size as a submission does; returns its id.</summary>
        private int Adapt(string appUrl, string scriptUrl)
        {
            // One adapt entry holds the app's address, platform android, model 101 and one script;
            // the reply's taskIds[0] is the id of the single task this creates.
            var req = new { adapts = new[] { new { packageUrl = appUrl, syspfName = "android", modelIds = new[] { 101 }, dpiScript = new[] { new { scriptUrl = scriptUrl } } } } };
            using (var wc = new WebClient())
                return (int)JObject.Parse(wc.UploadString(cloud.Url + "/api/adapt", JsonConvert.SerializeObject(req)))["taskIds"][0];
        }

        private JObject Task(int id)
        {
            // Rereads tasks.json on every call so polling sees status changes; Single throws if
            // the id is absent or listed twice.
            return (JObject)JArray.Parse(File.ReadAllText(Path.Combine(cloud.DataDir, "tasks.json"))).Single(t => (int)t["taskId"] == id);
        }

        [Fact]
        public void TaskFromTheCloudIsRunOnThePhoneAndReported()
        {
            // Turn the phone's network off before the main form opens, so the cloud page first
            // reports no network.
            string json = Path.Combine(phones, "VX0001", "phone.json");
            File.WriteAllText(json, File.ReadAllText(json).Replace("\"net\": \"wifi\"", "\"net\": \"none\""));
            GlobalVars.m_login_ok = true;
            using (frmMain form = TestEnv.ShowMain())
            {
                var page = TestEnv.Field<ValnotixCloud>(form, "valnotixCloud");
                var net = TestEnv.Field<Label>(page, "lblCloudNet");
                var info = TestEnv.Field<Label>(page, "lblCloudRunInfo");
                var done = TestEnv.Field<Label>(page, "lblCloudTaskSuccess");
                var menuRecord = TestEnv.Field<Control>(form, "btnMenuRecord");
                var shown = new List<string>();
                // Keep every text the run-info label takes, because the task states pass too
                // quickly to be read at the end.
                info.TextChanged += (s, e) => shown.Add(info.Text);
                // Menu_Click is called by reflection with the cloud menu button as sender; it
                // brings up the terms dialog, which is answered with Agree.
                using (TestEnv.AnswerDialog<frmCloudProtocol>(f => TestEnv.Click(f, "btnAgree_Click")))
                    typeof(frmMain).GetMethod("Menu_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { TestEnv.Field<Control>(form, "btnMenuCloud"), EventArgs.Empty });
                // Agreeing shows the page and enables its test button.
                Assert.True(page.Visible && TestEnv.Field<Control>(page, "btnCloudTest").Enabled);

                // The network label follows phone.json; with net set to none it shows the text
                // that the refusal message below must contain.
                Assert.True(TestEnv.WaitFor(() => net.Text == "没有联网", 30000));
                // Linking with no network shows exactly one message box containing that text;
                // afterwards the run-info label reads the same text it reads after cancelling at
                // the end, and the record menu is still enabled.
                using (var boxes = TestEnv.AnswerMessageBoxes())
                {
                    TestEnv.Click(page, "btnLinkCloud_Click");
                    Assert.Contains("没有联网", Assert.Single(boxes.Texts));
                }
                Assert.Equal(new object[] { "空闲", true }, new object[] { info.Text, menuRecord.Enabled });

                // With WiFi back, linking succeeds and the page waits for work; the phone has
                // received no input yet.
                File.WriteAllText(json, File.ReadAllText(json).Replace("\"net\": \"none\"", "\"net\": \"wifi\""));
                Assert.True(TestEnv.WaitFor(() => net.Text == "WiFi", 30000));
                TestEnv.Click(page, "btnLinkCloud_Click");
                Assert.True(TestEnv.WaitFor(() => info.Text == "暂时没有任务，等待中", 30000));
                Assert.Empty(Inputs());
                string app = Upload(1, "demo.apk", Apk()), script = Upload(2, "demo.tri", Script(TAP));
                // The bad task names a script that was never uploaded and is created first, so it
                // is queued ahead of the good one. The wait ends once the success count reads 1
                // and the phone is no longer running a task.
                int bad = Adapt(app, cloud.Url + "/files/scripts/missing.tri"), good = Adapt(app, script);
                Assert.True(TestEnv.WaitFor(() => done.Text == "1" && !page.DeviceInfo.IsRunningTask(), 30000));

                // Only the good task reached the phone: its one tap was injected and its app
                // installed. The bad task is marked failed and the good one done on VX0001.
                Assert.Equal(new[] { "tap 100 200" }, Inputs());
                Assert.Contains("package:com.example.cloud", TestEnv.Adb("-s VX0001 shell pm list packages"));
                Assert.Equal(new[] { "failed", "done", "VX0001" }, new[] { (string)Task(bad)["status"], (string)Task(good)["status"], (string)Task(good)["serial"] });
                // The uploaded result uses the script file header and holds the device summary,
                // the run log and one screenshot. The summary names the running phone rather than
                // REC1, and the run log contains the launch of com.example.cloud/.MainActivity.
                var entries = new BinaryFile().ReadAllFiles(File.ReadAllBytes(Path.Combine(cloud.DataDir, "results", good + ".trr")), Constant.SCRIPT_FILE_HEADER);
                Assert.Equal(new[] { "devstate", "runlog", "1.jpg" }, entries.Select(e => Encoding.UTF8.GetString(e.FileName)));
                Assert.Contains("<serialNumber>VX0001</serialNumber>", Encoding.UTF8.GetString(entries[0].FileData));
                Assert.Contains("cmp=com.example.cloud/.MainActivity", Encoding.UTF8.GetString(entries[1].FileData));
                // A text naming the bad task was shown, and the good task's four texts appeared
                // back to back in this order. SkipWhile starts at the first of them, so if that
                // text never appeared the sequence is empty and the check fails.
                Assert.Contains("任务" + bad + "执行失败", shown);
                Assert.Equal(new[] { "正在下载任务" + good, "正在执行任务" + good, "正在上报任务" + good + "的执行结果", "任务" + good + "执行完成" },
                    shown.SkipWhile(i => i != "正在下载任务" + good).Take(4));
                // While linked, the record menu stays disabled.
                Assert.False(menuRecord.Enabled);

                // Clicking link again while linked asks to cancel. Afterwards the record menu is
                // enabled again, cloud mode is off and the job loop stops.
                using (var boxes = TestEnv.AnswerMessageBoxes())
                {
                    TestEnv.Click(page, "btnLinkCloud_Click");
                    Assert.Contains("取消云测试", Assert.Single(boxes.Texts));
                }
                Assert.Equal(new object[] { "空闲", true, false }, new object[] { info.Text, menuRecord.Enabled, GlobalVars.m_cloud_model });
                Assert.True(TestEnv.WaitFor(() => !JobRunning(), 30000));
            }
        }

        [Fact]
        public void StopLetsTheRunningTaskFinishAndTakesNoOther()
        {
            string app = Upload(1, "demo.apk", Apk());
            // Two taps, the second with time 1500, so the task is still running after the first
            // tap appears in input.log; the same script backs both tasks.
            string script = Upload(2, "long.tri", Script("{\"id\":1,\"type\":\"tap\",\"x\":1,\"y\":2,\"time\":0},{\"id\":2,\"type\":\"tap\",\"x\":3,\"y\":4,\"time\":1500}"));
            int first = Adapt(app, script), second = Adapt(app, script);
            // Device discovery fills the list on its own, so poll the shared list under its lock
            // until the first phone shows up.
            DevicesManager.Instance.Start();
            List<DeviceInfo> list = DevicesManager.Instance.GetDevicesList();
            DeviceInfo di = null;
            Assert.True(TestEnv.WaitFor(() => { lock (list) di = list.FirstOrDefault(); return di != null; }, 30000));
            using (var main = new MainWindow())
            {
                // The counting window's handle must be in m_main_hwd before Start so the end
                // message reaches it.
                GlobalVars.m_main_hwd = main.Handle;
                GlobalVars.m_cloud_model = true;
                TaskManager.GetInstance().Start();
                // After exactly one tap the first task is still running, and Stop is called at
                // that point.
                Assert.True(TestEnv.WaitFor(() => Inputs().Length == 1, 30000));
                Assert.True(di.IsRunningTask());

                TaskManager.GetInstance().Stop();
                // The loop finishes the current task and then posts a single MSG_CLOUD_END.
                Assert.True(TestEnv.WaitFor(() => main.End == 1, 30000));
            }

            // Both taps were made and the first task is done, while the second is still new: after
            // Stop no further task is taken.
            Assert.Equal(new[] { "tap 1 2", "tap 3 4" }, Inputs());
            Assert.Equal("done", (string)Task(first)["status"]);
            Assert.Equal("new", (string)Task(second)["status"]);
            Assert.False(di.IsRunningTask());
        }

        [Fact]
        public void AppWhoseAddressNamesItsFolderEncodedIsDownloadedAndRun()
        {
            // a storage address may carry the file's folder percent-encoded in its last segment: apps%2Fname.apk
            int task = Adapt(Upload(1, "demo.apk", Apk()).Replace("/files/apps/", "/files/apps%2F"), Upload(2, "demo.tri", Script(TAP)));
            // Wait for either final status so a failure ends the wait early, then stop the loop
            // and require done.
            DevicesManager.Instance.Start();
            using (var main = new MainWindow())
            {
                GlobalVars.m_main_hwd = main.Handle;
                GlobalVars.m_cloud_model = true;
                TaskManager.GetInstance().Start();
                Assert.True(TestEnv.WaitFor(() => (string)Task(task)["status"] == "done" || (string)Task(task)["status"] == "failed", 30000));
                TaskManager.GetInstance().Stop();
                Assert.True(TestEnv.WaitFor(() => main.End == 1, 30000));
            }

            Assert.Equal("done", (string)Task(task)["status"]);
            Assert.Equal(new[] { "tap 100 200" }, Inputs());
        }

        [Fact]
        public void TermsAreAgreedOnceAndKeptBesideTheOtherSettings()
        {
            // Start from a config file that holds only CommonShow=1, so the last check can show
            // that writing the agreement kept the other setting.
            string config = Path.Combine(Common.GetConfigDirPath(), "data.config");
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><valnotix><ParaCommon><CommonShow>1</CommonShow></ParaCommon></valnotix>");
            var page = new ValnotixCloud();
            var link = TestEnv.Field<Control>(page, "btnCloudTest");
            string answer = "btnDisagree_Click";
            int shown = 0;
            // Each time the terms dialog opens, count it and press whichever button answer
            // currently names.
            using (TestEnv.AnswerDialog<frmCloudProtocol>(f => { shown++; TestEnv.Click(f, answer); }))
            {
                // Disagreeing keeps the first-use flag at 1, disables the link button and writes
                // nothing about it to the file.
                page.CheckIsFirstUseCloud();
                Assert.Equal(new object[] { 1, 1, false }, new object[] { shown, GlobalVars.m_sys_config.IsFirstUseCloud, link.Enabled });
                Assert.DoesNotContain("FirstUseCloud", File.ReadAllText(config));

                answer = "btnAgree_Click";
                // Agreeing clears the flag and enables the button.
                page.CheckIsFirstUseCloud();
                Assert.Equal(new object[] { 2, 0, true }, new object[] { shown, GlobalVars.m_sys_config.IsFirstUseCloud, link.Enabled });

                // Set the flag back in memory only, then reload. ReadConfig restores 0 from the
                // file, so the third check opens no dialog and shown stays 2, and CommonHide 1
                // shows CommonShow was kept.
                GlobalVars.m_sys_config.IsFirstUseCloud = 1;
                GlobalVars.m_sys_config.ReadConfig();
                page.CheckIsFirstUseCloud();
            }
            Assert.Equal(new object[] { 2, 0, true, 1 }, new object[] { shown, GlobalVars.m_sys_config.IsFirstUseCloud, link.Enabled, GlobalVars.m_sys_config.CommonHide });
        }
    }
}
