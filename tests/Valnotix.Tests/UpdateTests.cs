/*
 * Checks AutoUpdater against a local cloud that serves each file under update/ next to a .ver file
 * naming its version. AppDirScope records the program folder and autoup.xml, deletes autoup.xml so
 * that constructing AutoUpdater writes the default, and afterwards removes everything new and
 * restores the old file. SetLocal edits that default to set the list address and local versions,
 * and the tests then see whether the client update is offered, whether the updater is fetched and
 * which version is recorded.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valnotix.Client.CheckUpdate;
using Xunit;

namespace Valnotix.Tests
{
    public class UpdateTests
    {
        private static readonly string AppDir = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string Autoup = Path.Combine(AppDir, "autoup.xml");
        private static readonly string Updater = Path.Combine(AppDir, "Data", "Update", "Updater.exe");

        /// <summary>AutoUpdater works in the program folder (the test bin folder): puts back what a test changed there.</summary>
        private sealed class AppDirScope : IDisposable
        {
            /// <summary>
            /// The snapshot is taken when the scope is built, before the test writes anything.
            /// </summary>
            private readonly HashSet<string> before = new HashSet<string>(Directory.GetFileSystemEntries(AppDir, "*", SearchOption.AllDirectories));
            private readonly string autoup = File.Exists(Autoup) ? File.ReadAllText(Autoup) : null;

            public AppDirScope() { File.Delete(Autoup); }

            public void Dispose()
            {
                // Longer paths go first so children are deleted before their folders, and the
                // existence checks skip entries a recursive folder delete has already removed.
                foreach (string e in Directory.GetFileSystemEntries(AppDir, "*", SearchOption.AllDirectories).Where(e => !before.Contains(e)).OrderByDescending(e => e.Length))
                    if (Directory.Exists(e)) Directory.Delete(e, true); else if (File.Exists(e)) File.Delete(e);
                if (autoup != null) File.WriteAllText(Autoup, autoup);
                else File.Delete(Autoup);
            }
        }

        /// <summary>The default autoup.xml (written by the updater) with the list address and versions set.</summary>
        private static void SetLocal(string listUrl, string clientVer, string updaterVer)
        {
            // Constructing AutoUpdater writes the default autoup.xml when it is missing, which
            // LoadConfig then reads.
            new AutoUpdater();
            Config c = Config.LoadConfig(Autoup);
            c.ServerUrl = listUrl;
            // Find returns null if the default lacks this entry, and the assignment then throws.
            c.UpdateFileList.Find(f => f.Path == "APP/Valnotix.exe").LastVer = clientVer;
            LocalFile up = c.UpdateFileList.Find(f => f.Path == "Data/Update/Updater.exe");
            // A null version removes the updater entry, as if it had never been installed.
            if (updaterVer == null) c.UpdateFileList.Remove(up); else up.LastVer = updaterVer;
            c.SaveConfig(Autoup);
        }

        private static TestEnv.Cloud CloudOffering(string clientVer, string updaterVer)
        {
            TestEnv.UseTempDataRoot();
            var cloud = new TestEnv.Cloud();
            // Each file's content is its label ("client", or "updater" followed by its version),
            // so a test can tell which copy was downloaded.
            foreach (var f in new[] { new[] { "APP/Valnotix.exe", clientVer, "client" }, new[] { "Data/Update/Updater.exe", updaterVer, "updater " + updaterVer } })
            {
                string file = Path.Combine(cloud.DataDir, "update", f[0]);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, f[2]);
                File.WriteAllText(file + ".ver", f[1]);
            }
            return cloud;
        }

        private static string LocalVer(string path)
        {
            LocalFile f = Config.LoadConfig(Autoup).UpdateFileList.Find(l => l.Path == path);
            // Null when the entry is missing from the local list.
            return f == null ? null : f.LastVer;
        }

        [Fact]
        public void NewerClientIsOfferedAtStartAndUpdateStartsTheUpdaterAndEndsTheProgram()
        {
            using (new AppDirScope())
            using (var cloud = CloudOffering("1.2.0.0", "3.0.0.0"))
            {
                TestEnv.UseAdbStub();
                new AutoUpdater();
                Assert.StartsWith("https://", Config.LoadConfig(Autoup).ServerUrl);
                // The default list address is swapped for the cloud's list so the update check
                // started by the main window asks this machine.
                File.WriteAllText(Autoup, File.ReadAllText(Autoup).Replace(Valnotix.Core.Constants.SERVERCONFIG_URL, cloud.Url + "/update/list.xml"));
                string version = null, downloaded = null;
                using (TestEnv.AnswerDialog<frmUpdateConfirm>(frm =>
                {
                    version = TestEnv.Field<Control>(frm, "lblVersion").Text;
                    // The updater is read when the confirmation opens, showing it was already
                    // fetched; it is then replaced with a shell script that writes updater.log
                    // next to itself, which shows later that it was started.
                    downloaded = File.ReadAllText(Updater);
                    File.WriteAllText(Updater, "echo started > \"$(dirname \"$0\")/updater.log\"\n");
                    TestEnv.Click(frm, "btnOk_Click");
                }))
                using (var main = TestEnv.ShowMain(false))
                {
                    // Confirming the update ends the program, which disposes the main window.
                    Assert.True(TestEnv.WaitFor(() => main.IsDisposed, 30000));
                    // the quit that Application.Exit posts ends here, not in a later dialog
                    Application.DoEvents();
                }
                Assert.Equal("最新版本：1.2.0.0", version);
                Assert.Equal("updater 3.0.0.0", downloaded);
                // The fetched updater's version is written into autoup.xml.
                Assert.Equal("3.0.0.0", LocalVer("Data/Update/Updater.exe"));
                Assert.True(TestEnv.WaitFor(() => File.Exists(Path.Combine(Path.GetDirectoryName(Updater), "updater.log"))));
            }
        }

        [Theory]
        [InlineData("1.2.0.0", "0.0.0.4", false)]  // same versions: nothing
        [InlineData("1.2.0.0", "0.0.0.3", false)]  // only the updater is newer: fetched, no question
        [InlineData("1.2.0.0", null, false)]       // the updater is missing from the local list: fetched, no question
        public void VersionsDecide(string clientVer, string updaterVer, bool offered)
        {
            using (new AppDirScope())
            using (var cloud = CloudOffering("1.2.0.0", "0.0.0.4"))
            {
                SetLocal(cloud.Url + "/update/list.xml", clientVer, updaterVer);

                Assert.Equal(offered, new AutoUpdater().Update());

                Assert.Equal(updaterVer != "0.0.0.4", File.Exists(Updater));
                Assert.Equal("0.0.0.4", LocalVer("Data/Update/Updater.exe"));
            }
        }

        [Fact]
        public void NoServerOrFailedDownloadChangesNothing()
        {
            using (new AppDirScope())
            {
                // Port 1 refuses the connection at once, so a missing server must fail within five
                // seconds.
                SetLocal("http://127.0.0.1:1/update/list.xml", "1.2.0.0", "0.0.0.3");
                var sw = Stopwatch.StartNew();
                Assert.False(new AutoUpdater().Update());
                Assert.True(sw.ElapsedMilliseconds < 5000);

                // the list names a newer updater that cannot be fetched: the old one and its version stay
                string list = Path.Combine(TestEnv.NewTempDir(), "list.xml");
                // A local file path serves as the list address, naming a newer updater whose URL
                // cannot be reached.
                File.WriteAllText(list, "<Root><ServerUrl/><RemoteConfigList><RemoteFile Path=\"Data/Update/Updater.exe\" Url=\"http://127.0.0.1:1/Updater.exe\" LastVer=\"0.0.0.9\" Size=\"3\" NeedRestart=\"false\" /></RemoteConfigList></Root>");
                SetLocal(list, "1.2.0.0", "0.0.0.3");
                Directory.CreateDirectory(Path.GetDirectoryName(Updater));
                File.WriteAllText(Updater, "old");

                Assert.False(new AutoUpdater().Update());

                Assert.Equal("old", File.ReadAllText(Updater));
                Assert.Equal("0.0.0.3", LocalVer("Data/Update/Updater.exe"));
            }
        }
    }
}
