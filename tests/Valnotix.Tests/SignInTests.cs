/*
 * Tests the sign-in dialog frmLogin, driving its private fields and handlers through reflection.
 * Each test answers the dialog either from a local cloud service made by TestEnv.Cloud, with its
 * own users data, or from a socket that accepts connections and never replies. It then checks the
 * text shown, the button states and the session values in GlobalVars. SignIn presses OK and waits
 * until the dialog closes on success or OK is enabled again on failure. The constructor resets the
 * shared session before each test, so a sign-in left over from another test cannot satisfy its
 * checks.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Valnotix.Business.Constant;
using Valnotix.Business.Global;
using Valnotix.Business.JSONHelper;
using Valnotix.NewClient;
using Xunit;

// GlobalVars (settings, session, main window) are shared by every test: run the tests one after another.

namespace Valnotix.Tests
{
    public class SignInTests
    {
        public SignInTests()
        {
            // an answer to an earlier test's sign-in must not reach this test's dialog
            JsonProxy.Instance.Start();
            TestEnv.WaitForCloudRequests();
            // A fresh data root, together with a cleared sign-in flag and email, leaves no saved
            // users or session from another test.
            TestEnv.UseTempDataRoot();
            GlobalVars.m_login_ok = false;
            GlobalVars.m_user_email = string.Empty;
        }

        private static T Get<T>(frmLogin form, string field)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null, and
            // the call then throws.
            return (T)typeof(frmLogin).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(frmLogin form, string method)
        {
            MethodInfo m = typeof(frmLogin).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            // Event handlers take sender and event args and get two nulls; methods without
            // parameters are called with no arguments.
            m.Invoke(form, m.GetParameters().Length == 0 ? null : new object[] { null, null });
        }

        private static frmLogin Fill(string email, string password)
        {
            frmLogin form = new frmLogin();
            Get<TextBox>(form, "tbEmail").Text = email;
            Get<TextBox>(form, "tbPassword").Text = password;
            return form;
        }

        /// <summary>Shows the dialog, presses OK and waits for the answer; returns the text shown.</summary>
        private static string SignIn(frmLogin form)
        {
            // Shown only when hidden, so one form can be signed in several times in a row.
            if (!form.Visible)
                form.Show();
            Call(form, "btnOk_Click");
            // Checked right after the click: OK stays disabled until an answer arrives.
            Assert.False(Get<Button>(form, "btnOk").Enabled);
            Assert.True(TestEnv.WaitFor(() => form.IsDisposed || Get<Button>(form, "btnOk").Enabled, 20000));
            // Null means the dialog closed itself, which happens only on success here; otherwise
            // the info label's text is the failure message.
            return form.IsDisposed ? null : Get<Label>(form, "lblInfo").Text;
        }

        [Fact]
        public void SignInOpensTheSession()
        {
            using (TestEnv.Cloud cloud = new TestEnv.Cloud())
            {
                // the stand-in's users have no paid permission; this test grants it in its own data
                System.IO.File.WriteAllText(System.IO.Path.Combine(cloud.DataDir, "users.json"),
                    "[{\"email\": \"tester@valnotix.example\", \"password\": \"secret123\", \"permission\": true}]");
                frmLogin form = Fill("tester@valnotix.example", "secret123");
                Assert.Null(SignIn(form));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(GlobalVars.m_login_ok);
                Assert.Equal("tester@valnotix.example", GlobalVars.m_user_email);
                Assert.NotEmpty(GlobalVars.m_web_authtoken);
                Assert.True(GlobalVars.m_has_permission);
            }
        }

        [Fact]
        public void FailedSignInSaysWhyAndStaysUsable()
        {
            using (new TestEnv.Cloud())
            using (frmLogin form = Fill("nobody@valnotix.example", "free123"))
            {
                // An unknown email and a known email with the wrong password give two different
                // messages from the same form, and the session stays signed out.
                Assert.Equal(Strings.LOGIN_FAILT_USER_UNEXIST, SignIn(form));
                Get<TextBox>(form, "tbEmail").Text = "free@valnotix.example";
                Get<TextBox>(form, "tbPassword").Text = "wrong";
                Assert.Equal(Strings.LOGIN_FAILT_PWD_ERR, SignIn(form));
                Assert.False(GlobalVars.m_login_ok);
            }
        }

        /// <summary>A server that takes the connection and never answers; ServerUrl points at it.</summary>
        private static TcpListener SilentServer()
        {
            // Port 0 lets the system pick a free port, which is then read back for ServerUrl.
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            GlobalVars.m_sys_config.ServerUrl = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;
            return silent;
        }

        [Fact]
        public void ServerThatDoesNotAnswerEndsInAFailure()
        {
            TcpListener silent = SilentServer();
            try
            {
                using (frmLogin form = Fill("tester@valnotix.example", "secret123"))
                {
                    // Without any reply, the dialog must still end with the cannot-connect message
                    // and enable Cancel again.
                    Assert.Contains("无法连接服务器", SignIn(form));
                    Assert.True(Get<Button>(form, "btnCancel").Enabled);
                    Assert.False(GlobalVars.m_login_ok);
                }
            }
            finally
            {
                // Stopped in finally, so the port is released even when a check fails.
                silent.Stop();
            }
        }

        [Fact]
        public void SignInGoesThroughTheProxyOfTheSettings()
        {
            using (TestEnv.Cloud cloud = new TestEnv.Cloud())
            {
                // A name under the reserved .example domain does not resolve, so sign-in can only
                // succeed through the proxy pointed at the cloud's port.
                GlobalVars.m_sys_config.ServerUrl = "http://www.cloudtest.example";
                GlobalVars.m_sys_config.NetUseProxy = 1;
                GlobalVars.m_sys_config.NetAddress = "127.0.0.1";
                GlobalVars.m_sys_config.NetPort = new System.Uri(cloud.Url).Port;
                Assert.Null(SignIn(Fill("free@valnotix.example", "free123")));
                Assert.True(GlobalVars.m_login_ok);
                // This user has no paid permission in the default users data, so the session opens
                // without it.
                Assert.False(GlobalVars.m_has_permission);
            }
        }

        [Fact]
        public void RememberedPasswordIsFoundAgain()
        {
            using (frmLogin first = Fill("free@valnotix.example", "free123"))
            {
                Get<CheckBox>(first, "cbRememberPwd").Checked = true;
                Call(first, "SaveUserInfo");
            }
            // The users file must not contain the password in the encoded form that
            // TestEnv.UnderProgramKey gives.
            Assert.DoesNotContain(TestEnv.UnderProgramKey("free123"), System.IO.File.ReadAllText(System.IO.Path.Combine(Common.GetUsersDirPath(), Strings.userscfg)));
            using (frmLogin second = Fill("tester@valnotix.example", "secret123"))
            {
                Get<CheckBox>(second, "cbAutoLogin").Checked = true;
                Call(second, "SaveUserInfo");
            }
            using (frmLogin form = new frmLogin())
            {
                // The user saved last is the one loaded, and its remember box comes back checked
                // even though only auto login was set for it.
                Call(form, "readUserInfo");
                Assert.Equal("tester@valnotix.example", Get<TextBox>(form, "tbEmail").Text);
                Assert.Equal("secret123", Get<TextBox>(form, "tbPassword").Text);
                Assert.True(Get<CheckBox>(form, "cbRememberPwd").Checked);
                Assert.True(Get<CheckBox>(form, "cbAutoLogin").Checked);
                // typing the other remembered email and leaving the box fills its password
                Get<TextBox>(form, "tbEmail").Text = "free@valnotix.example";
                Call(form, "tbEmail_Leave");
                Assert.Equal("free123", Get<TextBox>(form, "tbPassword").Text);
            }
            using (new TestEnv.Cloud())
            {
                // autoLogin returns at once and signs in the saved user in the background, so the
                // test waits for the session flag.
                Assert.True(frmLogin.autoLogin());
                Assert.True(TestEnv.WaitFor(() => GlobalVars.m_login_ok));
                Assert.Equal("tester@valnotix.example", GlobalVars.m_user_email);
            }
        }
    }
}
