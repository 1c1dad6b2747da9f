/*
 * Dialog shown after a recording session that lets the user name the script, packs the recording
 * into one file on disk and can hand it on for upload. Load fills in a default name, and each
 * change of the name rewrites the read-only target path. The save button checks the input and
 * builds two XML documents in memory. The record is built first, then the summary, because the
 * summary reads the shot count the record step sets. It then runs SaveData on a worker thread,
 * which writes summary, record, scripts, log and the screenshots through BinaryFile and reports
 * back through SaveOk. SaveOk returns to the UI thread and either closes the dialog or, when
 * upload is chosen, leaves it open until a window message handled in WndProc sets its result.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Valnotix.Business;
using Valnotix.Business.Global;
using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.ScriptHelper;
using Valnotix.NewClient.Controls;
using Valnotix.NewClient.Util;
using Valnotix.NewClient.Properties;

namespace Valnotix.NewClient
{
    public partial class frmRecordSave : BaseForm
    {
        /// <summary>
        /// Set to the window handle in Load.
        /// </summary>
        private IntPtr MyHandle = IntPtr.Zero;
        /// <summary>
        /// Created once in the constructor and passed to Invoke, so SaveOk can run itself again on
        /// the UI thread when it is called from the save worker.
        /// </summary>
        private readonly CallbackSaveOk _CallbackSaveOk;

        /// <summary>
        /// Stores the device record and the screenshot strip before InitializeComponent; the Load
        /// handler and both XML builders read these fields.
        /// </summary>
        public frmRecordSave(DeviceInfo di, ValnotixRotation ir)
        {
            deviceInfo = di;
            imageRT = ir;
            InitializeComponent();
            _CallbackSaveOk = new CallbackSaveOk(SaveOk);
        }

        /// <summary>
        /// Handles custom window messages sent to this form's handle; every message, handled here
        /// or not, is still passed to base.WndProc after the switch.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Turns the upload option back on (only when application info is attached) and
                // hides the register link, the same pair of controls Load sets from
                // GlobalVars.m_login_ok.
                case 1286:
                    Messages.GetStruct4MsgParam(m.WParam);
                    if (deviceInfo.SummaryApplication != null)
                        cbUpload.Enabled = true;
                    lblAccount.Visible = false;
                    break;
                // Opposite of the case above: upload is disabled and the register link is shown.
                case 1287:
                    Messages.GetStruct4MsgParam(m.WParam);
                    cbUpload.Enabled = false;
                    lblAccount.Visible = true;
                    break;

                // Unpacks the parameter and makes no change to the form.
                case 1289:
                    Messages.GetStruct4MsgParam(m.WParam);
                    break;

                // Type 1 shows StrParam1 as an error, Type 0 opens model selection, and any other
                // Type does neither. In every case the save button that SaveOk disabled for upload
                // is re-enabled and DialogResult is set to OK, which closes the form when it was
                // shown with ShowDialog.
                case 1251:
                    {
                        Messages.MessageData msgData = Messages.GetStruct4MsgParam(m.WParam);
                        if (msgData.Type == 1)
                        {
                            // 脚本失败
                            Functions.MsgBox(msgData.StrParam1, "上传脚本", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if(msgData.Type == 0)
                        { // 脚本通过
                            SubmitFile();
                        }
                        btnOk.Enabled = true;
                        DialogResult = DialogResult.OK;
                    }
                    break;

                // Sends an integer result from the message down the same SaveOk path that SaveData
                // uses, where 1 means success.
                case 1256:
                    SaveOk(Messages.GetStruct4MsgParam(m.WParam).IntParam1);
                    break;

                case 1288:
                    break;

            }
            base.WndProc(ref m);
        }

        /// 提交文件
        private void SubmitFile()
        {
            // Opens frmSelectModels modally with the saved script path. A non-OK result ends here
            // with no further steps, and an exception is shown to the user rather than passed back
            // up to WndProc.
            try
            {
                frmSelectModels dlg = new frmSelectModels(tbLocalPath.Text.Trim(), imageRT, deviceInfo);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
            }
            catch (Exception ex)
            {
                Functions.MsgBox(ex.Message, "上传脚本", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// btnOk_Click rebuilds both documents on the UI thread before each save starts, and
        /// SaveData later reads their InnerXml on the worker thread.
        /// </summary>
        private XmlDocument xmlSummary;
        private XmlDocument xmlRecord;
        /// <summary>
        /// Shared device and session data; its SummaryRequire fields TestName, TestType and
        /// RecordShotImageCount are written in this form as well as read.
        /// </summary>
        private DeviceInfo deviceInfo;
        private ValnotixRotation imageRT;

        /// 创建摘要信息
        private bool CreateSummary()
        {
            // Returns false after logging if any step throws; xmlSummary may then hold a partial
            // document, but btnOk_Click stops before anything is saved.
            bool rc = true;
            try
            {
                xmlSummary = new XmlDocument();
                // The GBK declaration is part of the document and so also part of the InnerXml
                // that SaveData passes on.
                XmlNode xmlNode = xmlSummary.CreateXmlDeclaration("1.0", "GBK", null);
                xmlSummary.AppendChild(xmlNode);

                XmlNode xmlRoot = xmlSummary.CreateElement("Info");
                xmlSummary.AppendChild(xmlRoot);

                XmlNode xn = xmlSummary.CreateElement("Device");
                xmlRoot.AppendChild(xn);
                // Device properties are copied one element each under Device; NetType is written
                // twice, once as NetType and once as networkType.
                XmlHelper.CreateNewNode(xmlSummary, xn, "serialNumber", deviceInfo.SummaryDevice.SerialNumber);
                XmlHelper.CreateNewNode(xmlSummary, xn, "imei", deviceInfo.SummaryDevice.Imei);
                XmlHelper.CreateNewNode(xmlSummary, xn, "sysPF", deviceInfo.SummaryDevice.SyspfName);
                XmlHelper.CreateNewNode(xmlSummary, xn, "FingerMark", deviceInfo.SummaryDevice.FingerMark);
                XmlHelper.CreateNewNode(xmlSummary, xn, "deviceMark", deviceInfo.SummaryDevice.DeviceMark);
                XmlHelper.CreateNewNode(xmlSummary, xn, "sdkver", deviceInfo.SummaryDevice.SdkVer);
                XmlHelper.CreateNewNode(xmlSummary, xn, "release", deviceInfo.SummaryDevice.ReleaseVer);
                XmlHelper.CreateNewNode(xmlSummary, xn, "brand", deviceInfo.SummaryDevice.BrandName);
                XmlHelper.CreateNewNode(xmlSummary, xn, "model", deviceInfo.SummaryDevice.ModelName);
                XmlHelper.CreateNewNode(xmlSummary, xn, "ClientIp", GlobalVars.m_pc_ipaddress);
                XmlHelper.CreateNewNode(xmlSummary, xn, "dpiWidth", deviceInfo.SummaryDevice.DpiWidth);
                XmlHelper.CreateNewNode(xmlSummary, xn, "dpiHeight", deviceInfo.SummaryDevice.DpiHeight);
                XmlHelper.CreateNewNode(xmlSummary, xn, "NetType", deviceInfo.SummaryDevice.NetType);
                XmlHelper.CreateNewNode(xmlSummary, xn, "operatorcode", deviceInfo.SummaryDevice.OperatorCode);

                XmlHelper.CreateNewNode(xmlSummary, xn, "totalMem", deviceInfo.SummaryDevice.MemTotal);
                XmlHelper.CreateNewNode(xmlSummary, xn, "freeMem", deviceInfo.SummaryDevice.MemFree);
                XmlHelper.CreateNewNode(xmlSummary, xn, "RamTotal", deviceInfo.SummaryDevice.RamTotal);
                XmlHelper.CreateNewNode(xmlSummary, xn, "freeRam", deviceInfo.SummaryDevice.RamAvail);
                XmlHelper.CreateNewNode(xmlSummary, xn, "RomTotal", deviceInfo.SummaryDevice.RomTotal);
                XmlHelper.CreateNewNode(xmlSummary, xn, "freeRom", deviceInfo.SummaryDevice.RomAvail);
                XmlHelper.CreateNewNode(xmlSummary, xn, "totalSd", deviceInfo.SummaryDevice.sdCardTotal);
                XmlHelper.CreateNewNode(xmlSummary, xn, "freesd", deviceInfo.SummaryDevice.SdCardAvail);
                XmlHelper.CreateNewNode(xmlSummary, xn, "cpuinfo", deviceInfo.SummaryDevice.CpuInfo);
                XmlHelper.CreateNewNode(xmlSummary, xn, "cpufrequency", deviceInfo.SummaryDevice.CpuFreq);
                XmlHelper.CreateNewNode(xmlSummary, xn, "cpunum", deviceInfo.SummaryDevice.CpuNumbers);
                XmlHelper.CreateNewNode(xmlSummary, xn, "macAddress", deviceInfo.SummaryDevice.MacAddress);
                XmlHelper.CreateNewNode(xmlSummary, xn, "DeviceTimeUTC", deviceInfo.SummaryDevice.DeviceUserTime);
                XmlHelper.CreateNewNode(xmlSummary, xn, "networkType", deviceInfo.SummaryDevice.NetType);
                XmlHelper.CreateNewNode(xmlSummary, xn, "PhoneType", deviceInfo.SummaryDevice.PhoneType);
                XmlHelper.CreateNewNode(xmlSummary, xn, "SimCountryIso", deviceInfo.SummaryDevice.SimCountryIso);
                XmlHelper.CreateNewNode(xmlSummary, xn, "NetworkCountryIso", deviceInfo.SummaryDevice.NetworkCountryIso);
                XmlHelper.CreateNewNode(xmlSummary, xn, "SimOperator", deviceInfo.SummaryDevice.SimOperator);
                XmlHelper.CreateNewNode(xmlSummary, xn, "NetworkOperator", deviceInfo.SummaryDevice.NetworkOperator);
                XmlHelper.CreateNewNode(xmlSummary, xn, "SimOperatorName", deviceInfo.SummaryDevice.SimOperatorName);
                XmlHelper.CreateNewNode(xmlSummary, xn, "networkOperatorName", deviceInfo.SummaryDevice.NetworkOperatorName);
                XmlHelper.CreateNewNode(xmlSummary, xn, "SubscriberId", deviceInfo.SummaryDevice.SubscriberId);
                XmlHelper.CreateNewNode(xmlSummary, xn, "SimSerialNumber", deviceInfo.SummaryDevice.SimSerialNumber);
                XmlHelper.CreateNewNode(xmlSummary, xn, "Line1Number", deviceInfo.SummaryDevice.Line1Number);
                XmlHelper.CreateNewNode(xmlSummary, xn, "NetworkRoaming", deviceInfo.SummaryDevice.NetworkRoaming);

                // Location values come from GlobalVars.m_Position rather than from the device
                // record.
                XmlNode xnLocation = xmlSummary.CreateElement("Location");
                xmlRoot.AppendChild(xnLocation);
                XmlHelper.CreateNewNode(xmlSummary, xnLocation, "CountryCode", GlobalVars.m_Position.CountryCode);
                XmlHelper.CreateNewNode(xmlSummary, xnLocation, "CountryName", GlobalVars.m_Position.CountryName);
                XmlHelper.CreateNewNode(xmlSummary, xnLocation, "RegionCode", GlobalVars.m_Position.Region);
                XmlHelper.CreateNewNode(xmlSummary, xnLocation, "RegionName", GlobalVars.m_Position.RegionName);
                XmlHelper.CreateNewNode(xmlSummary, xnLocation, "City", GlobalVars.m_Position.City);
                XmlHelper.CreateNewNode(xmlSummary, xnLocation, "Longitude", GlobalVars.m_Position.Longitude);
                XmlHelper.CreateNewNode(xmlSummary, xnLocation, "Latitude", GlobalVars.m_Position.Latitude);

                XmlNode xnRequire = xmlSummary.CreateElement("Test");
                xmlRoot.AppendChild(xnRequire);
                XmlHelper.CreateNewNode(xmlSummary, xnRequire, "testID", deviceInfo.SummaryRequire.TestId);
                XmlHelper.CreateNewNode(xmlSummary, xnRequire, "testName", deviceInfo.SummaryRequire.TestName);
                XmlHelper.CreateNewNode(xmlSummary, xnRequire, "Testlevel", 1);
                XmlHelper.CreateNewNode(xmlSummary, xnRequire, "Email", GlobalVars.m_user_email);
                // ShotCount reads RecordShotImageCount, which CreateRecord sets, so CreateRecord
                // has to run first; btnOk_Click calls them in that order.
                XmlHelper.CreateNewNode(xmlSummary, xnRequire, "recordTimeLen", deviceInfo.SummaryRequire.RecordTimeLen);
                XmlHelper.CreateNewNode(xmlSummary, xnRequire, "ShotCount", deviceInfo.SummaryRequire.RecordShotImageCount);
                // TestType is set to 2 on the shared object before it is written, so the change
                // stays after this method returns.
                deviceInfo.SummaryRequire.TestType = 2;
                XmlHelper.CreateNewNode(xmlSummary, xnRequire, "testType", deviceInfo.SummaryRequire.TestType);

                XmlNode xnVideo = xmlSummary.CreateElement("VideoLocation");
                xmlRoot.AppendChild(xnVideo);
                // The video file name and hash are written as empty strings.
                XmlHelper.CreateNewNode(xmlSummary, xnVideo, "FileName", "");
                XmlHelper.CreateNewNode(xmlSummary, xnVideo, "Md5", "");


                // The Application section is added only when application info is attached.
                if (deviceInfo.SummaryApplication != null)
                {
                    XmlNode xnApp = xmlSummary.CreateElement("Application");
                    xmlRoot.AppendChild(xnApp);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "installalways", deviceInfo.SummaryApplication.InstallAlways);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "packageName", deviceInfo.SummaryApplication.PackageName);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "fileStartPath", deviceInfo.SummaryApplication.StartPath);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "appLocalPath", deviceInfo.SummaryApplication.AppLocalPath);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "appRemoteUrl", deviceInfo.SummaryApplication.AppRemoteUrl);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "fileMd5", deviceInfo.SummaryApplication.FileMd5Value);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "appName", deviceInfo.SummaryApplication.AppName);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "bundleName", deviceInfo.SummaryApplication.IosBundleName);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "appVer", deviceInfo.SummaryApplication.AppVersion);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "appSize", deviceInfo.SummaryApplication.AppFileSize);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "minSdkVer", deviceInfo.SummaryApplication.AppMinSdkVer);
                    // TestMode is 2 when StartPath is null or empty and 1 otherwise; for example,
                    // an empty StartPath gives 2.
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "TestMode", (string.IsNullOrEmpty(deviceInfo.SummaryApplication.StartPath)) ? 2 : 1);
                    XmlHelper.CreateNewNode(xmlSummary, xnApp, "Path", null);
                }

            }
            catch (Exception err)
            {
                Log4.LogError(this, err.Message);
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// 记录文件
        /// </summary>
        /// <returns></returns>
        public bool CreateRecord()
        {
            // Builds the RecordInfo document: the test id, the screen size and one horpair element
            // per screenshot, with most per-shot fields fixed at 0 or empty. Returns false after
            // logging if anything throws.
            bool rc = true;
            try
            {
                xmlRecord = new XmlDocument();
                XmlNode xmlNode = xmlRecord.CreateXmlDeclaration("1.0", "GBK", null);
                xmlRecord.AppendChild(xmlNode);

                XmlNode xmlRoot = xmlRecord.CreateElement("RecordInfo");
                xmlRecord.AppendChild(xmlRoot);

                XmlHelper.CreateNewNode(xmlRecord, xmlRoot, "Id", deviceInfo.SummaryRequire.TestId);
                XmlHelper.CreateNewNode(xmlRecord, xmlRoot, "DpiWidth", deviceInfo.SummaryDevice.DpiWidth);
                XmlHelper.CreateNewNode(xmlRecord, xmlRoot, "DpiHeight", deviceInfo.SummaryDevice.DpiHeight);

                XmlNode xmlSnapshot = xmlRecord.CreateElement("SnapShots");
                xmlRoot.AppendChild(xmlSnapshot);
                // With no screenshot strip, SnapShots stays empty and RecordShotImageCount keeps
                // its previous value.
                if (imageRT != null)
                {
                    System.Windows.Forms.FlowLayoutPanel fp = imageRT.GetFlowLayoutPanel();
                    int snapshotId = 1;
                    // Each control in the panel is cast to ValnotixScreenshot; a control of any
                    // other type throws InvalidCastException, which the catch turns into a false
                    // result.
                    foreach (ValnotixScreenshot image in fp.Controls)
                    {
                        XmlNode xnData = xmlRecord.CreateElement("horpair");
                        xmlSnapshot.AppendChild(xnData);
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "Id", snapshotId);
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "ElapsedTime", image.ShotTimestamp);
                        // Names follow the 1-based counter, the same scheme SaveData uses for the
                        // packed images; both loops walk the same panel in order, so record
                        // entries and image entries match by name.
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "Name", snapshotId.ToString() + ".jpg");
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "Size", 0);
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "ScriptPlayDuration", 0);
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "RealPlayDuration", 0);
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "MonkeyScript", 0);
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "ScriptStartLine", "");
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "ScriptEndLine", "");
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "ScriptLines", "");
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "LogRecord.Rt", 0);
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "LogRecord.Lt", 0);
                        XmlHelper.CreateNewNode(xmlRecord, xnData, "LogRecord.Ct", 0);

                        XmlHelper.CreateNewNode(xmlRecord, xnData, "LogRecord.Message", "");

                        XmlHelper.CreateNewNode(xmlRecord, xnData, "note", image.ImageNode);

                        snapshotId++;
                    }
                    // The counter ends one past the last shot: with three screenshots it reaches
                    // 4, so the stored count is 3.
                    deviceInfo.SummaryRequire.RecordShotImageCount = snapshotId - 1;
                }

            }
            catch (Exception err)
            {
                Log4.LogError(this, err.Message);
                rc = false;
            }
            return rc;
        }

        /// <summary>
        /// Signatures used to marshal SaveOk to the UI thread and to run SaveData asynchronously
        /// through BeginInvoke.
        /// </summary>
        private delegate void CallbackSaveOk(int result);
        private delegate void DelegateSaveData(string path);

        private void frmRecordSave_Load(object sender, EventArgs e)
        {
            MyHandle = this.Handle;
            // Without application info the upload option is hidden entirely. With it, the option
            // is enabled only when logged in, and the register link shows whenever the user is not
            // logged in.
            if (deviceInfo.SummaryApplication != null)
                cbUpload.Enabled = GlobalVars.m_login_ok;
            else
                cbUpload.Visible = false;
            lblAccount.Visible = !GlobalVars.m_login_ok;
            // Assigning Text raises TextChanged, which fills tbLocalPath. For app name Calc on a
            // 1080 by 1920 screen the default name is Calc_1080_1920; without application info a
            // 14-digit local timestamp takes the app name's place.
            if (deviceInfo.SummaryApplication != null)
                tbTestName.Text = string.Format("{0}_{1}_{2}", deviceInfo.SummaryApplication.AppName, deviceInfo.SummaryDevice.DpiWidth, deviceInfo.SummaryDevice.DpiHeight);
            else
                tbTestName.Text = string.Format("{0}_{1}_{2}", DateTime.Now.ToString("yyyyMMddHHmmss"), deviceInfo.SummaryDevice.DpiWidth, deviceInfo.SummaryDevice.DpiHeight);
        }

        private void tbTestName_TextChanged(object sender, EventArgs e)
        {
            // The path is rebuilt on each edit from the trimmed name: Demo gives the scripts
            // directory followed by //Demo.tri. An empty name still yields a path ending in
            // //.tri, so the empty-path check in btnOk_Click never sees it empty; the name check
            // is what catches it.
            string name = tbTestName.Text.Trim();
            string localPath = Common.GetLocalScriptsDirPath();
            tbLocalPath.Text = localPath + string.Format("//{0}.tri", name);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each validation failure below returns with the dialog still open, apart from the
            // empty-recording case, which closes it.
            if (!Functions.CheckUserPermission(deviceInfo)) return;

            // When the recorder holds neither key nor touch commands, the user is warned, the
            // device shell is stopped and the dialog closes with OK without anything being saved.
            if (deviceInfo != null && deviceInfo.ScriptRecorder != null && deviceInfo.ScriptRecorder.RecordCmd != null && !deviceInfo.ScriptRecorder.RecordCmd.HasKeyCommand && !deviceInfo.ScriptRecorder.RecordCmd.HasTouchCommand)
            {
                Functions.MsgBox("脚本中触控数防止为0！", "录制文件", MessageBoxButtons.OK, MessageBoxIcon.Warning, false, GlobalVars.CONST_VALNOTIX_MESSAGE, deviceInfo);
                if (deviceInfo.DeviceShell != null)
                    deviceInfo.DeviceShell.Stop();
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            if (string.IsNullOrEmpty(tbTestName.Text.Trim()))
            {
                Functions.MsgBox("请先输入当前脚本名。", "录制文件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbTestName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(tbLocalPath.Text.Trim()))
            {
                Functions.MsgBox("请选择当前文件将要保存的位置!", "录制文件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // TestName is set before CreateSummary, which writes it into the summary.
            deviceInfo.SummaryRequire.TestName = tbTestName.Text.Trim();
            if (!CreateRecord())
            {
                Functions.MsgBox("生成脚本文件失败!", "存储数据", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!CreateSummary())
            {
                Functions.MsgBox("生成摘要文件失败!", "存储数据", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An existing file is replaced only after the user confirms.
            if (File.Exists(tbLocalPath.Text.Trim()))
            {
                if (Functions.MsgBox(tbLocalPath.Text.Trim() + " 已经有相同文件名的脚本,您是否要替换该文件", "录制文件", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;
            }
            try
            {
                // The button is disabled before the worker starts, so a second click cannot start
                // another save; SaveOk re-enables it on failure.
                btnOk.Enabled = false;
                DelegateSaveData saveData = new DelegateSaveData(SaveData);
                // Delegate BeginInvoke runs SaveData on a thread-pool thread and returns at once;
                // the result comes back through SaveOk, which SaveData calls itself.
                saveData.BeginInvoke(tbLocalPath.Text.Trim(), null, null);
            }
            catch (Exception err)
            {
                Functions.MsgBox("启动线程失败\n" + err.Message, "录制文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SaveData(string path)
        {
            // Runs on the worker thread. Each part is written into BinaryFile in turn and merged
            // into one file at path; any exception turns into result -1, and SaveOk is called
            // after the try in both cases.
            int rc = 1;
            try
            {
                BinaryFile binFile = new BinaryFile();
                StringBuilder sbLog = deviceInfo.ScriptRecorder.GetLogs();
                // GetScriptInfo is kept ahead of the reads of JsScript and MonkeyScript below.
                deviceInfo.ScriptRecorder.RecordCmd.GetScriptInfo();
                binFile.Summary2Bytes(xmlSummary.InnerXml);
                binFile.Text2Bytes(xmlRecord.InnerXml, "RecordText.txt", 1);
                binFile.Text2Bytes(deviceInfo.ScriptRecorder.RecordCmd.JsScript, "data1", 2);
                binFile.Text2Bytes(deviceInfo.ScriptRecorder.RecordCmd.MonkeyScript, "monkey.js", 9);
                binFile.Text2Bytes(sbLog, "runlog", 3);
                // Image names have to stay in step with the Name entries CreateRecord wrote for
                // the same panel.
                System.Windows.Forms.FlowLayoutPanel fp = imageRT.GetFlowLayoutPanel();
                int fileId = 1;
                foreach (ValnotixScreenshot image in fp.Controls)
                {
                    binFile.Image2Bytes(Common.ImageToBytes(image.BgImage, System.Drawing.Imaging.ImageFormat.Jpeg), fileId.ToString()+".jpg", 4);
                    fileId++;
                }
                binFile.MergeAllBytes(path);
            }
            catch (Exception)
            {
                rc = -1;
            }

            SaveOk(rc);
        }

        /// 存储成功
        private void SaveOk(int success)
        {
            // Called from the worker by SaveData and from WndProc on the UI thread; Invoke blocks
            // the worker until the UI thread has run this method again with the same value.
            if (this.InvokeRequired)
            {
                this.Invoke(_CallbackSaveOk, success);
            }
            else
            {
                // On success with upload both enabled and checked, the save button stays disabled,
                // a ConvertBinaryFile is created with this form's handle and the saved path, and
                // the dialog is left open; otherwise it closes with OK.
                if (success == 1)
                {
                    if (deviceInfo.SummaryApplication != null && cbUpload.Enabled && cbUpload.Checked)
                    {
                        if (deviceInfo.SummaryApplication != null)
                        {
                            btnOk.Enabled = false;
                            ConvertBinaryFile converTest = new ConvertBinaryFile(this.Handle, tbLocalPath.Text);
                        }
                    }
                    if (deviceInfo.SummaryApplication != null && cbUpload.Enabled && cbUpload.Checked)
                    {
                        return;
                    }
                    DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                else
                {
                    // Any value other than 1, such as -1 from SaveData, shows an error and
                    // re-enables saving so the user can try again.
                    Functions.MsgBox("存储脚本文件失败!", "录制文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    btnOk.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Closes with Ignore and leaves the device shell running, unlike the give-up button.
        /// </summary>
        private void btnIgnore_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            Close();
        }

        private void btnGiveup_Click(object sender, EventArgs e)
        {
            // Only a confirmed give-up stops the device shell and closes with Cancel; declining
            // keeps the dialog open.
            if (Functions.MsgBox("您确定要放弃刚才的操作吗?", "录制文件", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (deviceInfo.DeviceShell != null)
                    deviceInfo.DeviceShell.Stop();

                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void lblAccount_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the registration page with the system's default handler; any failure is
                // swallowed, so the click then does nothing.
                System.Diagnostics.Process.Start("http://www.vendor.example/register");
            }
            catch
            {
            }
        }

    }
}
