/*
 * Shows a login dialog that sends the typed email and password through JsonProxy.Login and learns
 * the outcome from two custom window messages handled in WndProc. On success it saves the user
 * file and closes with OK; on failure it shows a reason and re-enables the buttons. The user file
 * is an XML document in the users directory. It holds the last email, an auto-login flag and one
 * users element per account, each with an email and a password encrypted by Encrypt.DesEncrypt
 * under LOGIN_KEY, or an empty password when none is remembered. readUserInfo fills the form from
 * that file on Load, readPwd4Code refills the password when the email box loses focus, and
 * SaveUserInfo writes it back. The static autoLogin reads the same file without a form and starts
 * a login when auto-login is on and a password is stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Valnotix.Business.Constant;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.Business.JSONHelper;
using Valnotix.NewClient.Controls;
using Valnotix.NewClient.Util;
using System.Xml;
using Valnotix.NewClient.Properties;

namespace Valnotix.NewClient
{
    public class frmLogin : BaseForm
    {
        /// <summary>
        /// Window message ids that WndProc reacts to. The success id is also sent by btnOk_Click to
        /// the window in GlobalVars.m_main_hwd when the same user is already logged in.
        /// </summary>
        private const int MSG_LOGIN_SUCCESS = 0x506;
        private const int MSG_LOGIN_FAILT = 0x507;

        private IContainer components = null;
        private ValnotixPictureBox pbLogin;
        private ValnotixCheckBox cbAutoLogin;
        private ValnotixCheckBox cbRememberPwd;
        private ValnotixLabel lblInfo;
        private TextBox tbPassword;
        private TextBox tbEmail;
        private ValnotixLabel label35;
        private ValnotixLabel label36;
        private ValnotixButtonDefault btnOk;
        private ValnotixButtonDefault btnCancel;
        private ValnotixLabel valnotixLabel2;
        private ValnotixLabel btnSysSet;
        private ValnotixLabel valnotixLabel1;
        private ValnotixLabel lblRegist;
        /// <summary>
        /// Full path of the user XML file, built once in the constructor and shared by the read and
        /// save methods.
        /// </summary>
        private string filePath = string.Empty;

        public frmLogin()
        {
            this.InitializeComponent();
            // The directory is created before the path is built, so SaveUserInfo can later create
            // the file there without a missing-directory error.
            string usersDirPath = Common.GetUsersDirPath();
            Common.CreateDir(usersDirPath);
            this.filePath = Path.Combine(usersDirPath, Strings.userscfg);
        }

        /// <summary>
        /// Fills the email, checkboxes and possibly the password from the saved file before the
        /// user sees the form.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            this.readUserInfo();
        }

        /// <summary>
        /// Handles the login result messages, then always passes every message, handled or not, on
        /// to base.WndProc so normal window processing continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MSG_LOGIN_SUCCESS:
                    // Success saves the file before closing, so the remember and auto-login
                    // choices and the email are stored only for a login that worked.
                    Messages.GetStruct4MsgParam(m.WParam);
                    this.SaveUserInfo();
                    base.DialogResult = DialogResult.OK;
                    base.Close();
                    break;

                case MSG_LOGIN_FAILT:
                    {
                        this.lblInfo.ForeColor = Color.Red;
                        Messages.MessageData msgData = Messages.GetStruct4MsgParam(m.WParam);
                        // Type 0 with an empty StrParam1 shows the unknown-user text and with a
                        // non-empty one the wrong-password text. Type 1 shows the
                        // too-many-attempts text, and any other type shows StrParam1 itself.
                        if (msgData.Type == 0)
                        {
                            if (string.IsNullOrEmpty(msgData.StrParam1))
                            {
                                this.lblInfo.Text = Strings.LOGIN_FAILT_USER_UNEXIST;
                            }
                            else
                            {
                                this.lblInfo.Text = Strings.LOGIN_FAILT_PWD_ERR;
                            }
                        }
                        else if (msgData.Type == 1)
                        {
                            this.lblInfo.Text = Strings.LOGIN_VISIT_TO_MUCH_INVALID;
                        }
                        else
                        {
                            this.lblInfo.Text = msgData.StrParam1;
                        }
                        // Focus returns to the email box and both buttons come back, undoing the
                        // disabling done in btnOk_Click while the request was pending.
                        this.tbEmail.Focus();
                        this.btnOk.Enabled = true;
                        this.btnCancel.Enabled = true;
                        break;
                    }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Reads the saved file into the form; if the file is missing or any step throws, the
        /// fields stay as the designer left them.
        /// </summary>
        private void readUserInfo()
        {
            if (File.Exists(this.filePath))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(this.filePath);
                    this.tbEmail.Text = XmlHelper.GetNodeValue(doc, "user_email");
                    string autoLoginValue = XmlHelper.GetNodeValue(doc, "auto_login");
                    // Setting Checked here raises cbAutoLogin_CheckedChanged, which also checks
                    // cbRememberPwd. If the matching password later decrypts to empty, unchecking
                    // cbRememberPwd raises its handler and clears auto-login again.
                    if (autoLoginValue.Equals("1"))
                    {
                        this.cbAutoLogin.Checked = true;
                    }
                    XmlNode rootNode = XmlHelper.GetNodeByName(doc, "root");
                    bool emailFound = false;
                    // Scans users elements for one whose email equals the trimmed email box,
                    // case-sensitively. The email element must come before the password element
                    // inside a users element, as SaveUserInfo writes them; otherwise the password
                    // is skipped.
                    foreach (XmlNode userNode in rootNode.ChildNodes)
                    {
                        if (userNode.Name == "users")
                        {
                            foreach (XmlNode fieldNode in userNode.ChildNodes)
                            {
                                if ((fieldNode.Name == "email") && (fieldNode.InnerText == this.tbEmail.Text.Trim()))
                                {
                                    emailFound = true;
                                }
                                if (fieldNode.Name == "password")
                                {
                                    if (emailFound)
                                    {
                                        string password = Encrypt.DesDecrypt(Encrypt.LOGIN_KEY, fieldNode.InnerText);
                                        if (string.IsNullOrEmpty(password))
                                        {
                                            this.cbRememberPwd.Checked = false;
                                        }
                                        else
                                        {
                                            this.cbRememberPwd.Checked = true;
                                            this.tbPassword.Text = password;
                                        }
                                    }
                                }
                            }
                            // Stops at the first matching account. A non-matching users element
                            // leaves emailFound false and the scan goes on to the next.
                            if (emailFound)
                            {
                                break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Refills the password for the given email when the email box loses focus; an empty code
        /// or a missing file does nothing.
        /// </summary>
        private void readPwd4Code(string code)
        {
            if (!string.IsNullOrEmpty(code) && File.Exists(this.filePath))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(this.filePath);
                    XmlNode rootNode = XmlHelper.GetNodeByName(doc, "root");
                    bool emailFound = false;
                    foreach (XmlNode userNode in rootNode.ChildNodes)
                    {
                        if (userNode.Name == "users")
                        {
                            foreach (XmlNode fieldNode in userNode.ChildNodes)
                            {
                                if ((fieldNode.Name == "email") && (fieldNode.InnerText == code))
                                {
                                    emailFound = true;
                                }
                                if (fieldNode.Name == "password")
                                {
                                    if (emailFound)
                                    {
                                        string password = Encrypt.DesDecrypt(Encrypt.LOGIN_KEY, fieldNode.InnerText);
                                        if (string.IsNullOrEmpty(password))
                                        {
                                            this.cbRememberPwd.Checked = false;
                                        }
                                        else
                                        {
                                            this.cbRememberPwd.Checked = true;
                                            this.tbPassword.Text = password;
                                        }
                                    }
                                }
                            }
                            if (emailFound)
                            {
                                break;
                            }
                        }
                    }
                    // With no matching account, a password left over from another email is
                    // cleared. Unchecking cbRememberPwd here also unchecks auto-login through its
                    // CheckedChanged handler.
                    if (!emailFound && this.cbRememberPwd.Checked)
                    {
                        this.tbPassword.Text = string.Empty;
                        this.cbRememberPwd.Checked = false;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes the current email, auto-login flag and password choice to the user file, creating
        /// it on first use; any exception is swallowed, so a failed save does not stop the success
        /// path in WndProc.
        /// </summary>
        private void SaveUserInfo()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                if (!File.Exists(this.filePath))
                {
                    // First save: builds root with user_email, auto_login and one users element,
                    // with an empty password element when remembering is off.
                    XmlNode declaration = doc.CreateXmlDeclaration("1.0", "gbk", null);
                    doc.AppendChild(declaration);
                    XmlNode rootNode = doc.CreateElement("root");
                    doc.AppendChild(rootNode);
                    XmlHelper.CreateNewNode(doc, rootNode, "user_email", this.tbEmail.Text.Trim());
                    XmlHelper.CreateNewNode(doc, rootNode, "auto_login", this.cbAutoLogin.Checked ? 1 : 0);
                    XmlNode userNode = XmlHelper.CreateNewNode(doc, rootNode, "users", "");
                    XmlHelper.CreateNewNode(doc, userNode, "email", this.tbEmail.Text.Trim());
                    if (this.cbRememberPwd.Checked)
                    {
                        XmlHelper.CreateNewNode(doc, userNode, "password", Encrypt.DesEncrypt(Encrypt.LOGIN_KEY, this.tbPassword.Text.Trim()));
                    }
                    else
                    {
                        XmlHelper.CreateNewNode(doc, userNode, "password", "");
                    }
                    doc.Save(this.filePath);
                }
                else
                {
                    using (XmlReader reader = XmlReader.Create(this.filePath))
                        doc.Load(reader);
                    XmlNode parentNode = XmlHelper.GetNodeByName(doc, "root");
                    XmlHelper.SetNodeValue(doc, parentNode, "user_email", this.tbEmail.Text.Trim());
                    XmlHelper.SetNodeValue(doc, parentNode, "auto_login", this.cbAutoLogin.Checked ? 1 : 0);
                    bool emailFound = false;
                    foreach (XmlNode userNode in parentNode.ChildNodes)
                    {
                        if (userNode.Name == "users")
                        {
                            foreach (XmlNode fieldNode in userNode.ChildNodes)
                            {
                                if ((fieldNode.Name == "email") && (fieldNode.InnerText.ToLower() == this.tbEmail.Text.Trim().ToLower()))
                                {
                                    emailFound = true;
                                    fieldNode.InnerText = this.tbEmail.Text.Trim();
                                }
                                if (fieldNode.Name == "password")
                                {
                                    if (emailFound)
                                    {
                                        if (this.cbRememberPwd.Checked)
                                        {
                                            fieldNode.InnerText = Encrypt.DesEncrypt(Encrypt.LOGIN_KEY, this.tbPassword.Text.Trim());
                                            // The inner break leaves the account's remaining
                                            // fields untouched; the check after the inner loop
                                            // then stops the outer scan.
                                            break;
                                        }
                                        fieldNode.InnerText = "";
                                        break;
                                    }
                                }
                            }
                            if (emailFound)
                            {
                                break;
                            }
                        }
                    }
                    // An unknown email gets a new users element appended under root, so the file
                    // keeps one entry per distinct email.
                    if (!emailFound)
                    {
                        parentNode = XmlHelper.CreateNewNode(doc, parentNode, "users", "");
                        XmlHelper.CreateNewNode(doc, parentNode, "email", this.tbEmail.Text.Trim());
                        if (this.cbRememberPwd.Checked)
                        {
                            XmlHelper.CreateNewNode(doc, parentNode, "password", Encrypt.DesEncrypt(Encrypt.LOGIN_KEY, this.tbPassword.Text.Trim()));
                        }
                        else
                        {
                            XmlHelper.CreateNewNode(doc, parentNode, "password", "");
                        }
                    }
                    doc.Save(this.filePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires after Tab or a click moves focus away, including the Tab that tbEmail_KeyPress
        /// sends for Enter.
        /// </summary>
        private void tbEmail_Leave(object sender, EventArgs e)
        {
            this.readPwd4Code(this.tbEmail.Text.Trim());
        }

        /// <summary>
        /// Auto-login needs a stored password, so turning off remembering also turns off
        /// auto-login.
        /// </summary>
        private void cbRememberPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbRememberPwd.Checked)
            {
                this.cbAutoLogin.Checked = false;
            }
        }

        /// <summary>
        /// The reverse link: auto-login forces remembering on, so the password is saved for the
        /// next start.
        /// </summary>
        private void cbAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbAutoLogin.Checked)
            {
                this.cbRememberPwd.Checked = true;
            }
        }

        /// <summary>
        /// Enter moves focus to the next control as Tab would, which also triggers tbEmail_Leave
        /// and the password lookup.
        /// </summary>
        private void tbEmail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Enter in the password box submits the form; btnOk_Click does not use its sender or args,
        /// so nulls are passed.
        /// </summary>
        private void tbPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.btnOk_Click(null, null);
            }
        }

        /// <summary>
        /// If GlobalVars already records a login for this exact email (case-sensitive), it only
        /// reports success and notifies the main window without contacting the server. Otherwise it
        /// starts a login and waits for WndProc.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (GlobalVars.m_login_ok && GlobalVars.m_user_email.Equals(this.tbEmail.Text.Trim()))
            {
                Functions.MsgBox(Strings.LOGIN_SUCCESS, Strings.MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, false, null, null);
                base.DialogResult = DialogResult.OK;
                Messages.MessageData msgData = new Messages.MessageData {
                    Type = 0
                };
                Messages.SendMessage(GlobalVars.m_main_hwd, MSG_LOGIN_SUCCESS, msgData, "");
            }
            else
            {
                // Restores the designer's green colour, since a previous failure in WndProc turned
                // the label red.
                this.lblInfo.ForeColor = Color.FromArgb(0xff, 0x94, 0xc1, 0x47);
                this.lblInfo.Text = Strings.LOGIN_LOGINNING;
                this.lblInfo.Visible = true;
                JsonProxy.Login(this.tbEmail.Text.Trim(), this.tbPassword.Text.Trim());
                // Both buttons stay disabled until a failure message re-enables them or a success
                // message closes the form, which blocks a second submit while one is pending.
                this.btnOk.Enabled = false;
                this.btnCancel.Enabled = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnSysSet_Click(object sender, EventArgs e)
        {
            // Opens the settings form modally; the using block disposes it after it closes.
            using (frmSysSet frm = new frmSysSet(true, WindowsType.WIN_LOGIN))
                frm.ShowDialog();
        }

        /// <summary>
        /// Called without a form instance. Returns false only when the user file does not exist,
        /// and true whenever the file exists, whether or not a login was started.
        /// </summary>
        public static bool autoLogin()
        {
            string email = string.Empty;
            string password = string.Empty;
            string usersDirPath = Common.GetUsersDirPath();
            Common.CreateDir(usersDirPath);
            string path = Path.Combine(usersDirPath, Strings.userscfg);
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                email = XmlHelper.GetNodeValue(doc, "user_email");
                string autoLoginValue = XmlHelper.GetNodeValue(doc, "auto_login");
                // The password is looked up only when auto_login is "1", so with the flag off
                // password stays empty and no login is sent.
                if (autoLoginValue.Equals("1"))
                {
                    XmlNode rootNode = XmlHelper.GetNodeByName(doc, "root");
                    bool emailFound = false;
                    foreach (XmlNode userNode in rootNode.ChildNodes)
                    {
                        if (userNode.Name == "users")
                        {
                            foreach (XmlNode fieldNode in userNode.ChildNodes)
                            {
                                if ((fieldNode.Name == "email") && (fieldNode.InnerText == email))
                                {
                                    emailFound = true;
                                }
                                if (fieldNode.Name == "password")
                                {
                                    if (emailFound)
                                    {
                                        string savedPassword = Encrypt.DesDecrypt(Encrypt.LOGIN_KEY, fieldNode.InnerText);
                                        // An empty decryption leaves password empty, which also
                                        // keeps the login call below from running.
                                        if (!string.IsNullOrEmpty(savedPassword))
                                        {
                                            password = savedPassword;
                                        }
                                    }
                                }
                            }
                            if (emailFound)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Both a saved email and a decrypted password are required; any read error caught
            // above leaves one of them empty and skips the call.
            if (!(string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password)))
            {
                JsonProxy.Login(email, password);
            }
            return true;
        }

        private void lbRequest_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.cloudtest.example/webapp/index.php?r=site/forgetpwd");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the registration page with the system's default handler; a failure to start it is
        /// ignored.
        /// </summary>
        private void lblRegist_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.cloudtest.example/webapp/index.php?r=site/register");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmLogin));
            this.btnCancel = new ValnotixButtonDefault();
            this.btnOk = new ValnotixButtonDefault();
            this.pbLogin = new ValnotixPictureBox();
            this.cbAutoLogin = new ValnotixCheckBox();
            this.cbRememberPwd = new ValnotixCheckBox();
            this.lblInfo = new ValnotixLabel();
            this.tbPassword = new TextBox();
            this.tbEmail = new TextBox();
            this.label35 = new ValnotixLabel();
            this.label36 = new ValnotixLabel();
            this.valnotixLabel2 = new ValnotixLabel();
            this.btnSysSet = new ValnotixLabel();
            this.valnotixLabel1 = new ValnotixLabel();
            this.lblRegist = new ValnotixLabel();
            ((ISupportInitialize) this.pbLogin).BeginInit();
            base.SuspendLayout();
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackImage = (Bitmap) resources.GetObject("btnCancel.BackImage");
            this.btnCancel.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnCancel.Location = new Point(0x111, 0xeb);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x5d, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.BackImage = (Bitmap) resources.GetObject("btnOk.BackImage");
            this.btnOk.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnOk.Location = new Point(160, 0xeb);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x5d, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "登  录";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.pbLogin.BackColor = Color.Transparent;
            this.pbLogin.Image = Resources.login;
            this.pbLogin.Location = new Point(0x18, 0x49);
            this.pbLogin.Name = "pbLogin";
            this.pbLogin.Size = new Size(0x40, 0x40);
            this.pbLogin.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLogin.TabIndex = 0x753a;
            this.pbLogin.TabStop = false;
            this.cbAutoLogin.AutoSize = true;
            this.cbAutoLogin.BackColor = Color.Transparent;
            this.cbAutoLogin.Location = new Point(0x103, 140);
            this.cbAutoLogin.Name = "cbAutoLogin";
            this.cbAutoLogin.Size = new Size(0x4b, 0x15);
            this.cbAutoLogin.TabIndex = 5;
            this.cbAutoLogin.Text = "自动登录";
            this.cbAutoLogin.UseVisualStyleBackColor = true;
            this.cbAutoLogin.CheckedChanged += new EventHandler(this.cbAutoLogin_CheckedChanged);
            this.cbRememberPwd.AutoSize = true;
            this.cbRememberPwd.BackColor = Color.Transparent;
            this.cbRememberPwd.Location = new Point(0xb2, 140);
            this.cbRememberPwd.Name = "cbRememberPwd";
            this.cbRememberPwd.Size = new Size(0x4b, 0x15);
            this.cbRememberPwd.TabIndex = 4;
            this.cbRememberPwd.Text = "记住密码";
            this.cbRememberPwd.UseVisualStyleBackColor = true;
            this.cbRememberPwd.CheckedChanged += new EventHandler(this.cbRememberPwd_CheckedChanged);
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = Color.Transparent;
            this.lblInfo.Cursor = Cursors.Hand;
            this.lblInfo.ForeColor = Color.FromArgb(0x94, 0xc1, 0x47);
            this.lblInfo.Location = new Point(0x61, 0xa8);
            this.lblInfo.Margin = new Padding(0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(0x7a, 0x11);
            this.lblInfo.TabIndex = 0x1d;
            this.lblInfo.Text = "邮箱或密码填写错误";
            this.lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            this.lblInfo.Visible = false;
            this.tbPassword.Location = new Point(160, 0x69);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new Size(0xc9, 0x17);
            this.tbPassword.TabIndex = 1;
            this.tbPassword.KeyPress += new KeyPressEventHandler(this.tbPassword_KeyPress);
            this.tbEmail.Location = new Point(160, 0x4b);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new Size(0xc9, 0x17);
            this.tbEmail.TabIndex = 0;
            this.tbEmail.KeyPress += new KeyPressEventHandler(this.tbEmail_KeyPress);
            this.tbEmail.Leave += new EventHandler(this.tbEmail_Leave);
            this.label35.AutoSize = true;
            this.label35.BackColor = Color.Transparent;
            this.label35.Cursor = Cursors.Hand;
            this.label35.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label35.Location = new Point(0x65, 0x6f);
            this.label35.Margin = new Padding(0);
            this.label35.Name = "label35";
            this.label35.Size = new Size(0x34, 0x11);
            this.label35.TabIndex = 0x1a;
            this.label35.Text = "密    码：";
            this.label35.TextAlign = ContentAlignment.MiddleLeft;
            this.label36.AutoSize = true;
            this.label36.BackColor = Color.Transparent;
            this.label36.Cursor = Cursors.Hand;
            this.label36.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label36.Location = new Point(0x61, 0x4e);
            this.label36.Margin = new Padding(0);
            this.label36.Name = "label36";
            this.label36.Size = new Size(0x38, 0x11);
            this.label36.TabIndex = 0x19;
            this.label36.Text = "用户邮箱：";
            this.label36.TextAlign = ContentAlignment.MiddleLeft;
            this.valnotixLabel2.BackColor = Color.Transparent;
            this.valnotixLabel2.BorderStyle = BorderStyle.Fixed3D;
            this.valnotixLabel2.Cursor = Cursors.Hand;
            this.valnotixLabel2.Location = new Point(17, 0xe3);
            this.valnotixLabel2.Margin = new Padding(0);
            this.valnotixLabel2.Name = "valnotixLabel2";
            this.valnotixLabel2.Size = new Size(350, 2);
            this.valnotixLabel2.TabIndex = 30011;
            this.valnotixLabel2.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSysSet.AutoSize = true;
            this.btnSysSet.BackColor = Color.Transparent;
            this.btnSysSet.Cursor = Cursors.Hand;
            this.btnSysSet.ForeColor = Color.FromArgb(0, 0x59, 0x83);
            this.btnSysSet.Location = new Point(0x18, 0xf2);
            this.btnSysSet.Margin = new Padding(0);
            this.btnSysSet.Name = "btnSysSet";
            this.btnSysSet.Size = new Size(80, 0x11);
            this.btnSysSet.TabIndex = 6;
            this.btnSysSet.Text = "系统手动设置";
            this.btnSysSet.TextAlign = ContentAlignment.MiddleLeft;
            this.btnSysSet.Click += new EventHandler(this.btnSysSet_Click);
            this.valnotixLabel1.AutoSize = true;
            this.valnotixLabel1.BackColor = Color.Transparent;
            this.valnotixLabel1.Cursor = Cursors.Default;
            this.valnotixLabel1.ForeColor = Color.FromArgb(0, 0x59, 0x83);
            this.valnotixLabel1.Location = new Point(0xe0, 0x2f);
            this.valnotixLabel1.Margin = new Padding(0);
            this.valnotixLabel1.Name = "valnotixLabel1";
            this.valnotixLabel1.Size = new Size(80, 0x11);
            this.valnotixLabel1.TabIndex = 0x753c;
            this.valnotixLabel1.Text = "云测试产品";
            this.valnotixLabel1.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRegist.AutoSize = true;
            this.lblRegist.BackColor = Color.Transparent;
            this.lblRegist.Cursor = Cursors.Hand;
            this.lblRegist.Font = new Font("微软雅黑", 9f, FontStyle.Underline, GraphicsUnit.Point, 0x86);
            this.lblRegist.ForeColor = Color.FromArgb(0, 0x59, 0x83);
            this.lblRegist.Location = new Point(0x12a, 0x2f);
            this.lblRegist.Margin = new Padding(0);
            this.lblRegist.Name = "lblRegist";
            this.lblRegist.Size = new Size(0x44, 0x11);
            this.lblRegist.TabIndex = 0x753d;
            this.lblRegist.Text = "官方免费注册";
            this.lblRegist.TextAlign = ContentAlignment.MiddleLeft;
            this.lblRegist.Click += new EventHandler(this.lblRegist_Click);
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x18b, 0x119);
            base.Controls.Add(this.lblRegist);
            base.Controls.Add(this.valnotixLabel1);
            base.Controls.Add(this.btnSysSet);
            base.Controls.Add(this.valnotixLabel2);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.pbLogin);
            base.Controls.Add(this.cbAutoLogin);
            base.Controls.Add(this.cbRememberPwd);
            base.Controls.Add(this.lblInfo);
            base.Controls.Add(this.tbPassword);
            base.Controls.Add(this.tbEmail);
            base.Controls.Add(this.label36);
            base.Controls.Add(this.label35);
            base.MaximumSize = new Size(0x18b, 0x119);
            base.MinimumSize = new Size(0x18b, 0x119);
            base.Name = "frmLogin";
            base.Padding = new Padding(7, 5, 7, 10);
            this.Title = "登录";
            this.TitleColor = Color.Black;
            base.Load += new EventHandler(this.frmLogin_Load);
            base.Controls.SetChildIndex(this.label35, 0);
            base.Controls.SetChildIndex(this.label36, 0);
            base.Controls.SetChildIndex(this.tbEmail, 0);
            base.Controls.SetChildIndex(this.tbPassword, 0);
            base.Controls.SetChildIndex(this.lblInfo, 0);
            base.Controls.SetChildIndex(this.cbRememberPwd, 0);
            base.Controls.SetChildIndex(this.cbAutoLogin, 0);
            base.Controls.SetChildIndex(this.pbLogin, 0);
            base.Controls.SetChildIndex(this.btnOk, 0);
            base.Controls.SetChildIndex(this.btnCancel, 0);
            base.Controls.SetChildIndex(this.valnotixLabel2, 0);
            base.Controls.SetChildIndex(this.btnSysSet, 0);
            base.Controls.SetChildIndex(this.valnotixLabel1, 0);
            base.Controls.SetChildIndex(this.lblRegist, 0);
            ((ISupportInitialize) this.pbLogin).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
