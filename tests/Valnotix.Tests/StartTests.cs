/*
 * Checks the settings dialog, the file viewer and the main window against a fresh data root from
 * TestEnv.UseTempDataRoot. The settings test saves through frmSysSet, reads the file back into a
 * new SysConfig as a restart would, and opens the dialog again to see the values reloaded. Other
 * tests check that a proxy with no address is refused, that a file argument opens the viewer on
 * that file, and that the main window follows the phone the adb script from TestEnv.UseAdbStub
 * reports.
 */
using System;
using System.IO;
using System.Windows.Forms;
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
        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            // UseTempDataRoot replaces GlobalVars.m_sys_config, so the previous object is kept
            // here and put back in the finally block for later tests.
            SysConfig before = GlobalVars.m_sys_config;
            try
            {
                string root = TestEnv.UseTempDataRoot();
                // Any message box raised while saving is closed automatically, so OK cannot block
                // the test.
                using (TestEnv.AnswerMessageBoxes())
                using (var form = new frmSysSet(true))
                {
                    form.Show();
                    TestEnv.Field<RadioButton>(form, "rbCommonHide").Checked = true;
                    TestEnv.Field<CheckBox>(form, "cbCommonNotify").Checked = true;
                    TestEnv.Field<ComboBox>(form, "cbNetProxy").SelectedIndex = 1;
                    TestEnv.Field<TextBox>(form, "tbNetAddr").Text = "127.0.0.1";
                    TestEnv.Field<TextBox>(form, "tbNetPort").Text = "3128";
                    TestEnv.Field<TextBox>(form, "tbNetUName").Text = "proxyuser";
                    TestEnv.Field<TextBox>(form, "tbNetPwd").Text = "proxypass";
                    Assert.False(TestEnv.Field<TextBox>(form, "tbNetPwd").Multiline); // a multi-line box shows the password unmasked
                    // The private handler is invoked by reflection with a null sender and empty
                    // event arguments.
                    TestEnv.Click(form, "btnOk_Click");
                }
                string file = Path.Combine(root, "Config", "data.config");
                // The password must appear neither in plain text nor enciphered with the program
                // key alone (DES with LOGIN_KEY as both key and IV).
                Assert.DoesNotContain("proxypass", File.ReadAllText(file));
                Assert.DoesNotContain(TestEnv.UnderProgramKey("proxypass"), File.ReadAllText(file));
                // Saving also updates the configuration object in memory, not only the file.
                Assert.Equal(3128, GlobalVars.m_sys_config.NetPort);

                // restart: a fresh configuration read from the data root
                var config = new SysConfig { FileAppPath = root };
                // The global is replaced before the read because the dialog opened below takes its
                // values from GlobalVars.m_sys_config.
                GlobalVars.m_sys_config = config;
                config.ReadConfig();
                Assert.Equal(1, config.CommonHide);
                Assert.Equal(1, config.CommonExitNotify);
                Assert.Equal(1, config.NetUseProxy);
                Assert.Equal("127.0.0.1", config.NetAddress);
                Assert.Equal(3128, config.NetPort);
                // Reading turns the stored password back into plain text.
                Assert.Equal("proxypass", config.NetPassword);
                // The script folder is derived from the data root as UnitData/UnitScripts.
                Assert.Equal(Path.Combine(root, "UnitData", "UnitScripts"), config.FileScriptPath);

                using (var form = new frmSysSet(true))
                {
                    form.Show();
                    Assert.Equal(1, TestEnv.Field<ComboBox>(form, "cbNetProxy").SelectedIndex);
                    Assert.Equal("proxyuser", TestEnv.Field<TextBox>(form, "tbNetUName").Text);
                    // The dialog shows the data root with any trailing separator removed.
                    Assert.Equal(root.TrimEnd(Path.DirectorySeparatorChar), TestEnv.Field<TextBox>(form, "tbFileAppPath").Text);
                }
            }
            finally
            {
                GlobalVars.m_sys_config = before;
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
                TestEnv.Field<ComboBox>(form, "cbNetProxy").SelectedIndex = 1;
                TestEnv.Field<TextBox>(form, "tbNetAddr").Text = "";
                TestEnv.Click(form, "btnOk_Click");
                // The box text is compared exactly with the message frmSysSet shows for an empty
                // address.
                Assert.Contains("地址不能为空", boxes.Texts);
            }
            // A refused save writes no configuration file.
            Assert.False(File.Exists(Path.Combine(root, "Config", "data.config")));
        }

        [Fact]
        public void FileArgumentOpensTheViewerOnThatFile()
        {
            TestEnv.UseTempDataRoot();
            string file = Path.Combine(TestEnv.NewTempDir(), "demo.tri");
            var bf = new BinaryFile();
            // A file that holds only a summary entry is enough for the viewer to list it.
            bf.Summary2Bytes("<Info/>");
            bf.MergeAllBytes(file);
            using (var viewer = new frmBinaryFileView("", file, true))
            {
                viewer.Show();
                var tree = TestEnv.Field<TreeView>(viewer, "tvFiles");
                // The viewer names the first tree node after the full path it was given.
                Assert.Equal(file, tree.Nodes[0].Name);
            }
        }

        [Fact]
        public void MainWindowTakesTheConnectedPhoneAndWaitsWhenItIsGone()
        {
            TestEnv.UseTempDataRoot();
            TestEnv.UseAdbStub();
            using (frmMain main = TestEnv.ShowMain())
            {
                var loading = TestEnv.Field<ValnotixLoading>(main, "valnotixLoading");
                // Showing the main window records its handle in GlobalVars.m_main_hwd.
                Assert.Equal(main.Handle, GlobalVars.m_main_hwd);
                Assert.True(TestEnv.Field<ValnotixRecord>(main, "valnotixRecord").Visible);
                // The label shows the model from the copied phone.json.
                Assert.Equal("Xiaomi MI 3W", TestEnv.Field<Label>(main, "lblDevice").Text);

                // The adb script drops the phone VX0001, and the window must then show its waiting
                // overlay with the connect text and clear the device label.
                TestEnv.Adb("unplug VX0001");
                Assert.True(TestEnv.WaitFor(() => loading.Visible && loading.GetlblDeviceWaitText().Contains("连接手机")));
                Assert.Equal("", TestEnv.Field<Label>(main, "lblDevice").Text);
            }
        }
    }
}
