/*
 * Drives the frmBinaryFileView viewer end to end against script (.tri) and result (.trr) files
 * that the tests build themselves with BinaryFile. WriteFile packs a fixed device summary, a
 * record XML with one note per screenshot, scripts, a log and generated JPEGs into one file. The
 * tests reach the form's non-public fields and handlers through Get and Call. Click and ModalLines
 * simulate user actions and collect what the form shows, treating the cursor's return to
 * Cursors.Default as the sign that a read has finished. Each test calls TestEnv.UseTempDataRoot
 * before using any directory path from Common.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;
using Xunit;

namespace Valnotix.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Shared by every file WriteFile produces. The label assertions are read back from these
        /// element values: for example, brand "Vendor" and model "Phone X" become "Vendor Phone X",
        /// and dpiWidth 1080 with dpiHeight 1920 becomes "1080 x 1920".
        /// </summary>
        const string Summary = "<?xml version=\"1.0\" encoding=\"GBK\"?><Info><Device><serialNumber>VX0001</serialNumber>" +
            "<sysPF>android</sysPF><sdkver>23</sdkver><release>6.0</release><brand>Vendor</brand><model>Phone X</model>" +
            "<dpiWidth>1080</dpiWidth><dpiHeight>1920</dpiHeight><freeMem>1024000</freeMem><totalMem>2048000</totalMem>" +
            "<networkType>wifi</networkType></Device><Test><testID>t1</testID><testName>demo</testName><testType>2</testType>" +
            "<recordTimeLen>5000</recordTimeLen></Test><Application><installalways>1</installalways><packageName>com.example.demo</packageName>" +
            "<fileStartPath>com.example.demo/.Main</fileStartPath><appName>Demo</appName><appVer>1.2</appVer><appSize>4096</appSize>" +
            "<minSdkVer>19</minSdkVer></Application></Info>";

        /// <summary>Writes a file the way frmRecordSave.SaveData (and the runner) write them: summary, record XML with notes, scripts, log, images.</summary>
        static void WriteFile(string path, string[] notes, string log)
        {
            // Note i becomes a horpair with Id i+1 and Name "{i+1}.jpg", matching the image
            // entries written below. For notes {"a","b"}, that gives ids 1 and 2 and images 1.jpg
            // and 2.jpg.
            var record = new StringBuilder("<?xml version=\"1.0\" encoding=\"GBK\"?><RecordInfo><Id>t1</Id><SnapShots>");
            for (int i = 0; i < notes.Length; i++)
                record.AppendFormat("<horpair><Id>{0}</Id><ElapsedTime>0</ElapsedTime><Name>{0}.jpg</Name><note>{1}</note></horpair>", i + 1, notes[i]);
            record.Append("</SnapShots></RecordInfo>");
            var bin = new BinaryFile();
            bin.Summary2Bytes(Summary);
            bin.Text2Bytes(record.ToString(), "RecordText.txt", 1);
            bin.Text2Bytes("{\"dpiWidth\":1080,\"dpiHeight\":1920,\"steps\":[]}", "data1", 2);
            bin.Text2Bytes("type= raw events\ncount= 0\nspeed= 1.0\nstart data >>\n", "monkey.js", 9);
            bin.Text2Bytes(new StringBuilder(log), "runlog", 3);
            // Writes one image per note, 36+i pixels wide, so the screenshot count a test expects
            // equals notes.Length.
            for (int i = 0; i < notes.Length; i++)
                using (var bmp = new Bitmap(36 + i, 64))
                    bin.Image2Bytes(Common.ImageToBytes(bmp, ImageFormat.Jpeg), (i + 1) + ".jpg", 4);
            bin.MergeAllBytes(path);
        }

        static object Get(object o, string name)
        {
            // Searches public and non-public instance fields. GetField returns null for an unknown
            // name, so a misspelled control name fails with a NullReferenceException rather than
            // an assertion message.
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            // Searches only non-public instance methods, which is where handlers such as
            // tvFiles_MouseDown live. Exceptions thrown by the handler come back wrapped in a
            // TargetInvocationException.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        static string Text(object o, string label) { return ((Control)Get(o, label)).Text; }

        /// <summary>Lets the viewer's file reading (which ends by resetting the cursor) finish before closing it.</summary>
        static void CloseWhenIdle(Form frm)
        {
            TestEnv.WaitFor(() => frm.Cursor == Cursors.Default);
            frm.Close();
        }

        /// <summary>Runs open (which shows a modal T), reads the texts of its lists and labels, closes it.</summary>
        static List<string> ModalLines<T>(Action open) where T : Form
        {
            var lines = new List<string>();
            // Declared null first so the lambda can call itself on each child control.
            Action<Control> read = null;
            read = c =>
            {
                // A ListView row contributes its text plus its second column, such as "分辨率 1080 x
                // 1920". Only visible labels are collected.
                if (c is ListBox) lines.AddRange(((ListBox)c).Items.Cast<object>().Select(i => i.ToString()));
                else if (c is ListView) lines.AddRange(((ListView)c).Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
                else if (c is Label && c.Visible) lines.Add(c.Text);
                foreach (Control child in c.Controls) read(child);
            };
            // The timer starts before open because open shows a modal form and does not return
            // until that form closes. The ticks run on the modal's message loop: every 100 ms they
            // look for a visible T, read it and close it, which lets open return.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f is T && f.Visible)
                        {
                            read(f);
                            f.Close();
                            // Stops after the first match, so one T is read and closed per tick.
                            return;
                        }
                };
                timer.Start();
                open();
            }
            return lines;
        }

        /// <summary>Clicks a node through the tree's own mouse handler and waits for its screenshots and log button.</summary>
        static void Click(Form frm, TreeNode node, string strip, int shots, string logButton)
        {
            var tree = (TreeView)Get(frm, "tvFiles");
            // The point is 5 pixels into the node and halfway down its height, so the handler's
            // hit test lands on that node.
            Call(frm, "tvFiles_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2, 0));
            var panel = ((ValnotixRotation)Get(frm, strip)).GetFlowLayoutPanel().Controls;
            // Succeeds only when the strip holds exactly shots controls, the log button is enabled
            // and the cursor is back to default. The node text is the failure message, so a
            // timeout names the node that stalled.
            Assert.True(TestEnv.WaitFor(() => panel.Count == shots && ((Control)Get(frm, logButton)).Enabled && frm.Cursor == Cursors.Default), node.Text);
        }

        [Fact]
        public void SavedScriptsAndTheirResultsShowInTheViewer()
        {
            TestEnv.UseTempDataRoot();
            // Two scripts, each with one result in a subfolder named after the script. The empty
            // middle note checks that an empty note shows as an empty ImageNode.
            WriteFile(Path.Combine(Common.GetLocalScriptsDirPath(), "demo.tri"), new[] { "登录页", "", "结果页" }, "step 1 tap\nstep 2 swipe\n");
            WriteFile(Path.Combine(Common.GetLocalScriptsDirPath(), "more.tri"), new[] { "a", "b" }, "step 1 tap\n");
            WriteFile(Path.Combine(Common.GetRunResultDirPath(), "demo", "demo_20240101120000.trr"), new[] { "" }, "run ok\n");
            WriteFile(Path.Combine(Common.GetRunResultDirPath(), "more", "more_20240101120000.trr"), new[] { "", "" }, "run ok\n");

            var frm = new frmBinaryFileView(Common.GetLocalScriptsDirPath());
            frm.Show();
            try
            {
                var tree = (TreeView)Get(frm, "tvFiles");
                // Scripts appear as nodes named by file name without extension, and their results
                // appear as child nodes.
                Assert.Equal("demo", tree.Nodes[0].Text);
                Assert.Equal("demo_20240101120000", tree.Nodes[0].Nodes[0].Text);

                Click(frm, tree.Nodes[0], "irRecord", 3, "btnRecordLogsView");
                var shots = ((ValnotixRotation)Get(frm, "irRecord")).GetFlowLayoutPanel().Controls;
                Assert.Equal(new[] { "登录页", "", "结果页" }, shots.Cast<ValnotixScreenshot>().Select(s => s.ImageNode));
                Assert.Equal("Vendor Phone X", Text(frm, "lblBrandName1"));
                Assert.Equal("1080 x 1920", Text(frm, "lblScreenDpi1"));
                Assert.Equal("6.0", Text(frm, "lblSdkVer1"));
                Assert.Equal("Demo", Text(frm, "lblAppName"));
                Assert.Equal("com.example.demo", Text(frm, "lblPackageName"));
                // Derived from minSdkVer 19 in Summary.
                Assert.Equal("V Android 4.4 以上", Text(frm, "lblMinVer"));
                Assert.Contains("step 2 swipe", ModalLines<frmShowLogs>(() => Call(frm, "btnRecordLogsView_Click", null, EventArgs.Empty)));
                Assert.Contains("分辨率 1080 x 1920", ModalLines<frmDetailDevice>(() => Call(frm, "btnDetailDevice1_Click", null, EventArgs.Empty)));
                var app = ModalLines<frmDetailApp>(() => Call(frm, "lblDetailApp_Click", null, EventArgs.Empty));
                Assert.Contains("com.example.demo", app);
                Assert.Contains("最低支持的系统版本：19", app);

                // The result was written with one note, so irRun shows one screenshot, and its
                // device labels use the "2" suffix.
                Click(frm, tree.Nodes[0].Nodes[0], "irRun", 1, "btnRunLogsView");
                Assert.Equal("Vendor Phone X", Text(frm, "lblBrandName2"));
                // Alternating between nodes gives expected counts of 2, 2, 3 and 1, which shows
                // that each click replaces the strip's contents rather than adding to them.
                Click(frm, tree.Nodes[1], "irRecord", 2, "btnRecordLogsView");
                Click(frm, tree.Nodes[1].Nodes[0], "irRun", 2, "btnRunLogsView");
                Click(frm, tree.Nodes[0], "irRecord", 3, "btnRecordLogsView");
                Click(frm, tree.Nodes[0].Nodes[0], "irRun", 1, "btnRunLogsView");

                // another script chosen while the first is still being read: only its own screenshots show
                Call(frm, "tvFiles_MouseDown", tree, new MouseEventArgs(MouseButtons.Left, 1, tree.Nodes[1].Bounds.X + 5, tree.Nodes[1].Bounds.Y + 2, 0));
                // demo is clicked right after the read of more starts, without waiting for it.
                Click(frm, tree.Nodes[0], "irRecord", 3, "btnRecordLogsView");
                // The predicate never holds, so this waits out the full 1500 ms, giving any late
                // screenshots from the abandoned read of more time to appear before the notes are
                // compared.
                TestEnv.WaitFor(() => false, 1500);
                Assert.Equal(new[] { "登录页", "", "结果页" }, shots.Cast<ValnotixScreenshot>().Select(s => s.ImageNode));
            }
            finally { CloseWhenIdle(frm); }
        }

        [Fact]
        public void ViewerShowsNothingForATruncatedFileAndMatchesNotesById()
        {
            TestEnv.UseTempDataRoot();
            string path = Path.Combine(Common.GetLocalScriptsDirPath(), "cut.tri");
            WriteFile(path, new[] { "n1" }, "log\n");
            byte[] data = File.ReadAllBytes(path);
            // Keeps only the first half of the bytes (1000 becomes 500), so the file ends partway
            // through its contents.
            File.WriteAllBytes(path, data.Take(data.Length / 2).ToArray());
            var frm = new frmBinaryFileView(Common.GetLocalScriptsDirPath());
            var boxes = TestEnv.AnswerMessageBoxes();
            frm.Show();
            try
            {
                // read as the viewer reads a chosen script: on a worker thread
                frm.runNodeOption.recordString = path;
                // Only the thread's end is awaited; the assertions below check that the failed
                // read left nothing shown.
                var parse = new System.Threading.Thread(() => Call(frm, "ParseDataFile", 1, path));
                parse.Start();
                Assert.True(TestEnv.WaitFor(() => !parse.IsAlive));
                // After the truncated read, the strip is empty, the brand label is blank and the
                // log button stays disabled.
                Assert.Empty(((ValnotixRotation)Get(frm, "irRecord")).GetFlowLayoutPanel().Controls);
                Assert.Equal("", Text(frm, "lblBrandName1"));
                Assert.False(((Control)Get(frm, "btnRecordLogsView")).Enabled);

                // An in-memory entry whose horpairs are listed with Id 2 before Id 1.
                var header = new MemFileInfo { FileName = Encoding.UTF8.GetBytes(Constant.SCRIPT_FILE_HEADER_OLD), FileType = 1,
                    FileData = Encoding.UTF8.GetBytes("<RecordInfo><SnapShots><horpair><Id>2</Id><note>二</note></horpair><horpair><Id>1</Id><note>一</note></horpair></SnapShots></RecordInfo>") };
                var files = new List<MemFileInfo> { header };
                // Select is lazy, so GetImageNote runs while Assert.Equal enumerates the results.
                // It pairs "1.jpg" with Id 1 regardless of listing order and yields "" for
                // "3.jpg", which has no matching Id.
                var notes = new[] { "1.jpg", "2.jpg", "3.jpg" }.Select(n => frm.GetType().GetMethod("GetImageNote", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { files, n }));
                Assert.Equal(new object[] { "一", "二", "" }, notes);
            }
            finally { CloseWhenIdle(frm); boxes.Dispose(); }
        }

        [Fact]
        public void DeletingAResultThenItsScriptRemovesFilesAndNodes()
        {
            TestEnv.UseTempDataRoot();
            string script = Path.Combine(Common.GetLocalScriptsDirPath(), "demo.tri");
            string resultDir = Path.Combine(Common.GetRunResultDirPath(), "demo");
            WriteFile(script, new string[0], "");
            WriteFile(Path.Combine(resultDir, "demo_1.trr"), new string[0], "");
            WriteFile(Path.Combine(resultDir, "demo_2.trr"), new string[0], "");
            // Opened on a specific script, so its two results appear under the first node.
            var frm = new frmBinaryFileView("", script, true);
            frm.Show();
            try
            {
                var tree = (TreeView)Get(frm, "tvFiles");
                Assert.Equal(2, tree.Nodes[0].Nodes.Count);
                // Waits for the script's details to load before anything is deleted.
                Assert.True(TestEnv.WaitFor(() => Text(frm, "lblBrandName1") != "" && frm.Cursor == Cursors.Default));
                // Every message box is answered OK, which confirms each delete below.
                using (TestEnv.AnswerMessageBoxes(DialogResult.OK))
                {
                    TreeNode result = tree.Nodes[0].Nodes[0];
                    tree.SelectedNode = result;
                    Call(frm, "tsmiDel_Click", null, EventArgs.Empty);
                    // The one file left in the folder equals the remaining child node's Name, so a
                    // result node's Name holds its full file path.
                    Assert.Equal(new[] { tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Name }, Directory.GetFiles(resultDir));
                    Assert.NotEqual(result.Name, tree.Nodes[0].Nodes[0].Name);

                    tree.SelectedNode = tree.Nodes[0];
                    // Deleting the script node removes the script file and its remaining result
                    // and empties the tree, as the assertions below check.
                    Call(frm, "tsmiDel_Click", null, EventArgs.Empty);
                }
                Assert.Empty(Directory.GetFiles(resultDir));
                Assert.False(File.Exists(script));
                Assert.Empty(tree.Nodes);
            }
            finally { CloseWhenIdle(frm); }
        }
    }
}
