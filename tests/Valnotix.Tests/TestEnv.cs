using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Valnotix.Business.Global;
using Valnotix.Client.CheckUpdate;
using Valnotix.NewClient;
using Valnotix.NewClient.Controls;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Valnotix.Tests
{
    /// <summary>
    /// Shared test setup: a temporary data root, the stand-ins on PATH, the cloud stand-in, message pumping.
    /// </summary>
    public static class TestEnv
    {
        /// <summary>
        /// StubsDir below is built from RepoDir; static field initializers run in textual order, so
        /// RepoDir must stay declared above it.
        /// </summary>
        public static readonly string RepoDir = FindRepo();

        static TestEnv()
        {
            // as Program.Main does: no WinForms synchronization context on worker threads that create controls
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
        public static readonly string StubsDir = Path.Combine(RepoDir, "stubs");

        private static string FindRepo()
        {
            // Walks up from the test bin folder to the first folder holding "stubs". TrimEnd is
            // needed because BaseDirectory ends in a separator, and GetDirectoryName would
            // otherwise return the same folder.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        public static string NewTempDir()
        {
            // Keeps only 8 hex digits of the GUID, e.g. "vx-test-3f2a9c1b", so each call gets a
            // new folder.
            string dir = Path.Combine(Path.GetTempPath(), "vx-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Points the client's data root at a fresh folder and returns it.</summary>
        public static string UseTempDataRoot()
        {
            string dir = NewTempDir();
            // A fresh SysConfig means no setting from an earlier test carries over. GlobalVars is
            // shared by every test, which is why test parallelization is disabled.
            GlobalVars.m_sys_config = new SysConfig();
            GlobalVars.m_sys_config.FileAppPath = dir;
            GlobalVars.m_sys_config.FileScriptPath = Path.Combine(dir, "UnitData", "UnitScripts");
            GlobalVars.m_sys_config.FileRunPath = Path.Combine(dir, "RunScript");
            return dir;
        }

        /// <summary>
        /// Puts stubs/adb on PATH with a fresh phones folder holding a copy of the example phone(s), the client's phone list emptied;
        /// returns that folder.
        /// </summary>
        public static string UseAdbStub(params string[] serials)
        {
            string home = NewTempDir();
            // With no serials, one phone "VX0001" is made. Every phone folder gets a copy of
            // VX0001's phone.json, whatever its serial.
            foreach (string serial in serials.Length == 0 ? new[] { "VX0001" } : serials)
            {
                Directory.CreateDirectory(Path.Combine(home, serial));
                File.WriteAllBytes(Path.Combine(home, serial, "phone.json"), File.ReadAllBytes(Path.Combine(StubsDir, "phones", "VX0001", "phone.json")));
            }
            // Environment variables are inherited at process start, so only adb processes started
            // after this see the new phones folder.
            Environment.SetEnvironmentVariable("ADB_STUB_HOME", home);
            string path = Environment.GetEnvironmentVariable("PATH") ?? "";
            if (!path.StartsWith(StubsDir + Path.PathSeparator))
                Environment.SetEnvironmentVariable("PATH", StubsDir + Path.PathSeparator + path);
            // A running adb keeps the environment it started with, so it has to go before the new
            // phones folder takes effect.
            Common.KillMyAdbProcess();
            lock (GlobalVars.m_device_list)
                GlobalVars.m_device_list.Clear();
            return home;
        }

        /// <summary>Runs the adb stand-in (e.g. "feed VX0001 tap 10 20") and returns its output.</summary>
        public static string Adb(string args)
        {
            var psi = new ProcessStartInfo(Path.Combine(StubsDir, "adb"), args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                // Reads all output before WaitForExit: waiting first can block for ever once the
                // child fills the pipe.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>Pumps window messages until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                // The condition is always checked at least once, and a timeout returns false
                // rather than throwing.
                if (sw.ElapsedMilliseconds > timeoutMs)
                    return false;
                // The test thread is the UI thread, so the work the condition waits on (posted
                // calls, timer ticks) only runs while messages are pumped here.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>Pumps window messages until the requests already queued to the cloud have run and their answers reached the open windows.</summary>
        public static bool WaitForCloudRequests()
        {
            bool done = false;
            // Queue is a non-public static method of JsonProxy. The marker action is queued behind
            // the requests already there, so done turns true once those have run.
            typeof(Valnotix.Business.JSONHelper.JsonProxy).GetMethod("Queue", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { (Action)(() => done = true) });
            return WaitFor(() => done);
        }

        /// <summary>The text enciphered with the program's built-in key alone: no password may be stored in this form.</summary>
        public static string UnderProgramKey(string plain)
        {
            using (var des = new System.Security.Cryptography.DESCryptoServiceProvider())
            {
                // The key bytes also serve as the IV. DES takes an 8-byte key.
                byte[] key = System.Text.Encoding.ASCII.GetBytes(Encrypt.LOGIN_KEY);
                byte[] data = System.Text.Encoding.UTF8.GetBytes(plain);
                return Convert.ToBase64String(des.CreateEncryptor(key, key).TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static T Field<T>(object target, string name)
        {
            // Finds only instance fields declared non-public on the runtime type. For any other
            // name GetField returns null and the call throws.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Calls an event handler of a form or control as its click would.</summary>
        public static void Click(object target, string handler)
        {
            // The handler gets a null sender, so it must not use its sender.
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The main window as Program starts it, with no phone listed yet: its Load lists the phones and checks for updates
        /// (asking this machine only); returns once the record page has a phone, unless told not to wait.
        /// </summary>
        public static frmMain ShowMain(bool waitForPhone = true)
        {
            string autoup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "autoup.xml");
            // Written only when missing, so an autoup.xml a test already placed is kept.
            if (!File.Exists(autoup))
            {
                // Constructing AutoUpdater writes the default autoup.xml, which is then loaded and
                // changed.
                new AutoUpdater();
                Config config = Config.LoadConfig(autoup);
                // Points the update check at this machine, so the main window's Load never asks an
                // outside server.
                config.ServerUrl = "http://127.0.0.1:9/update/list.xml";
                config.SaveConfig(autoup);
            }
            var main = new frmMain();
            // Reading Handle creates the window before Show, so m_main_hwd is set before Load
            // runs.
            GlobalVars.m_main_hwd = main.Handle;
            // Cleared after the constructor and before Show, so Load lists the phones from an
            // empty list.
            lock (GlobalVars.m_device_list)
                GlobalVars.m_device_list.Clear();
            main.Show();
            ValnotixRecord record = Field<ValnotixRecord>(main, "valnotixRecord");
            if (waitForPhone && !WaitFor(() => record.DeviceInfo != null, 20000))
                throw new TimeoutException("no phone in use");
            return main;
        }

        /// <summary>
        /// Answers each dialog of type T that opens while the returned object lives: the action sets its fields and presses its button.
        /// </summary>
        public static IDisposable AnswerDialog<T>(Action<T> answer) where T : Form
        {
            var answered = new List<Form>();
            // A Forms timer ticks on the UI thread, and only while messages are pumped: by
            // WaitFor, or by a modal dialog's own loop.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Iterates over a copy, because answering may close forms and change OpenForms
                // during the loop.
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    // Each form is answered only once, even if it is still visible at the next
                    // tick.
                    if (!(f is T) || !f.Visible || answered.Contains(f))
                        continue;
                    answered.Add(f);
                    answer((T)f);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Closes every modal message box that opens while the returned object lives, answering with the given result,
        /// and keeps their texts.
        /// </summary>
        public static MessageBoxWatcher AnswerMessageBoxes(DialogResult answer = DialogResult.OK)
        {
            return new MessageBoxWatcher(answer);
        }

        public sealed class MessageBoxWatcher : IDisposable
        {
            public readonly List<string> Texts = new List<string>();
            private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

            public MessageBoxWatcher(DialogResult answer)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                    {
                        // Matched by type name. A box still visible at the next tick is recorded
                        // again, so Texts can hold the same text more than once.
                        if (f.GetType().Name != "MessageBoxForm" || !f.Visible)
                            continue;
                        Texts.Add(Describe(f));
                        // Setting DialogResult on a modally shown form closes it with that result.
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
            }

            private static string Describe(Control c)
            {
                // Uses the msgbox_text field when the form has one, otherwise the window text.
                var field = c.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                return field != null ? (string)field.GetValue(c) : c.Text;
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        /// <summary>
        /// FormCollection is not generic. This gives the IEnumerable&lt;Form&gt; that the List
        /// copies above need.
        /// </summary>
        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }

        /// <summary>The cloud stand-in on free ports with its own data folder.</summary>
        public sealed class Cloud : IDisposable
        {
            public readonly string DataDir = NewTempDir();
            public readonly string Url;
            public readonly int SmtpPort;
            private readonly Process process;

            public Cloud()
            {
                var psi = new ProcessStartInfo("python3", "\"" + Path.Combine(StubsDir, "cloud.py") + "\" --port 0 --smtp-port 0 --data \"" + DataDir + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                process = Process.Start(psi);
                process.ErrorDataReceived += (s, e) => { };
                process.BeginErrorReadLine();
                string line = process.StandardOutput.ReadLine() ?? "";
                // "cloud stand-in listening on http://127.0.0.1:PORT smtp PORT"
                string[] parts = line.Split(' ');
                Url = parts[4];
                SmtpPort = int.Parse(parts[6]);
                // Written into the current m_sys_config, so UseTempDataRoot, which replaces it,
                // must run before this.
                GlobalVars.m_sys_config.ServerUrl = Url;
                GlobalVars.m_sys_config.SmtpServer = "127.0.0.1:" + SmtpPort;
            }

            public void Dispose()
            {
                // Kill throws if the process has already exited; that case is ignored.
                try { process.Kill(); } catch { }
                process.Dispose();
            }
        }
    }
}
