/*
 * Exercises recording on a phone. ScriptRecorder turns input-event lines from the device into
 * steps, the record page drives start, screenshots and save, and the saved .tri holds the steps,
 * the generated script, the log, the record XML, the device summary and the screenshots. Recorder
 * code reports to the window whose handle is in GlobalVars.m_main_hwd; MainWindow keeps the
 * messages in the record range so tests can wait for a given id and first int parameter. Tests
 * either go through frmMain on the phone from TestEnv.UseAdbStub or feed lines built by Ev, Touch
 * and Key straight to a recorder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.Business.ScriptHelper;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class RecordTests
    {
        /// <summary>Stands in for the main window: keeps the record messages it gets.</summary>
        private class MainWindow : Form
        {
            /// <summary>
            /// Message id with its decoded data, in arrival order; Clear empties it between phases
            /// of a test.
            /// </summary>
            public readonly List<KeyValuePair<int, Messages.MessageData>> Got = new List<KeyValuePair<int, Messages.MessageData>>();

            protected override void WndProc(ref Message m)
            {
                // Keeps every id from MSG_RECORD_LOG to MSG_RECORD_END inclusive and decodes
                // WParam into the message data.
                if (m.Msg >= Const.MSG_RECORD_LOG && m.Msg <= Const.MSG_RECORD_END)
                    Got.Add(new KeyValuePair<int, Messages.MessageData>(m.Msg, Messages.GetStruct4MsgParam(m.WParam)));
                base.WndProc(ref m);
            }

            public bool Has(int id, int value = int.MinValue)
            {
                // int.MinValue means any value; otherwise the first int parameter must match, e.g.
                // Has(MSG_RECORD_SHOT_ENABLE, 1).
                return Got.Any(g => g.Key == id && (value == int.MinValue || g.Value.IntParam1 == value));
            }
        }

        private static MainWindow UseMainWindow()
        {
            // Reading Handle creates the window handle, which is then published for the recorder;
            // the caller disposes the window.
            var main = new MainWindow();
            GlobalVars.m_main_hwd = main.Handle;
            return main;
        }

        /// <summary>
        /// Sets up a fresh data root and phone folder, then runs a synchronous RefreshDevices.
        /// Single throws unless exactly one phone is listed. A new ScriptRecorder is attached so
        /// ReadEvent can be fed directly.
        /// </summary>
        private static DeviceInfo NewPhone()
        {
            TestEnv.UseTempDataRoot();
            TestEnv.UseAdbStub();
            GlobalVars.m_login_ok = true;
            DevicesManager.Instance.RefreshDevices();
            DeviceInfo di = GlobalVars.m_device_list.Single();
            di.ScriptRecorder = new ScriptRecorder(di);
            return di;
        }

        private static string Entry(List<MemFileInfo> entries, string name)
        {
            // Returns the text of the entry with that exact name; Single throws if it is absent or
            // duplicated.
            return Encoding.UTF8.GetString(entries.Single(e => Encoding.UTF8.GetString(e.FileName) == name).FileData);
        }

        [Fact]
        public void RecordOnPhoneAndSave()
        {
            TestEnv.UseTempDataRoot();
            TestEnv.UseAdbStub();
            GlobalVars.m_login_ok = true;
            DeviceInfo di;
            using (var boxes = TestEnv.AnswerMessageBoxes())
            using (frmMain main = TestEnv.ShowMain())
            {
                var page = TestEnv.Field<ValnotixRecord>(main, "valnotixRecord");
                di = page.DeviceInfo;
                using (TestEnv.AnswerDialog<frmRecordSet>(set =>
                {
                    // The app path is emptied, every step gets a screenshot, and manual shots ask
                    // for a note.
                    TestEnv.Field<TextBox>(set, "tbAppPath").Text = "";
                    TestEnv.Field<CheckBox>(set, "cbShotStep").Checked = true;
                    TestEnv.Field<CheckBox>(set, "cbImageNote").Checked = true;
                    TestEnv.Click(set, "btnOk_Click");
                }))
                    TestEnv.Click(page, "btnRecord_Click");
                ListBox log = TestEnv.Field<ListBox>(page, "lbLogcat");
                Assert.True(TestEnv.WaitFor(() => log.Items.Cast<object>().Any(i => i.ToString() == "请在设备上操作"), 20000));

                // Four device actions, each giving one step and, with per-step shots on, one
                // thumbnail.
                TestEnv.Adb("feed VX0001 tap 100 200");
                TestEnv.Adb("feed VX0001 swipe 100 1500 100 300 300");
                TestEnv.Adb("feed VX0001 longpress 500 600 1000");
                TestEnv.Adb("feed VX0001 key KEYCODE_BACK");
                FlowLayoutPanel shots = TestEnv.Field<ValnotixRotation>(page, "valnotixRotation").GetFlowLayoutPanel();
                Assert.True(TestEnv.WaitFor(() => shots.Controls.Count == 4, 20000));
                // The manual screenshot asks for a note, which is answered with this text; it
                // becomes the fifth thumbnail.
                using (TestEnv.AnswerDialog<frmImageNote>(note =>
                {
                    TestEnv.Field<TextBox>(note, "tbNote").Text = "登录页";
                    TestEnv.Click(note, "btnOk_Click");
                }))
                {
                    TestEnv.Click(page, "btnScreenShot_Click");
                    Assert.True(TestEnv.WaitFor(() => shots.Controls.Count == 5, 20000));
                }
                // The elapsed-time label has moved on, and no warning is shown while recording.
                Assert.NotEqual("00:00:00", TestEnv.Field<Label>(page, "lblRecordTimeout").Text);
                Assert.False(TestEnv.Field<Panel>(page, "pnlRecordWarn").Visible);

                // Clicking record again stops recording and opens the save dialog, which names the
                // test demo.
                using (TestEnv.AnswerDialog<frmRecordSave>(save =>
                {
                    TestEnv.Field<TextBox>(save, "tbTestName").Text = "demo";
                    TestEnv.Click(save, "btnOk_Click");
                }))
                    TestEnv.Click(page, "btnRecord_Click");
                Assert.True(TestEnv.WaitFor(() => !TestEnv.Field<bool>(page, "IsRecording"), 20000));
                Assert.Empty(boxes.Texts);
            }

            // Saved under the local scripts folder as the test name plus .tri.
            string path = Path.Combine(Common.GetLocalScriptsDirPath(), "demo.tri");
            List<MemFileInfo> entries = new BinaryFile().ReadAllFiles(File.ReadAllBytes(path), Constant.SCRIPT_FILE_HEADER);
            // Entry order is the summary, the record XML, the steps, the generated script and the
            // run log, then one jpg per shot numbered from 1.
            Assert.Equal(new[] { "devstate", "RecordText.txt", "data1", "monkey.js", "runlog", "1.jpg", "2.jpg", "3.jpg", "4.jpg", "5.jpg" },
                entries.Select(e => Encoding.UTF8.GetString(e.FileName)));

            // Four input steps followed by the manual shot; the swipe's end y is 300, as fed.
            JArray steps = (JArray)JObject.Parse(Entry(entries, "data1"))["steps"];
            Assert.Equal(new[] { "tap", "swipe", "longpress", "key", "shot" }, steps.Select(s => (string)s["type"]));
            Assert.Equal(new[] { 100, 200 }, new[] { (int)steps[0]["x"], (int)steps[0]["y"] });
            Assert.Equal(300, (int)steps[1]["y2"]);
            Assert.Equal("KEYCODE_BACK", (string)steps[3]["key"]);
            // The four input steps carry shot true from the per-step option. Times must be
            // non-decreasing, which is checked by requiring that sorting them changes nothing.
            Assert.All(steps.Take(4), s => Assert.True((bool)s["shot"]));
            Assert.Equal(steps.Select(s => (long)s["time"]).OrderBy(t => t), steps.Select(s => (long)s["time"]));
            Assert.Contains("Tap(100,200)", Entry(entries, "monkey.js"));
            Assert.Contains("第4步：按键 KEYCODE_BACK", Entry(entries, "runlog"));

            var record = new XmlDocument();
            record.LoadXml(Entry(entries, "RecordText.txt"));
            // The fifth horpair is the manual shot: its first child holds 5 and its note element
            // holds the typed text.
            XmlNode last = record.GetElementsByTagName("horpair")[4];
            Assert.Equal("5", last.FirstChild.InnerText);
            Assert.Equal("登录页", last["note"].InnerText);
            var summary = new XmlDocument();
            summary.LoadXml(Entry(entries, "devstate"));
            Assert.Equal("VX0001", XmlHelper.GetNodeValue(summary, "serialNumber"));
            Assert.Equal("demo", XmlHelper.GetNodeValue(summary, "testName"));
            // The saved summary uses the phone's serial, the chosen name and the test id from
            // SummaryRequire.
            Assert.Equal(di.SummaryRequire.TestId, XmlHelper.GetNodeValue(summary, "testID"));
        }

        private static string Ev(double t, string type, string code, string value)
        {
            // Formats one event line; e.g. t 10.0, EV_ABS, ABS_MT_POSITION_X, 0000012c gives "[
            // 10.000000] /dev/input/event1: EV_ABS       ABS_MT_POSITION_X    0000012c".
            // InvariantCulture keeps the decimal point whatever the machine's culture.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0,12:F6}] /dev/input/event1: {1,-12} {2,-20} {3}", t, type, code, value);
        }

        /// <summary>
        /// One finger touch. At down come tracking id 7, the first point, BTN_TOUCH DOWN and a
        /// sync. Each further x,y pair follows with its own sync, at down + (up - down) * i /
        /// points.Length. At up come tracking id ffffffff, BTN_TOUCH UP and a sync. points must
        /// hold an even count of at least two. A single pair, as for a tap, gives eight lines: five
        /// for the press and three for the lift.
        /// </summary>
        private static IEnumerable<string> Touch(double down, double up, params int[] points)
        {
            yield return Ev(down, "EV_ABS", "ABS_MT_TRACKING_ID", "00000007");
            yield return Ev(down, "EV_ABS", "ABS_MT_POSITION_X", points[0].ToString("x8"));
            yield return Ev(down, "EV_ABS", "ABS_MT_POSITION_Y", points[1].ToString("x8"));
            yield return Ev(down, "EV_KEY", "BTN_TOUCH", "DOWN");
            yield return Ev(down, "EV_SYN", "SYN_REPORT", "00000000");
            for (int i = 2; i < points.Length; i += 2)
            {
                // For points 1,2,3,4,5,6 between 1.0 and 1.6, pair 3,4 lands at 1.2 and pair 5,6
                // at 1.4.
                yield return Ev(down + (up - down) * i / points.Length, "EV_ABS", "ABS_MT_POSITION_X", points[i].ToString("x8"));
                yield return Ev(down + (up - down) * i / points.Length, "EV_ABS", "ABS_MT_POSITION_Y", points[i + 1].ToString("x8"));
                yield return Ev(down + (up - down) * i / points.Length, "EV_SYN", "SYN_REPORT", "00000000");
            }
            yield return Ev(up, "EV_ABS", "ABS_MT_TRACKING_ID", "ffffffff");
            yield return Ev(up, "EV_KEY", "BTN_TOUCH", "UP");
            yield return Ev(up, "EV_SYN", "SYN_REPORT", "00000000");
        }

        /// <summary>
        /// Press and release of one key, each followed by a sync.
        /// </summary>
        private static IEnumerable<string> Key(double down, double up, string key)
        {
            yield return Ev(down, "EV_KEY", key, "DOWN");
            yield return Ev(down, "EV_SYN", "SYN_REPORT", "00000000");
            yield return Ev(up, "EV_KEY", key, "UP");
            yield return Ev(up, "EV_SYN", "SYN_REPORT", "00000000");
        }

        [Fact]
        public void PausedEventsAreDroppedAndUnusableOnesReported()
        {
            var di = new DeviceInfo();
            var recorder = new ScriptRecorder(di);
            using (MainWindow main = UseMainWindow())
            {
                // Eight lines for a tap at (300,400): the first five are the press and the last
                // three the lift.
                List<string> tap = Touch(10.0, 10.1, 300, 400).ToList();
                tap.Take(5).ToList().ForEach(recorder.ReadEvent);  // finger down, then the save dialog pauses
                di.IsPause = true;
                // While paused, the lift and a whole touch at (1,2) are fed, and they must leave
                // no step.
                tap.Skip(5).Concat(Touch(11.0, 11.1, 1, 2)).ToList().ForEach(recorder.ReadEvent);
                di.IsPause = false;
                tap.Skip(5).ToList().ForEach(recorder.ReadEvent);  // a lift whose touch began while paused
                // Neither the paused events nor the replayed lift made a step; a full touch after
                // resuming yields exactly one, at x 5.
                Assert.Empty(recorder.RecordCmd.Steps);
                Touch(12.0, 12.1, 5, 6).ToList().ForEach(recorder.ReadEvent);
                Assert.Equal(5, recorder.RecordCmd.Steps.Single().X);

                // A key the recorder cannot use posts ERROR_COMMON and adds no step.
                Key(13.0, 13.1, "KEY_PROG1").ToList().ForEach(recorder.ReadEvent);
                Assert.True(TestEnv.WaitFor(() => main.Has(Const.MSG_RECORD_ERROR, (int)RecordError.ERROR_TYPE.ERROR_COMMON)));
                Assert.Single(recorder.RecordCmd.Steps);
            }
        }

        [Fact]
        public void SaveRefusesEmptyScriptAndEmptyName()
        {
            // First with no recorded touch: one message box is shown, and the dialog still ends
            // with DialogResult.OK.
            DeviceInfo di = NewPhone();
            using (var w = TestEnv.AnswerMessageBoxes())
            using (var save = new frmRecordSave(di, new ValnotixRotation()))
            {
                save.Show();
                TestEnv.Field<TextBox>(save, "tbTestName").Text = "empty";
                TestEnv.Click(save, "btnOk_Click");
                Assert.True(TestEnv.WaitFor(() => w.Texts.Count == 1));
                Assert.Contains("脚本中触控数防止为0", w.Texts[0]);
                Assert.Equal(DialogResult.OK, save.DialogResult);
            }
            // One touch is recorded so the touch-count check passes; a blank name then gets its
            // own message, and DialogResult stays None.
            Touch(1.0, 1.1, 5, 6).ToList().ForEach(di.ScriptRecorder.ReadEvent);
            using (var w = TestEnv.AnswerMessageBoxes())
            using (var save = new frmRecordSave(di, new ValnotixRotation()))
            {
                save.Show();
                TestEnv.Field<TextBox>(save, "tbTestName").Text = "  ";
                TestEnv.Click(save, "btnOk_Click");
                Assert.True(TestEnv.WaitFor(() => w.Texts.Count == 1));
                Assert.Equal("请先输入当前脚本名。", w.Texts[0]);
                Assert.Equal(DialogResult.None, save.DialogResult);
            }
            // Neither refusal wrote a script file.
            Assert.False(Directory.Exists(Common.GetLocalScriptsDirPath()) && Directory.GetFiles(Common.GetLocalScriptsDirPath()).Length > 0);
        }

        [Fact]
        public void AppIsInstalledAndStartedOrReported()
        {
            DeviceInfo di = NewPhone();
            // A package with a resource label, version 1.2.3, minimum SDK 15 and a launcher
            // activity, built by aapt the same way as in the cloud tests.
            string dir = TestEnv.NewTempDir();
            Directory.CreateDirectory(Path.Combine(dir, "res", "values"));
            File.WriteAllText(Path.Combine(dir, "res", "values", "strings.xml"), "<resources><string name=\"app_name\">Demo App</string></resources>");
            File.WriteAllText(Path.Combine(dir, "AndroidManifest.xml"),
                "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\"com.example.demo\" android:versionName=\"1.2.3\">" +
                "<uses-sdk android:minSdkVersion=\"15\"/><application android:label=\"@string/app_name\"><activity android:name=\".MainActivity\">" +
                "<intent-filter><action android:name=\"android.intent.action.MAIN\"/><category android:name=\"android.intent.category.LAUNCHER\"/>" +
                "</intent-filter></activity></application></manifest>");
            string apk = Path.Combine(dir, "demo.apk");
            var psi = new System.Diagnostics.ProcessStartInfo("aapt", "package -M AndroidManifest.xml -S res -I /usr/share/android-framework-res/framework-res.apk -F demo.apk")
            { WorkingDirectory = dir, UseShellExecute = false };
            System.Diagnostics.Process.Start(psi).WaitForExit();

            // Confirming the set dialog with the package path reads its details into
            // SummaryApplication, and the package is then listed on VX0001. The checked per-step
            // shot box sets RecordShotType to 1.
            using (var set = new frmRecordSet(di))
            {
                set.Show();
                TestEnv.Field<TextBox>(set, "tbAppPath").Text = apk;
                TestEnv.Field<CheckBox>(set, "cbShotStep").Checked = true;
                TestEnv.Click(set, "btnOk_Click");
                Assert.Equal(DialogResult.OK, set.DialogResult);
            }
            SummaryApplication app = di.SummaryApplication;
            // StartPath is the activity name expanded with the package, InstallAlways is 0, and
            // the size equals the file's length.
            Assert.Equal(new object[] { "Demo App", "com.example.demo", "com.example.demo.MainActivity", "1.2.3", 15, 0, new FileInfo(apk).Length },
                new object[] { app.AppName, app.PackageName, app.StartPath, app.AppVersion, app.AppMinSdkVer, app.InstallAlways, app.AppFileSize });
            Assert.Equal(1, di.RecordShotType);
            Assert.Contains("package:com.example.demo", TestEnv.Adb("-s VX0001 shell pm list packages"));

            using (MainWindow main = UseMainWindow())
            {
                // Starting with the installed app posts MSG_RECORD_SHOT_ENABLE with 1; after
                // stopping, MSG_RECORD_END arrives with no error.
                di.StartRecord();
                Assert.True(TestEnv.WaitFor(() => main.Has(Const.MSG_RECORD_SHOT_ENABLE, 1)));
                di.StopRecord();
                Assert.True(TestEnv.WaitFor(() => main.Has(Const.MSG_RECORD_END)));
                Assert.False(main.Has(Const.MSG_RECORD_ERROR));

                // Clear the kept messages, then point at a package that is not installed: start
                // posts ERROR_SCRIPT, and stop still ends the recording.
                main.Got.Clear();
                app.PackageName = "com.example.missing";
                di.StartRecord();
                Assert.True(TestEnv.WaitFor(() => main.Has(Const.MSG_RECORD_ERROR, (int)RecordError.ERROR_TYPE.ERROR_SCRIPT)));
                di.StopRecord();
                Assert.True(TestEnv.WaitFor(() => main.Has(Const.MSG_RECORD_END)));
            }
        }
    }
}
