/*
 * Replays recorded scripts on a phone that appears under the directory returned by
 * TestEnv.UseAdbStub, and checks every trace the replay leaves. Each test writes .tri script files
 * with BinaryFile: a JSON step list in a data1 entry plus an XML summary. It then starts a run,
 * either through the main form's run page or directly through the device's ScriptRuner. Afterwards
 * it compares the commands logged in the phone's input.log, the messages posted to the main window
 * handle, and the .trr result files. UseRunner must come before Run, because Run uses the window
 * and device it sets.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Valnotix.Business.DeviceController;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.Business.ScriptHelper;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Valnotix.NewClient.View;
using Xunit;

namespace Valnotix.Tests
{
    public class RunTests
    {
        /// <summary>Stands in for the main window: keeps the messages the runner sends.</summary>
        private class MainWindow : Form
        {
            /// <summary>
            /// Pairs of message id and the first string unpacked from WParam, in arrival order; At
            /// holds the elapsed milliseconds at the same index, so Got[i] and At[i] describe one
            /// message.
            /// </summary>
            public readonly List<KeyValuePair<int, string>> Got = new List<KeyValuePair<int, string>>();
            public readonly List<long> At = new List<long>();
            /// <summary>
            /// Started when the window is built, so every time in At is measured from creating the
            /// window, not from starting the run.
            /// </summary>
            private readonly Stopwatch watch = Stopwatch.StartNew();
            protected override void WndProc(ref Message m)
            {
                // Only ids from MSG_RUN_SCRIPT_NAME through MSG_RUN_END are kept, and only those
                // are unpacked as run message parameters; all other messages pass straight on.
                if (m.Msg >= Const.MSG_RUN_SCRIPT_NAME && m.Msg <= Const.MSG_RUN_END)
                {
                    Got.Add(new KeyValuePair<int, string>(m.Msg, Messages.GetStruct4MsgParam(m.WParam).StrParam1));
                    At.Add(watch.ElapsedMilliseconds);
                }
                // The base call still runs for kept messages, so the form keeps handling its own
                // window messages normally.
                base.WndProc(ref m);
            }
            /// <summary>
            /// Strings of one message id, in the order they arrived; empty when none came.
            /// </summary>
            public List<string> Texts(int msg) { return Got.Where(g => g.Key == msg).Select(g => g.Value).ToList(); }
        }

        /// <summary>
        /// Root of the phone directories; Inputs reads the input.log of phone VX0001 under it.
        /// </summary>
        private readonly string phones;
        private MainWindow main;
        private DeviceInfo device;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh data root and phone
        /// directory.
        /// </summary>
        public RunTests()
        {
            TestEnv.UseTempDataRoot();
            phones = TestEnv.UseAdbStub();
        }

        /// <summary>The runner of the phone the program lists, its messages kept by a stand-in main window.</summary>
        private void UseRunner()
        {
            // Reading Handle creates the window before its handle is stored in m_main_hwd, which
            // is where run messages are sent.
            main = new MainWindow();
            GlobalVars.m_main_hwd = main.Handle;
            DevicesManager.Instance.RefreshDevices();
            // Single fails the test unless exactly one device is listed after the refresh.
            device = GlobalVars.m_device_list.Single();
            device.ScriptRuner = new ScriptRuner(device);
        }

        /// <summary>A script as the recorder saves it: devstate summary and data1 steps.</summary>
        private static string Script(string name, string steps, string app = "")
        {
            // steps is a comma-separated list of JSON step objects placed inside the steps array,
            // and app is extra XML appended inside Info; the returned path is what StartRun takes.
            string path = Path.Combine(Common.GetLocalScriptsDirPath(), name + ".tri");
            BinaryFile bf = new BinaryFile();
            bf.Text2Bytes("{\"dpiWidth\":1080,\"dpiHeight\":1920,\"steps\":[" + steps + "]}", "data1", 2);
            // The summary names a recording phone REC1, so a result summary showing VX0001 proves
            // it was rewritten with the replaying phone's serial.
            bf.Summary2Bytes("<Info><Device><serialNumber>REC1</serialNumber></Device><Test><testName>" + name + "</testName></Test>" + app + "</Info>");
            bf.MergeAllBytes(path);
            return path;
        }

        /// <summary>
        /// One line per input command the phone received; an empty array when no command has been
        /// logged yet.
        /// </summary>
        private string[] Inputs()
        {
            string log = Path.Combine(phones, "VX0001", "input.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        private void Run(string[] files, int times, Func<bool> until = null)
        {
            // Cleared first, so a stop left over from an earlier run in the same test does not end
            // this one at once.
            device.ScriptRuner.IsStopRun = false;
            device.StartRun(files, times, 1);
            // By default waits up to 30 seconds for MSG_RUN_END; until lets a test stop waiting at
            // an earlier point of the run.
            Assert.True(TestEnv.WaitFor(until ?? (() => main.Texts(Const.MSG_RUN_END).Count > 0), 30000));
        }

        private static string[] Results(string name)
        {
            string dir = Path.Combine(Common.GetRunResultDirPath(), name);
            // Results of a script sit in a folder named after it; a missing folder counts as no
            // results.
            return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.trr") : new string[0];
        }

        [Fact]
        public void ScriptChosenOnTheRunPageIsReplayedOnThePhoneAndEachRunLeavesAResult()
        {
            // The apk path goes into the summary's appLocalPath, and the package check further
            // down shows the runner installed it before replaying.
            string apk = Path.Combine(TestEnv.NewTempDir(), "com.example.demo.apk");
            File.WriteAllText(apk, "apk");
            Script("demo",
                "{\"id\":1,\"type\":\"tap\",\"x\":100,\"y\":200,\"time\":0,\"duration\":80,\"shot\":true}," +
                "{\"id\":2,\"type\":\"swipe\",\"x\":100,\"y\":900,\"x2\":100,\"y2\":300,\"time\":100,\"duration\":300,\"shot\":false}," +
                "{\"id\":3,\"type\":\"longpress\",\"x\":500,\"y\":600,\"time\":200,\"duration\":1200,\"shot\":false}," +
                "{\"id\":4,\"type\":\"key\",\"key\":\"KEYCODE_BACK\",\"code\":4,\"time\":300,\"shot\":false}," +
                "{\"id\":5,\"type\":\"shot\",\"time\":400}",
                "<Application><packageName>com.example.demo</packageName><fileStartPath>.MainActivity</fileStartPath><appLocalPath>" + apk + "</appLocalPath></Application>");
            // A second script so the settings dialog lists more than one; it is never checked, and
            // none of its taps may appear in the input log.
            Script("other", "{\"id\":1,\"type\":\"tap\",\"x\":9,\"y\":9,\"time\":0,\"shot\":false}");
            GlobalVars.m_login_ok = true;
            using (frmMain frm = TestEnv.ShowMain())
            {
                var run = TestEnv.Field<ValnotixRun>(frm, "valnotixRun");
                var menuRecord = TestEnv.Field<Button>(frm, "btnMenuRecord");
                TestEnv.Field<Button>(frm, "btnMenuRun").PerformClick();
                Assert.True(run.Visible);
                var times = new List<string>();
                var lblTimes = TestEnv.Field<Label>(run, "lblRunScriptTimes");
                // Every text the run count label takes is kept, so the whole sequence can be
                // compared, including the reset after the last run.
                lblTimes.TextChanged += (s, e) => times.Add(lblTimes.Text);

                // Answers frmRunSet when the Run click opens it: checks demo, sets two runs and
                // presses OK; if OK did not close it, Cancel is set so the modal dialog still
                // closes.
                using (TestEnv.AnswerDialog<frmRunSet>(set =>
                {
                    var clb = TestEnv.Field<CheckedListBox>(set, "clbScripts");
                    if (clb.Items.Contains("demo"))
                        clb.SetItemChecked(clb.Items.IndexOf("demo"), true);
                    TestEnv.Field<NumericUpDown>(set, "nudTimes").Value = 2;
                    TestEnv.Click(set, "btnOk_Click");
                    if (set.DialogResult != DialogResult.OK)
                        set.DialogResult = DialogResult.Cancel;
                }))
                    TestEnv.Click(run, "btnRun_Click");
                // The record menu is disabled during a run, and its being enabled again marks the
                // end of both runs.
                Assert.False(menuRecord.Enabled);
                Assert.True(TestEnv.WaitFor(() => menuRecord.Enabled, 30000));

                // One run of demo: the long press is replayed as a swipe that stays in place for
                // its 1200 ms, the key step sends its code 4, and the shot step sends no input;
                // two runs give this list twice.
                string[] once = { "tap 100 200", "swipe 100 900 100 300 300", "swipe 500 600 500 600 1200", "keyevent 4" };
                Assert.Equal(once.Concat(once), Inputs());
                Assert.Contains("package:com.example.demo", TestEnv.Adb("-s VX0001 shell pm list packages"));
                Assert.Equal("demo", TestEnv.Field<Label>(run, "lblRunScriptName").Text);
                Assert.Equal(new[] { "1/2", "2/2", "0" }, times);
                Assert.Equal(2, TestEnv.Field<ValnotixRotation>(run, "valnotixRotation").GetFlowLayoutPanel().Controls.Count);
                // Each run logs its completion line with a count of 2 shots: step 1 has shot set
                // and step 5 is a shot step.
                Assert.Equal(Enumerable.Repeat("脚本demo执行完成，共截图2张", 2),
                    TestEnv.Field<ListView>(run, "lvRunLogs").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

                // A second Run click must open the settings dialog again; it is cancelled here,
                // and reopened shows it came up once.
                int reopened = 0;
                using (TestEnv.AnswerDialog<frmRunSet>(set => { reopened++; set.DialogResult = DialogResult.Cancel; }))
                    TestEnv.Click(run, "btnRun_Click");
                Assert.Equal(1, reopened);
            }

            // One result per run, each named demo_ followed by 14 digits.
            string[] results = Results("demo");
            Assert.Equal(2, results.Length);
            Assert.All(results, r => Assert.Matches(@"demo_\d{14}\.trr$", r));
            var entries = new BinaryFile().ReadAllFiles(File.ReadAllBytes(results[0]), Constant.SCRIPT_FILE_HEADER);
            // Entries come in order: summary, run log, then one image per shot, numbered in step
            // order.
            Assert.Equal(new[] { "devstate", "runlog", "1.jpg", "2.jpg" }, entries.Select(e => Encoding.UTF8.GetString(e.FileName)));
            Assert.Equal(new[] { 0, 3, 4, 4 }, entries.Select(e => e.FileType));
            XmlDocument summary = new XmlDocument();
            summary.LoadXml(Encoding.UTF8.GetString(entries[0].FileData));
            Assert.Equal("VX0001", XmlHelper.GetNodeValue(summary, "serialNumber"));
            Assert.Equal("MI 3W", XmlHelper.GetNodeValue(summary, "model"));
            Assert.Equal("demo", XmlHelper.GetNodeValue(summary, "testName"));
            Assert.Equal("com.example.demo", XmlHelper.GetNodeValue(summary, "packageName"));
            Assert.Equal(0xD8FF, BitConverter.ToUInt16(entries[2].FileData, 0));
            // The run log holds the adb input commands sent and notes that step 5 produced 2.jpg.
            string runlog = Encoding.UTF8.GetString(entries[1].FileData);
            Assert.Contains("input keyevent 4", runlog);
            Assert.Contains("步骤5截图：2.jpg", runlog);
        }

        [Fact]
        public void StepsWaitForTheirTimeAndEachRunIsRepeated()
        {
            UseRunner();
            // The second step is due 800 ms after the first, so each run waits at least that long
            // between its two taps.
            string script = Script("twice",
                "{\"id\":1,\"type\":\"tap\",\"x\":1,\"y\":2,\"time\":0,\"shot\":false}," +
                "{\"id\":2,\"type\":\"tap\",\"x\":3,\"y\":4,\"time\":800,\"shot\":false}");
            var watch = Stopwatch.StartNew();
            Run(new[] { script }, 2);

            // Each step sends one DEBUG log message; their arrival times give the spacing of the
            // steps in both runs.
            var steps = Enumerable.Range(0, main.Got.Count).Where(i => main.Got[i].Key == Const.MSG_RUN_LOG && main.Got[i].Value.Contains("DEBUG")).Select(i => main.At[i]).ToList();
            Assert.Equal(4, steps.Count);
            // 780 allows 20 ms of timing slack below the 800 ms step time; 2000 bounds how late
            // the step may come.
            Assert.InRange(steps[1] - steps[0], 780, 2000);
            Assert.InRange(steps[3] - steps[2], 780, 2000);
            // Two runs with an 800 ms wait each take at least 1600 ms in all.
            Assert.True(watch.ElapsedMilliseconds >= 1600);
            Assert.Equal(new[] { "tap 1 2", "tap 3 4", "tap 1 2", "tap 3 4" }, Inputs());
        }

        [Fact]
        public void StopEndsALongWaitAtOnce()
        {
            UseRunner();
            string script = Script("long",
                "{\"id\":1,\"type\":\"tap\",\"x\":1,\"y\":2,\"time\":0,\"shot\":false}," +
                "{\"id\":2,\"type\":\"tap\",\"x\":3,\"y\":4,\"time\":60000,\"shot\":false}");
            // The second step waits 60 seconds; Run returns as soon as the first tap is logged,
            // while that wait is under way.
            Run(new[] { script }, 3, () => Inputs().Length == 1);
            var watch = Stopwatch.StartNew();
            // StopRun must cut the wait short: the run ends within 2 seconds, with one tap sent,
            // one run count message and a WARN log line.
            device.StopRun();
            Assert.True(TestEnv.WaitFor(() => main.Texts(Const.MSG_RUN_END).Count > 0, 5000));

            Assert.InRange(watch.ElapsedMilliseconds, 0, 2000);
            Assert.Equal(new[] { "tap 1 2" }, Inputs());
            Assert.Single(main.Texts(Const.MSG_RUN_TIMES));
            Assert.Contains(main.Texts(Const.MSG_RUN_LOG), l => l.Contains("WARN"));
        }

        [Fact]
        public void DamagedScriptOrLostPhoneEndTheRunWithAnError()
        {
            UseRunner();
            string good = Script("good", "{\"id\":1,\"type\":\"tap\",\"x\":1,\"y\":2,\"time\":0,\"shot\":false}");
            string damaged = Path.Combine(Common.GetLocalScriptsDirPath(), "damaged.tri");
            // The damaged file is the first 30 bytes of a valid script.
            File.WriteAllBytes(damaged, File.ReadAllBytes(good).Take(30).ToArray());

            // The damaged script comes first, so the run ends on its error: no input is sent from
            // either script, and no result is written for the damaged one.
            Run(new[] { damaged, good }, 2);

            Assert.Empty(Inputs());
            Assert.Empty(Results("damaged"));
            // The list gets five columns because AddItem fills subitems up to index 4; out of all
            // run log messages, only the damaged-file error becomes a row, with its text in column
            // 2 and a timestamp in column 4.
            var list = new ValnotixListView();
            for (int i = 0; i < 5; i++)
                list.Columns.Add("");
            foreach (string line in main.Texts(Const.MSG_RUN_LOG))
                list.AddItem(line, 4);
            ListViewItem error = Assert.Single(list.Items.Cast<ListViewItem>());
            Assert.StartsWith("脚本文件已损坏", error.SubItems[2].Text);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", error.SubItems[4].Text);
            // Once the control has a handle, the row added next is the one selected, so the second
            // error row is selected alone.
            list.CreateControl();
            foreach (string line in main.Texts(Const.MSG_RUN_LOG))
                list.AddItem(line, 4);
            Assert.Same(list.Items[1], Assert.Single(list.SelectedItems.Cast<ListViewItem>()));

            main.Got.Clear();
            // Unplugging the phone makes the tap fail; the run logs an ERROR naming the command
            // and writes no result.
            TestEnv.Adb("unplug VX0001");
            Run(new[] { good }, 1);
            Assert.Contains(main.Texts(Const.MSG_RUN_LOG), l => l.Contains("ERROR") && l.Contains("input tap 1 2"));
            Assert.Empty(Results("good"));
        }

        [Fact]
        public void RunSetChecksTheGivenScriptAndNeedsOne()
        {
            // Empty step lists are enough here, since the dialog only lists script names.
            Script("a", "");
            string second = Script("b", "");
            // Passing the path of b makes the dialog open with b already checked; OK is enabled
            // only while at least one script is checked.
            using (var frm = new frmRunSet(null, second))
            {
                var clb = (CheckedListBox)frm.Controls["clbScripts"];
                var ok = (Button)frm.Controls["btnOk"];
                Assert.Equal(new object[] { "a", "b" }, clb.Items.Cast<object>());
                Assert.Equal(new object[] { "b" }, clb.CheckedItems.Cast<object>());
                Assert.True(ok.Enabled);
                clb.SetItemChecked(clb.Items.IndexOf("b"), false);
                Assert.False(ok.Enabled);
            }
        }
    }
}
