/*
 * Drives a recorded script through submission to a local cloud process started by TestEnv.Cloud,
 * which keeps uploads and tasks.json in its data folder. Each test builds a real APK with aapt,
 * writes a .tri through BinaryFile, and operates frmBinaryFileView and frmSelectModels by
 * reflection on their private fields and handlers. xUnit builds a new instance per test, so the
 * constructor gives every test its own data root and a logged-in global state. The assertions read
 * back what the cloud stored and what the client rewrote into the script's summary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.Business.JSONHelper;
using Valnotix.Business.JSONHelper.Entitys;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class SubmitTests
    {
        /// <summary>
        /// One tap step at a 1080 by 1920 resolution, stored in the script as the data1 entry.
        /// </summary>
        private const string Steps = "{\"dpiWidth\":1080,\"dpiHeight\":1920,\"steps\":[{\"id\":1,\"type\":\"tap\",\"x\":100,\"y\":200,\"time\":1200,\"duration\":80,\"shot\":true}]}";
        private readonly string dir;

        /// <summary>
        /// Login, token and permission are set globally because the dialogs check GlobalVars and
        /// not a session object, and JsonProxy is started before any dialog sends a request.
        /// </summary>
        public SubmitTests()
        {
            dir = TestEnv.UseTempDataRoot();
            GlobalVars.m_login_ok = true;
            GlobalVars.m_user_email = "tester@valnotix.example";
            GlobalVars.m_web_authtoken = "token";
            GlobalVars.m_has_permission = true;
            JsonProxy.Instance.Start();
        }

        /// <summary>
        /// Reads a private instance field; a wrong name makes GetField return null and the call
        /// throw NullReferenceException.
        /// </summary>
        private static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Invokes a private instance method; a wrong name throws the same way.
        /// </summary>
        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        private static string Info(frmSelectModels frm)
        {
            return ((Label)Field(frm, "lblInfo")).Text;
        }

        private static List<DeviceCheck> FreeTiles(frmSelectModels frm)
        {
            // Cast throws InvalidCastException if the panel ever holds a control that is not a
            // DeviceCheck.
            return ((Control)Field(frm, "flpModelsFree")).Controls.Cast<DeviceCheck>().ToList();
        }

        private static byte[] Jpeg()
        {
            // A blank 40 by 60 bitmap is enough for screenshots that are only counted.
            using (Bitmap bmp = new Bitmap(40, 60))
                return Common.ImageToBytes(bmp, ImageFormat.Jpeg);
        }

        private static string Md5(string file)
        {
            // Lowercase hexadecimal without dashes, 32 characters, the form the app file is named
            // by on the cloud.
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "").ToLower();
        }

        private string BuildApk()
        {
            // aapt packages this manifest against the framework resources into app.apk inside dir,
            // and the method waits for it to exit.
            File.WriteAllText(Path.Combine(dir, "AndroidManifest.xml"), "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"com.example.demo\" android:versionName=\"1.0\"><application><activity android:name=\".Main\"/></application></manifest>");
            string apk = Path.Combine(dir, "app.apk");
            using (Process p = Process.Start(new ProcessStartInfo("aapt", "package -M AndroidManifest.xml -I /usr/share/android-framework-res/framework-res.apk -F app.apk") { WorkingDirectory = dir, UseShellExecute = false }))
                p.WaitForExit();
            return apk;
        }

        /// <summary>
        /// Saves a script as frmRecordSave.SaveData does (3 screenshots) where the viewer lists it, under a name of its own
        /// (its conversion goes to the system temp folder under that name), and returns its path.
        /// </summary>
        private string Record(string apk)
        {
            string tri = Path.Combine(Common.GetLocalScriptsDirPath(), Path.GetFileName(dir) + ".tri");
            BinaryFile bf = new BinaryFile();
            // appRemoteUrl starts empty; submitting writes the app's cloud URL into it, as the
            // main test checks.
            bf.Summary2Bytes("<?xml version=\"1.0\" encoding=\"GBK\"?><Info><Device><serialNumber>VX0001</serialNumber><sysPF>android</sysPF><model>MI 6</model><dpiWidth>1080</dpiWidth><dpiHeight>1920</dpiHeight></Device><Test><testID>t1</testID></Test>" +
                "<Application><packageName>com.example.demo</packageName><appLocalPath>" + apk + "</appLocalPath><appRemoteUrl></appRemoteUrl><fileMd5>" + Md5(apk) + "</fileMd5>" +
                "<appName>Demo</appName><appVer>1.0</appVer><appSize>" + new FileInfo(apk).Length + "</appSize><minSdkVer>19</minSdkVer></Application></Info>");
            // Entries are added in a fixed order, so the summary is entry 0 and the three images
            // come last, giving eight entries in all.
            bf.Text2Bytes("<RecordInfo><SnapShots/></RecordInfo>", "RecordText.txt", 1);
            bf.Text2Bytes(Steps, "data1", 2);
            bf.Text2Bytes("type= raw events\ncount= 1\nspeed= 1.0\nstart data >>\nTap(100,200)\n", "monkey.js", 9);
            bf.Text2Bytes("log", "runlog", 3);
            for (int i = 1; i <= 3; i++)
                bf.Image2Bytes(Jpeg(), i + ".jpg", 4);
            bf.MergeAllBytes(tri);
            return tri;
        }

        /// <summary>Whether the dialog has listed the models and shows the script's screenshots.</summary>
        private static bool Listed(frmSelectModels frm)
        {
            ValnotixRotation shots = (ValnotixRotation)Field(frm, "ucIR");
            // The dialog is listed only when the status text says the model list arrived, all
            // three screenshots are shown and the loading panel is hidden.
            return Info(frm) == "已获取到机型列表。" && shots.GetFlowLayoutPanel().Controls.Count == 3 && !((Control)Field(shots, "pnlLoad")).Visible;
        }

        /// <summary>Opens the dialog as the viewer does, with the phone, app and screenshots it reads from the script, and waits until it is listed.</summary>
        private static frmSelectModels Open(string tri, string apk)
        {
            DeviceInfo di = new DeviceInfo();
            // The device, test and app mirror the summary written by Record, so the dialog sees
            // the same data the viewer would read from the file.
            di.SummaryDevice = new SummaryDevice { SerialNumber = "VX0001", SyspfName = "android", ModelName = "MI 6", DpiWidth = 1080, DpiHeight = 1920 };
            di.SummaryRequire.TestId = "t1";
            di.SummaryApplication = new SummaryApplication { AppLocalPath = apk, FileMd5Value = Md5(apk), AppName = "Demo", AppVersion = "1.0", AppFileSize = new FileInfo(apk).Length, AppMinSdkVer = 19 };
            ValnotixRotation ir = new ValnotixRotation();
            // Three images, the count Listed waits for.
            for (int i = 0; i < 3; i++)
                ir.ShowImage(new ScriptImageInfo { ShowImage = Jpeg() }, false);
            frmSelectModels frm = new frmSelectModels(tri, ir, di);
            frm.Show();
            Assert.True(TestEnv.WaitFor(() => Listed(frm), 30000));
            return frm;
        }

        /// <summary>Presses the viewer's submit button and waits until it is usable again (after the dialog it opens has closed).</summary>
        private static void Submit(frmBinaryFileView viewer)
        {
            Button submit = (Button)Field(viewer, "btnSubmit");
            TestEnv.Click(viewer, "btnSubmit_Click");
            // The viewer disables the button while the selection dialog is open; its return to
            // Enabled marks the end of that submission.
            Assert.True(TestEnv.WaitFor(() => submit.Enabled, 30000));
        }

        private static List<string> Names(string file)
        {
            // Lists the entry names of a .tri by decoding each entry's file name as UTF-8.
            return new BinaryFile().ReadAllFiles(File.ReadAllBytes(file), "BA").Select(f => Encoding.UTF8.GetString(f.FileName)).ToList();
        }

        private static JArray Tasks(TestEnv.Cloud cloud)
        {
            string file = Path.Combine(cloud.DataDir, "tasks.json");
            // No tasks file yet means an empty array, so a test can assert that no task was
            // created.
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        [Fact]
        public void SubmittingARecordedScriptUploadsAppAndScriptAndCreatesTheTasks()
        {
            using (TestEnv.Cloud cloud = new TestEnv.Cloud())
            using (var boxes = TestEnv.AnswerMessageBoxes())
            {
                string apk = BuildApk(), tri = Record(apk), md5 = Md5(apk);
                var seen = new List<string>();
                var viewer = new frmBinaryFileView(Common.GetLocalScriptsDirPath(), "", false);
                // The answer runs from a timer while the viewer's dialog is modal; it records the
                // filtered model ids, the free tile names and the selection count, then presses
                // OK, and otherwise records the status text and cancels so the viewer regains
                // control.
                using (TestEnv.AnswerDialog<frmSelectModels>(frm =>
                {
                    if (TestEnv.WaitFor(() => Listed(frm), 30000))
                    {
                        seen.Add(string.Join(" ", GlobalVars.m_model_list.Select(m => m.modelId)));
                        seen.AddRange(FreeTiles(frm).Select(t => t.BrandModelName));
                        seen.Add(((Label)Field(frm, "lblSelDeviceCount")).Text);
                        Call(frm, "btnOK_Click", null, EventArgs.Empty);
                        TestEnv.WaitFor(() => frm.DialogResult == DialogResult.OK, 30000);
                    }
                    seen.Add(frm.DialogResult == DialogResult.OK ? "OK" : Info(frm));
                    if (frm.DialogResult != DialogResult.OK)
                        frm.DialogResult = DialogResult.Cancel;
                }))
                try
                {
                    viewer.Show();
                    TreeView tree = (TreeView)Field(viewer, "tvFiles");
                    TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Name == tri);
                    // A left mouse down inside the node's bounds selects the script as a user
                    // click would, which loads its screenshots.
                    Call(viewer, "tvFiles_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2, 0));
                    Control shots = ((ValnotixRotation)Field(viewer, "irRecord")).GetFlowLayoutPanel();
                    // The script is ready when three screenshots show, the submit button is
                    // enabled and the wait cursor is gone.
                    Assert.True(TestEnv.WaitFor(() => shots.Controls.Count == 3 && ((Button)Field(viewer, "btnSubmit")).Enabled && viewer.Cursor == Cursors.Default, 30000));

                    Submit(viewer);
                    // The cloud lists models 101 to 103, two free tiles are offered and
                    // preselected, so the count reads 2, and the dialog closes with OK.
                    string[] answered = { "101 102 103", "Xiaomi/MI 6", "Samsung/SM-G9350", "2", "OK" };
                    Assert.Equal(answered, seen);
                    // The app is stored under its MD5, so appUrl depends only on the APK's
                    // content.
                    string appUrl = cloud.Url + "/files/apps/" + md5 + ".apk", stored = Path.Combine(cloud.DataDir, "uploads", "apps", md5 + ".apk");
                    Assert.True(File.Exists(stored));
                    string script = Directory.GetFiles(Path.Combine(cloud.DataDir, "uploads", "scripts")).Single();
                    // The uploaded script keeps the screenshots, steps and monkey.js, adds
                    // devstate, and leaves out RecordText.txt and runlog.
                    Assert.Equal(new[] { "devstate", "data1", "monkey.js", "1.jpg", "2.jpg", "3.jpg" }, Names(script));

                    JArray tasks = Tasks(cloud);
                    // One task is created per selected model, in selection order.
                    Assert.Equal(new[] { 101, 102 }, tasks.Select(t => (int)t["modelId"]));
                    Assert.All(tasks, t => Assert.Equal(appUrl, (string)t["appUrl"]));
                    Assert.All(tasks, t => Assert.EndsWith(Path.GetFileName(script), (string)t["scriptUrl"]));

                    BinaryFile saved = new BinaryFile();
                    saved.ReadAllFiles(File.ReadAllBytes(tri), "BA");
                    // The local file still has all eight entries, so the rewrite replaced the
                    // summary without adding or dropping any.
                    Assert.Equal(8, saved.FileIndexInfoList.Count);
                    XmlDocument summary = new XmlDocument();
                    summary.LoadXml(Encoding.UTF8.GetString(saved.FileIndexInfoList[0].FileData));
                    Assert.Equal(appUrl, XmlHelper.GetNodeValue(summary, "appRemoteUrl"));
                    Assert.Equal("1080", XmlHelper.GetNodeValue(summary, "dpiWidth"));
                    // Exactly one message box appears during the whole submission.
                    Assert.Single(boxes.Texts);

                    // Overwriting the stored app shows whether the second submission uploads it
                    // again.
                    File.WriteAllText(stored, "stored earlier");
                    Submit(viewer);
                    Assert.Equal(answered.Concat(answered), seen);
                    // The stored app is left untouched, while a second script is uploaded and two
                    // more tasks point at the same app URL.
                    Assert.Equal("stored earlier", File.ReadAllText(stored));
                    Assert.Equal(2, Directory.GetFiles(Path.Combine(cloud.DataDir, "uploads", "scripts")).Length);
                    Assert.Equal(new[] { 101, 102, 101, 102 }, Tasks(cloud).Select(t => (int)t["modelId"]));
                    Assert.All(Tasks(cloud), t => Assert.Equal(appUrl, (string)t["appUrl"]));
                }
                finally { viewer.Close(); }
            }
        }

        [Fact]
        public void PaidTestIsRefusedForAUserWithoutPaidPermission()
        {
            // Turning off paid permission before the dialog opens lets free models work while paid
            // ones are refused.
            GlobalVars.m_has_permission = false;
            using (TestEnv.Cloud cloud = new TestEnv.Cloud())
            using (TestEnv.AnswerMessageBoxes())
            {
                string apk = BuildApk();
                using (frmSelectModels frm = Open(Record(apk), apk))
                {
                    ((RadioButton)Field(frm, "rdbNoFree")).Checked = true;
                    ((Control)Field(frm, "flpModelsNoFree")).Controls.Cast<DeviceCheck>().First().IsSelected = true;
                    Call(frm, "btnOK_Click", null, EventArgs.Empty);
                    // A paid test without permission ends with this status text, the OK button
                    // enabled again and no task on the cloud.
                    Assert.True(TestEnv.WaitFor(() => Info(frm) == "请添加秒数适配任务过程中发生未知错误。", 30000), Info(frm));
                    Assert.True(((Button)Field(frm, "btnOK")).Enabled);
                    Assert.Empty(Tasks(cloud));
                }
            }
        }

        [Fact]
        public void ModelsAreFilteredByResolutionAndOneMustBeChosen()
        {
            DeviceModelInfo[] models =
            {
                new DeviceModelInfo { modelId = 1, modelName = "MI 6", dpiWidth = 1080, dpiHeight = 1920 },
                new DeviceModelInfo { modelId = 2, modelName = "Redmi 4A", dpiWidth = 720, dpiHeight = 1280 },
                new DeviceModelInfo { modelId = 3, modelName = "iPod touch 6", dpiWidth = 640, dpiHeight = 1136 },
                new DeviceModelInfo { modelId = 4, modelName = "iPhone 7", dpiWidth = 750, dpiHeight = 1334 },
                new DeviceModelInfo { modelId = 5, modelName = "iPhone 5s", dpiWidth = 640, dpiHeight = 960, isfree = 1 },
            };
            // Fills the global model list, runs the dialog's private filter, and returns the ids
            // it left in that list.
            Func<string, string, int, int, IEnumerable<int>> filter = (pf, model, w, h) =>
            {
                DeviceInfo di = new DeviceInfo { SummaryDevice = new SummaryDevice { SyspfName = pf, ModelName = model, DpiWidth = w, DpiHeight = h } };
                using (frmSelectModels frm = new frmSelectModels("", new ValnotixRotation(), di))
                {
                    GlobalVars.m_model_list.Clear();
                    GlobalVars.m_model_list.AddRange(models);
                    Call(frm, "FilterDevcieModel");
                    return GlobalVars.m_model_list.Select(m => m.modelId).ToList();
                }
            };
            Assert.Equal(new[] { 1 }, filter("android", "MI 6", 1080, 1920));
            // The same 640 by 960 resolution keeps ids 3 and 5 for one model name and only 5 for
            // another, so for ios the name takes part in the filter.
            Assert.Equal(new[] { 3, 5 }, filter("ios", "iPod touch 4", 640, 960));
            Assert.Equal(new[] { 5 }, filter("ios", "iPhone 4s", 640, 960));

            using (var boxes = TestEnv.AnswerMessageBoxes())
            using (frmSelectModels frm = new frmSelectModels("", new ValnotixRotation(), new DeviceInfo()))
            {
                // AddModels builds tiles from the list left by the last filter call, only the free
                // id 5, so exactly one free tile exists.
                Call(frm, "AddModels");
                FreeTiles(frm).Single().IsSelected = false;
                Call(frm, "btnOK_Click", null, EventArgs.Empty);
                // With every tile cleared, OK only shows the message asking for at least one
                // model.
                Assert.Equal(new[] { "请至少选择一款机型。" }, boxes.Texts);
            }
        }

        [Fact]
        public void RefusedUploadIsShownAndOkWorksAgain()
        {
            using (TestEnv.Cloud cloud = new TestEnv.Cloud())
            {
                string apk = Path.Combine(dir, "empty.apk");
                // A zero-byte APK is refused by the cloud, so the dialog shows the upload error,
                // enables OK again and creates no task.
                File.WriteAllBytes(apk, new byte[0]);
                using (frmSelectModels frm = Open(Record(apk), apk))
                {
                    Call(frm, "btnOK_Click", null, EventArgs.Empty);
                    Assert.True(TestEnv.WaitFor(() => Info(frm) == "上传APP遭遇错误！", 30000), Info(frm));
                    Assert.True(((Button)Field(frm, "btnOK")).Enabled);
                    Assert.Empty(Tasks(cloud));
                }
            }
        }
    }
}
