/*
 * Lists recorded script files and their run reports in a tree, and shows what a picked file holds:
 * application info, device info, screenshots and logs, each split into a record side (kind 1) and
 * a run side (kind 2). A mouse press on a node goes to ShowTestFileInfo, which calls InitInfos to
 * clear stale panels and store the node path in runNodeOption. ParseDataFile then runs on a pool
 * thread, taking one parse at a time under parseLock. It stops early once runNodeOption names a
 * different file, and it reaches the UI only through the Invoke-based Set* helpers. Conversion
 * starts in btnSubmit_Click by passing the window handle to ConvertBinaryFile, and WndProc handles
 * the custom messages that re-enable the button. The static BinaryFileViewIsShown flag is raised
 * in the constructor and lowered when the form starts closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Valnotix.Business.Entitys;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Global;
using Valnotix.Business.ScriptHelper;

using Valnotix.NewClient.Controls;
using Valnotix.NewClient.Controls.Commons;
using Valnotix.NewClient.Util;

namespace Valnotix.NewClient
{
    public partial class frmBinaryFileView : BaseForm
    {
        /// <summary>
        /// True from construction until FormClosing runs. Because it is static, one value covers
        /// every instance of this form.
        /// </summary>
        public static bool BinaryFileViewIsShown;

        /// <summary>
        /// 初始打开文件路径
        /// </summary>
        string initPath = string.Empty;

        /// <summary>
        /// 录制日志
        /// </summary>
        private string[] RecordLogs;

        /// <summary>
        /// 执行日志
        /// </summary>
        private string[] RunLogs;

        /// <summary>
        /// 当前脚本
        /// </summary>
        string nowScriptFilePath = string.Empty;

        /// <summary>
        /// dpi宽度
        /// </summary>
        int dpiWidth;

        /// <summary>
        /// dpi高度
        /// </summary>
        int dpiHeight;

        /// <summary>
        /// Filled by ReadSummary from the devstate entry of a script (kind 1). InitInfos sets its
        /// SummaryDevice back to null whenever the record side is cleared. The run-side field below
        /// works the same way for reports (kind 2).
        /// </summary>
        private DeviceInfo recordDeviceInfo;
        private DeviceInfo runDeviceInfo;
        /// <summary>
        /// Chooses FindShellFile over FindFile in the Load handler. It also lets lblDetailApp_Click
        /// fall back to run-side application info when the record side has none.
        /// </summary>
        private bool shellOpen;
        /// <summary>
        /// Built by splitting the constructor's file argument on '|'. An empty argument still gives
        /// a single empty entry, which FindShellFile is called with.
        /// </summary>
        private string[] testFilePath;
        /// <summary>
        /// Cleared at the start of every script parse and set when a non-empty data1 entry is
        /// found. Together with RecordDeviceInfo.SummaryApplication it decides whether btnSubmit is
        /// enabled.
        /// </summary>
        private bool hasRecordScript;

        /// <summary>
        /// 录制设备信息
        /// </summary>
        private DeviceInfo RecordDeviceInfo
        {
            get { return recordDeviceInfo; }
            set { recordDeviceInfo = value; }
        }

        /// <summary>
        /// 执行设备信息
        /// </summary>
        private DeviceInfo RunDeviceInfo
        {
            get { return runDeviceInfo; }
            set { runDeviceInfo = value; }
        }

        /// <summary>
        /// 是否使用快捷方式打开
        /// </summary>
        private bool ShellOpen
        {
            get { return shellOpen; }
            set { shellOpen = value; }
        }

        /// <summary>
        /// 测试脚本路径
        /// </summary>
        private string[] TestFilePath
        {
            get { return testFilePath; }
            set { testFilePath = value; }
        }

        /// <summary>
        /// 是否含有录制脚本
        /// </summary>
        private bool HasRecordScript
        {
            get { return hasRecordScript; }
            set { hasRecordScript = value; }
        }


        /// <summary>
        /// Created in the Load handler only after the tree is filled, for the horizontal bar of
        /// tvFiles. It is disposed together with components.
        /// </summary>
        ScrollBarManager _treeViewManager;


        /// <summary>
        /// Holds the full paths (node Name) of the script and the report now shown. InitInfos
        /// writes them on the UI thread, and IsOtherFileChosen reads them from the parse thread to
        /// detect a newer selection.
        /// </summary>
        public RunNodeOption runNodeOption = new RunNodeOption();

        /// <summary>
        /// dir is the folder scanned when shellOpen is false; file is a '|'-separated list of paths
        /// used when it is true. Both DeviceInfo objects exist before any parse, so later code can
        /// dereference them without null checks on the objects themselves.
        /// </summary>
        public frmBinaryFileView(string dir, string file ="" , bool shellOpen = false)
        {
            RecordDeviceInfo = new DeviceInfo();
            RunDeviceInfo = new DeviceInfo();
            RecordDeviceInfo.SummaryDevice = null;
            RunDeviceInfo.SummaryDevice = null;

            BinaryFileViewIsShown = true;

            TestFilePath = file.Split('|');

            ShellOpen = shellOpen;

            initPath = dir;
            // Everything after this call touches controls created inside it, so it has to stay
            // before those lines.
            InitializeComponent();

            btnSubmit.Enabled = false;
            lblMinVer.Text = "";

            // Wheel turns over the form scroll pnlLeft. tvFiles has Scrollable set to false, so
            // the panel does the scrolling.
            MouseWheel += Panel_MouseWheel;

            valnotixPanel1.ShowBorder = true;
            valnotixPanel3.ShowBorder = true;
            valnotixPanel5.ShowBorder = true;
            valnotixPanel7.ShowBorder = true;
            valnotixPanel9.ShowBorder = true;
            pnlLeft.ShowBorder = true;

            irRecord.BorderStyle = BorderStyle.None;
            irRun.BorderStyle = BorderStyle.None;
        }

        #region   消息处理

        /// <summary>
        /// 盖个.消息处理程序
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Switches on custom message numbers. Each handled case except one reads its payload
            // from WParam through Messages.GetStruct4MsgParam. base.WndProc runs after the switch
            // in every case, so normal window messages are unaffected.
            switch (m.Msg)
            {
                case 1286:  // 转换脚本完成
                    Messages.GetStruct4MsgParam(m.WParam);
                    btnSubmit.Enabled = true;
                    break;

                case 1287: // 转换脚本错误
                    Messages.GetStruct4MsgParam(m.WParam);
                    btnSubmit.Enabled = false;
                    break;

                // A Type of 1 shows StrParam1 in an error box, and a Type of 0 continues to
                // SubmitFile. Whatever the Type, the button is enabled again afterwards.
                case 1251:
                    Messages.MessageData convertResult = Messages.GetStruct4MsgParam(m.WParam);
                    if (convertResult.Type == 1)
                        Functions.MsgBox(convertResult.StrParam1, "错误", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, false, null, null);
                    else if (convertResult.Type == 0)
                        SubmitFile();
                    btnSubmit.Enabled = true;

                    break;

                // These numbers have their payload read and dropped without any change to the
                // form.
                case 1285:
                case 1288:
                case 1289:
                case 1290:
                case 1292:
                    Messages.GetStruct4MsgParam(m.WParam);
                    break;

                case 1291:
                    break;

            }

            base.WndProc(ref m);
        }

        #endregion

        #region 提交文件
  
        /// <summary>
        /// Opens frmSelectModels modally with the current script path, the record image strip and
        /// the record device info. Nothing happens after the dialog closes, whatever its result,
        /// and any exception from building or showing it is swallowed.
        /// </summary>
        private void SubmitFile()
        {
            try
            {
                frmSelectModels frm = new frmSelectModels(nowScriptFilePath, irRecord, RecordDeviceInfo);
                if (frm.ShowDialog() != DialogResult.OK) return;
            }
            catch(Exception)
            {
            }

        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// The tree is filled first, then sized and hooked, because the height and width
        /// calculations below depend on the number of nodes.
        /// </summary>
        private void frmBinaryFileView_Load(object sender, EventArgs e)
        {
            if (!ShellOpen)
                FindFile(initPath);
            else
            {
                foreach (string file in TestFilePath)
                    FindShellFile(file);
            }           

            tvFiles.SelectedImageIndex = -1;
            // Only root nodes count here because all of them start collapsed. For example, 12
            // roots at an ItemHeight of 18 give a height of 216, and the expand and collapse
            // handlers adjust it from there. The tree is sized to its content so that pnlLeft,
            // which has AutoScroll, does the scrolling.
            tvFiles.Height = tvFiles.ItemHeight * tvFiles.Nodes.Count;
            SetTreeViewWidth();

            // Both image strips report to FlpScroll, which keeps their vertical positions in step.
            irRecord.GetFlowLayoutPanel().Scroll += new ScrollEventHandler(FlpScroll);
            irRun.GetFlowLayoutPanel().Scroll += new ScrollEventHandler(FlpScroll);

            _treeViewManager = new ScrollBarManager(tvFiles, SB.SB_HORZ);
        }

        private void frmBinaryFileView_Shown(object sender, EventArgs e)
        {
            // An empty initPath only occurs when paths come from the file list. In that case the
            // first root is selected and loaded right away. With a folder, tvFiles_BeforeSelect
            // cancels the first automatic selection instead, so nothing loads until a node is
            // clicked.
            if (string.IsNullOrEmpty(initPath))
            {

                if (tvFiles.Nodes.Count > 0)
                {
                    tvFiles.SelectedNode = this.tvFiles.Nodes[0];
                    ShowTestFileInfo(tvFiles.Nodes[0]);
                }

            }
        }

        //录制与执行flowLayoutPanle滚动
        private void FlpScroll(object sender, ScrollEventArgs e)
        {
            // Copies the vertical scroll position of whichever strip scrolled onto the other one,
            // so record and run screenshots stay level. Setting Value outside the other panel's
            // Minimum..Maximum range throws, and the empty catch drops that case.
            try
            {
                FlowLayoutPanel flp = irRun.GetFlowLayoutPanel();
                FlowLayoutPanel defflpinto = irRecord.GetFlowLayoutPanel();
                FlowLayoutPanel flpinto = (FlowLayoutPanel)sender;
                if (flpinto.Equals(defflpinto))
                {
                    flp.VerticalScroll.Value = defflpinto.VerticalScroll.Value;
                }
                else if (flpinto.Equals(flp))
                {
                    defflpinto.VerticalScroll.Value = flp.VerticalScroll.Value;
                }
            }
            catch { }
        }
        #endregion

        #region "查找脚本文件"

        /// <summary>
        /// 查找文件
        /// </summary>
        public void FindFile(string dirPath)
        {
            try{
                // Builds a two-level tree. Each file with FILE_NAME_NEW_EXTENSION in dirPath
                // becomes a root with Tag 1 and image 0. Each file with FILE_NAME_EXTENSION in its
                // result folder becomes a child with Tag 2 and image 1. Name stores the full path
                // and Tag the kind, which ShowTestFileInfo casts to int. Any exception ends the
                // scan but keeps the nodes added so far.
                DirectoryInfo theFolder = new DirectoryInfo(dirPath);

                //先取出所有原始脚本
                foreach (FileInfo file in theFolder.GetFiles("*" + Constant.FILE_NAME_NEW_EXTENSION))
                {
                    TreeNode rootNode = new TreeNode();
                    rootNode.Text = Path.GetFileNameWithoutExtension(file.FullName);
                    rootNode.Name = file.FullName;
                    rootNode.Tag = 1;
                    rootNode.ImageIndex = 0;
                    rootNode.SelectedImageIndex = 0;

                    tvFiles.Nodes.Add(rootNode);

                    // The result folder is named after the script without its extension. For
                    // example, a script file called demo has its reports under the run-result
                    // directory in a subfolder named demo.
                    string resultDir = Path.Combine(Common.GetRunResultDirPath(), rootNode.Text);
                    if (!Directory.Exists(resultDir)) continue;

                    DirectoryInfo dir = new DirectoryInfo(resultDir);
                    foreach (FileInfo resultFile in dir.GetFiles("*" + Constant.FILE_NAME_EXTENSION))
                    {
                        TreeNode subNode = new TreeNode();
                        subNode.Text = Path.GetFileNameWithoutExtension(resultFile.FullName);
                        subNode.Name = resultFile.FullName;
                        subNode.Tag = 2;
                        subNode.ImageIndex = 1;
                        subNode.SelectedImageIndex = 1;
                        rootNode.Nodes.Add(subNode);
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// 查找文件
        /// </summary>
        public void FindShellFile(string file)
        {
            try
            {
                // Places one path in the tree, choosing the case by substring tests on the
                // directory. If the configured script path contains the directory, the file
                // becomes a script root with its reports. If the directory contains the configured
                // run path, the file becomes a report root with image 1. Any other file becomes a
                // report root with image 2. Report roots have no parent, so InitInfos leaves the
                // record side alone for them.
                string fileDir = Path.GetDirectoryName(file);

                TreeNode rootNode;

                if (GlobalVars.m_sys_config.FileScriptPath.IndexOf(fileDir) != -1)
                {
                    rootNode = new TreeNode();
                    rootNode.Text = Path.GetFileNameWithoutExtension(file);
                    rootNode.Name = file;
                    rootNode.Tag = 1;
                    rootNode.ImageIndex = 0;
                    rootNode.SelectedImageIndex = 0;

                    tvFiles.Nodes.Add(rootNode);

                    string resultDir = Path.Combine(Common.GetRunResultDirPath(), rootNode.Text);
                    // A return rather than a continue, because only one file is handled per call.
                    if (!Directory.Exists(resultDir)) return;

                    DirectoryInfo dir = new DirectoryInfo(resultDir);
                    foreach (FileInfo resultFile in dir.GetFiles("*" + Constant.FILE_NAME_EXTENSION))
                    {
                        TreeNode subNode = new TreeNode();
                        subNode.Text = Path.GetFileNameWithoutExtension(resultFile.FullName);
                        subNode.Name = resultFile.FullName;
                        subNode.Tag = 2;
                        subNode.ImageIndex = 1;
                        subNode.SelectedImageIndex = 1;
                        rootNode.Nodes.Add(subNode);
                    }
                }
                else if (fileDir.IndexOf(GlobalVars.m_sys_config.FileRunPath) != -1)
                {
                    rootNode = new TreeNode();
                    rootNode.Text = Path.GetFileNameWithoutExtension(file);
                    rootNode.Name = file;
                    rootNode.Tag = 2;
                    rootNode.ImageIndex = 1;
                    rootNode.SelectedImageIndex = 1;

                    tvFiles.Nodes.Add(rootNode);
                }
                else
                {
                    rootNode = new TreeNode();
                    rootNode.Text = Path.GetFileNameWithoutExtension(file);
                    rootNode.Name = file;
                    rootNode.Tag = 2;
                    rootNode.ImageIndex = 2;
                    rootNode.SelectedImageIndex = 2;


                    tvFiles.Nodes.Add(rootNode);
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        #endregion

        /// <summary>
        /// 退出
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 辅助方法

        /// <summary>
        /// Maps an SDK level, as a string, to an Android release label. Rows are searched in order,
        /// and the first column must be unique for a lookup to be meaningful.
        /// </summary>
        private string[,] _versionValues = { 
                                               {"3","Android 1.5"},
                                               {"4","Android 1.6"},
                                               {"5","Android 2.0"},
                                               {"6","Android 2.0.1"},
                                               {"7","Android 2.1"},
                                               {"8","Android 2.2"},
                                               {"9","Android 2.3"},
                                               {"10","Android 2.3.4"},
                                               {"11","Android 3.0"},
                                               {"12","Android 3.1"},
                                               {"13","Android 3.2"},
                                               {"14","Android 4.0"},
                                               {"15","Android 4.0.3"},
                                               {"16","Android 4.1"},
                                               {"17","Android 4.2"},
                                               {"18","Android 4.3"},
                                               {"19","Android 4.4"},
                                           };

        /// <summary>
        /// 设置版本值
        /// </summary>
        private string SetVersionValue(string sdkVer)
        {
            String resultString = sdkVer;
            // Length / Rank gives the row count because each row has exactly two columns and Rank
            // is 2: 34 elements / 2 = 17 rows. For example, "16" returns "Android 4.1", while "21"
            // has no row and comes back unchanged as "21".
            for (int i = 0; i < _versionValues.Length / _versionValues.Rank; i++)
            {
                if (_versionValues[i, 0] == sdkVer)
                {
                    resultString = _versionValues[i, 1];
                    break;
                }
            }
            return resultString;
        }


        /// <summary>
        /// 读取节点信息
        /// </summary>
        /// <param name="fileKind">是录制还是执行1.录制2.执行</param>
        private void ReadSummary(DeviceInfo di, MemFileInfo fi, int fileKind)
        {
            // Runs on the parse thread. The XML load sits outside the try, so malformed XML goes
            // up to ParseDataFile's catch, which shows an error box. A fresh SummaryDevice is
            // created for each call, so fields that are missing or not numeric keep that new
            // object's defaults rather than values from a previous file.
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while the entry is
            // parsed.
            doc.XmlResolver = null;
            doc.InnerXml = Encoding.UTF8.GetString(fi.FileData);

            try
            {
                #region 设备详情

                di.SummaryDevice = new SummaryDevice();
                di.SummaryDevice.SerialNumber = XmlHelper.GetNodeValue(doc, "serialNumber");
                di.SummaryDevice.Imei = XmlHelper.GetNodeValue(doc, "imei");
                di.SummaryDevice.SyspfName = XmlHelper.GetNodeValue(doc, "sysPF");
                di.SummaryDevice.DeviceMark = XmlHelper.GetNodeValue(doc, "deviceMark");
                try { di.SummaryDevice.SdkVer = int.Parse(XmlHelper.GetNodeValue(doc, "sdkver")); }
                catch { }
                di.SummaryDevice.ReleaseVer = XmlHelper.GetNodeValue(doc, "release");
                di.SummaryDevice.BrandName = XmlHelper.GetNodeValue(doc, "brand");
                di.SummaryDevice.ModelName = XmlHelper.GetNodeValue(doc, "model");
                // dpiWidth and dpiHeight are form fields shared by both kinds, so the last file
                // parsed sets them. If either value fails to parse, both are reset to 0, which
                // blocks btnSubmit_Click.
                try
                {
                    dpiWidth = int.Parse(XmlHelper.GetNodeValue(doc, "dpiWidth"));
                    dpiHeight = int.Parse(XmlHelper.GetNodeValue(doc, "dpiHeight"));
                    di.SummaryDevice.DpiWidth = dpiWidth;
                    di.SummaryDevice.DpiHeight = dpiHeight;
                }
                catch
                {
                    dpiHeight = 0;
                    dpiWidth = 0;
                }
                try
                {
                    di.SummaryDevice.MemFree = int.Parse(XmlHelper.GetNodeValue(doc, "freeMem"));
                    di.SummaryDevice.MemTotal = int.Parse(XmlHelper.GetNodeValue(doc, "totalMem"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.RomAvail = int.Parse(XmlHelper.GetNodeValue(doc, "freeRom"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.RamAvail = int.Parse(XmlHelper.GetNodeValue(doc, "freeRam"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.SdCardAvail = int.Parse(XmlHelper.GetNodeValue(doc, "freesd"));
                }
                catch { }

                try
                {
                    di.SummaryDevice.sdCardTotal = int.Parse(XmlHelper.GetNodeValue(doc, "totalSd"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.MemOccupyMax = int.Parse(XmlHelper.GetNodeValue(doc, "maxmem"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.MemOccupyMin = int.Parse(XmlHelper.GetNodeValue(doc, "minmem"));
                }
                catch { }
                di.SummaryDevice.CpuInfo = XmlHelper.GetNodeValue(doc, "cpuinfo");
                try
                {
                    di.SummaryDevice.CpuNumbers = int.Parse(XmlHelper.GetNodeValue(doc, "cpunum"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.CpuFreq = int.Parse(XmlHelper.GetNodeValue(doc, "cpufrequency"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.CpuOccupyMax = int.Parse(XmlHelper.GetNodeValue(doc, "maxcpu"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.CpuOccupyMin = int.Parse(XmlHelper.GetNodeValue(doc, "mincpu"));
                }
                catch { }
                di.SummaryDevice.Ip = XmlHelper.GetNodeValue(doc, "ip");
                di.SummaryDevice.MacAddress = XmlHelper.GetNodeValue(doc, "macAddress");
                di.SummaryDevice.NetType = XmlHelper.GetNodeValue(doc, "networkType");
                di.SummaryDevice.OperatorCode = XmlHelper.GetNodeValue(doc, "operatorcode");
                di.SummaryDevice.NetworkOperatorName = XmlHelper.GetNodeValue(doc, "networkOperatorName");
                try
                {
                    di.SummaryDevice.NetSpeedUpMax = float.Parse(XmlHelper.GetNodeValue(doc, "maxUploadSpeed"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.NetSpeedUpMin = float.Parse(XmlHelper.GetNodeValue(doc, "minUploadSpeed"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.NetSpeedUp = float.Parse(XmlHelper.GetNodeValue(doc, "avgUploadSpeed"));
                }
                catch { }
                try
                {
                    di.SummaryDevice.NetFlow = float.Parse(XmlHelper.GetNodeValue(doc, "netFlowTotal"));
                }
                catch { }

                #endregion

                // An exception from this point on skips the remaining requirement and application
                // fields. ShowDeviceInfo still runs afterwards because it sits outside the try.
                di.SummaryRequire.TestId = XmlHelper.GetNodeValue(doc, "testID");
                di.SummaryRequire.TestName = XmlHelper.GetNodeValue(doc, "testName");
                try
                {
                    di.SummaryRequire.TestType = int.Parse(XmlHelper.GetNodeValue(doc, "testType"));
                }
                catch
                {
                    // A missing or non-numeric testType falls back to 2.
                    di.SummaryRequire.TestType = 2;
                }
                try
                {
                    di.SummaryRequire.RecordTimeLen = int.Parse(XmlHelper.GetNodeValue(doc, "recordTimeLen"));
                }
                catch { }

                #region 应用详情

                // Whether an Application element exists decides whether SummaryApplication is
                // null. A null there disables lblDetailApp and, for scripts, keeps btnSubmit
                // disabled.
                XmlNode nodeApp = XmlHelper.GetNodeByName(doc, "Application");
                di.SummaryApplication = null;
                if (nodeApp != null)
                {
                    di.SummaryApplication = new SummaryApplication();
                    try
                    {
                        di.SummaryApplication.InstallAlways = int.Parse(XmlHelper.GetNodeValue(doc, "installalways"));
                    }
                    catch { }
                    di.SummaryApplication.PackageName = XmlHelper.GetNodeValue(doc, "packageName");
                    di.SummaryApplication.StartPath = XmlHelper.GetNodeValue(doc, "fileStartPath");
                    di.SummaryApplication.AppLocalPath = XmlHelper.GetNodeValue(doc, "appLocalPath");
                    di.SummaryApplication.AppRemoteUrl = XmlHelper.GetNodeValue(doc, "appRemoteUrl");
                    di.SummaryApplication.FileMd5Value = XmlHelper.GetNodeValue(doc, "fileMd5");
                    di.SummaryApplication.AppName = XmlHelper.GetNodeValue(doc, "appName");
                    di.SummaryApplication.IosBundleName = XmlHelper.GetNodeValue(doc, "bundleName");
                    di.SummaryApplication.AppVersion = XmlHelper.GetNodeValue(doc, "appVer");
                    try
                    {
                        di.SummaryApplication.AppFileSize = int.Parse(XmlHelper.GetNodeValue(doc, "appSize"));
                    }
                    catch { }
                    try
                    {
                        di.SummaryApplication.AppMinSdkVer = int.Parse(XmlHelper.GetNodeValue(doc, "minSdkVer"));
                    }
                    catch { } 
                }
                else
                {
                    di.SummaryApplication = null;
                }

                ShowAppInfo(di, fileKind);

                #endregion
            }
            catch (Exception)
            {
            }

            // Placed outside the try so the device labels are refreshed even after a partial
            // parse.
            ShowDeviceInfo(di, fileKind);
        }

        /// <summary>
        /// 设置树，宽度
        /// </summary>
        private void SetTreeViewWidth()
        {
            // When the tree is taller than pnlLeft, the panel shows a vertical bar, so 20 px are
            // left for it; otherwise 4 px cover padding and border. With pnlLeft at 263 wide, the
            // tree becomes 243 or 259.
            if (tvFiles.Height > pnlLeft.Height)
            {
                tvFiles.Width = pnlLeft.Width - 20;
            }
            else
            {
                tvFiles.Width = pnlLeft.Width - 4;
            }

        }

        #endregion

        #region 事件处理

        #region 树操作

        /// <summary>
        /// 树收缩后事件
        /// </summary>
        private void tvFiles_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Only direct children are subtracted, which is enough because the tree is at most two
            // levels deep. For example, 3 reports at an ItemHeight of 18 shrink the tree by 54.
            tvFiles.Height = tvFiles.Height - tvFiles.ItemHeight * e.Node.Nodes.Count;
            SetTreeViewWidth();
        }

        /// <summary>
        /// 树扩展后事件
        /// </summary>
        private void tvFiles_AfterExpand(object sender, TreeViewEventArgs e)
        {
            tvFiles.Height = tvFiles.Height + (e.Node.Nodes.Count) * tvFiles.ItemHeight;
            SetTreeViewWidth();
        }

        /// <summary>
        /// Lets the first selection attempt through only when the form was opened from a file list.
        /// After the first attempt every selection passes.
        /// </summary>
        private bool IsFirstSeclect = true;
        /// <summary>
        /// 选择脚本开启树状后选中第一个节点
        /// </summary>
        private void tvFiles_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (IsFirstSeclect)
            {
                if (!string.IsNullOrEmpty(initPath))
                    e.Cancel = true;
                IsFirstSeclect = false;
            }
        }

        /// <summary>
        /// Scrolls pnlLeft against the wheel delta, which is usually ±120 per notch, and clamps the
        /// result to the bar's range. For example, Value 50 and Delta -120 give 170, unless 170
        /// reaches Maximum, in which case Maximum is used. When the position did not change, the
        /// panel is repainted.
        /// </summary>
        private void Panel_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                int _increment = e.Delta;

                int _vsvalue = pnlLeft.VerticalScroll.Value;
                if (_vsvalue - _increment <= pnlLeft.VerticalScroll.Minimum)
                    pnlLeft.VerticalScroll.Value = pnlLeft.VerticalScroll.Minimum;
                else if (_vsvalue - _increment >= pnlLeft.VerticalScroll.Maximum)
                    pnlLeft.VerticalScroll.Value = pnlLeft.VerticalScroll.Maximum;
                else
                    pnlLeft.VerticalScroll.Value -= _increment;
                if (pnlLeft.VerticalScroll.Value == _vsvalue)
                {
                    pnlLeft.Refresh();
                    pnlLeft.Invalidate();
                    pnlLeft.Update();
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// 左侧面板点击
        /// </summary>
        private void pnlFiles_MouseClick(object sender, MouseEventArgs e)
        {
            pnlFiles.Focus();

        }

        /// <summary>
        /// 文件浏览区域鼠标移动选中
        /// </summary>
        private void tvFiles_MouseMove(object sender, MouseEventArgs e)
        {
            pnlFiles.Focus();
        }



        /// <summary>
        /// 选择脚本树
        /// </summary>
        private void tvFiles_MouseDown(object sender, MouseEventArgs e)
        {
            // A hit test, rather than selection events, drives loading, so any mouse button both
            // selects and loads the node. That includes the right click that opens cmsDirOpen,
            // whose items act on SelectedNode. Expanding the node afterwards fires AfterExpand,
            // which grows the tree's height.
            TreeNode node = tvFiles.GetNodeAt(e.X, e.Y);

            if (node == null) return;

            tvFiles.SelectedNode = node;
            if (node != null)
            {
                ShowTestFileInfo(node);

                node.Expand();
            }
        }

        /// <summary>
        /// Target signature for BeginInvoke, which runs ParseDataFile on a pool thread.
        /// </summary>
        private delegate void DelegateParseDataFile(int fileKind, string path);

        /// <summary>
        /// 解析文件依次进行
        /// </summary>
        private readonly object parseLock = new object();

        /// <summary>
        /// 解析期间是否已选中其它脚本（fileKind=1）或报告（fileKind=2）
        /// </summary>
        private bool IsOtherFileChosen(int fileKind, string path)
        {
            // Compares path with the path InitInfos last stored for the same kind. For example,
            // clicking script A and then script B sets recordString to B, so a parse of A that is
            // still queued or running stops.
            return path != (fileKind == 1 ? runNodeOption.recordString : runNodeOption.runString);
        }

        /// <summary>
        /// 显示脚本操作界面
        /// </summary>
        private void ShowTestFileInfo(TreeNode node)
        {
            // node.Tag must be the int 1 or 2 set when the tree was built. btnRun only needs a
            // login, not a parsed file.
            nowScriptFilePath = node.Name;
            int fileKind = (int)node.Tag;

            if (GlobalVars.m_login_ok)
                btnRun.Enabled = true;
            else
                btnRun.Enabled = false;

            // True means this exact file is already displayed, so no new parse is started.
            if (InitInfos(fileKind, node)) return;

            DelegateParseDataFile parse = new DelegateParseDataFile(ParseDataFile);
            // The parse runs off the UI thread so the window stays responsive. Every control
            // change it makes goes through the Invoke-based helpers.
            parse.BeginInvoke(fileKind, nowScriptFilePath, null, null);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private bool InitInfos(int fileKind, TreeNode node)
        {
            // Clears panels that would otherwise show data for a different file. Picking a new
            // script clears both the record side and the run side, because reports belong to their
            // script. Picking a report clears the record side when its parent is not the script on
            // show, and clears the run strip when it is a different report. The run-side text
            // labels are not blanked in the report case; ReadSummary overwrites them.
            bool ret = false;

            if (fileKind == 1)
            {
                if (node.Name == this.runNodeOption.recordString)
                {
                    ret = true;
                }
                else
                {
                    btnSubmit.Enabled = false;
                    btnDetailDevice1.Enabled = false;
                    btnRecordLogsView.Enabled = false;

                    lblAppName.Text = "";
                    lblPackageName.Text = "";
                    lblFileSize.Text = "";
                    lblMinVer.Text = "";
                    lblVersion.Text = "";

                    lblSdkVer1.Text = "";
                    lblBrandName1.Text = "";
                    lblScreenDpi1.Text = "";
          
                    lblMem1.Text = "";
                    lblSdCard1.Text = "";

                    lblCpuInfo1.Text = "";
                    lblCpuFreq1.Text = "";
                    lblNetType1.Text = "";
                    lblOperatorCode1.Text = "";

                    irRecord.GetFlowLayoutPanel().Controls.Clear();
                    RecordDeviceInfo.SummaryDevice = null;

                    btnDetailDevice2.Enabled = false;
                    btnRunLogsView.Enabled = false;

                    lblSdkVer2.Text = "";
                    lblBrandName2.Text = "";
                    lblScreenDpi2.Text = "";

                    lblMem2.Text = "";
                    lblSdCard2.Text = "";

                    lblCpuInfo2.Text = "";
                    lblCpuFreq2.Text = "";
                    lblNetType2.Text = "";
                    lblOperatorCode2.Text = "";

                    irRun.GetFlowLayoutPanel().Controls.Clear();
                    RunDeviceInfo.SummaryDevice = null;

                    runNodeOption.runString = "";
                    RunLogs = null;
                    btnRunLogsView.Enabled = false;
                }

                // Stored even when unchanged, so IsOtherFileChosen always compares against the
                // latest click.
                runNodeOption.recordString = node.Name;
            }
            if (fileKind == 2)
            {
                // A report shown as a root has no Parent, so this block is skipped and the record
                // side stays as it was.
                if (node.Parent != null && node.Parent.Name != this.runNodeOption.recordString)
                {
                    btnSubmit.Enabled = false;
                    btnDetailDevice1.Enabled = false;
                    btnRecordLogsView.Enabled = false;

                    lblAppName.Text = "";
                    lblPackageName.Text = "";
                    lblFileSize.Text = "";
                    lblMinVer.Text = "";
                    lblVersion.Text = "";

                    lblSdkVer1.Text = "";
                    lblBrandName1.Text = "";
                    lblScreenDpi1.Text = "";

                    lblMem1.Text = "";
                    lblSdCard1.Text = "";

                    lblCpuInfo1.Text = "";
                    lblCpuFreq1.Text = "";
                    lblNetType1.Text = "";
                    lblOperatorCode1.Text = "";

                    irRecord.GetFlowLayoutPanel().Controls.Clear();
                    RecordDeviceInfo.SummaryDevice = null;

                    runNodeOption.recordString = "";
                    RecordLogs = null;
                }

                if (node.Name == this.runNodeOption.runString)
                {
                    ret = true;
                }
                else
                {
                    irRun.GetFlowLayoutPanel().Controls.Clear();
                    RunDeviceInfo.SummaryDevice = null;
                }

                runNodeOption.runString = node.Name;
            }

            return ret;
        }

        /// <summary>
        /// 显示应用程序信息
        /// </summary>
        private void ShowAppInfo(DeviceInfo di, int fileKind)
        {
            // Called from the parse thread, so every change goes through the Set* helpers.
            // lblDetailApp follows whether application info exists.
            SetLabelEnabled(lblDetailApp, di.SummaryApplication != null);
            if (di.SummaryApplication == null) return;
            SetLabelText(lblAppName, di.SummaryApplication.AppName);
            SetLabelText(lblPackageName, di.SummaryApplication.PackageName);
            try
            {
                SetLabelText(lblFileSize, di.SummaryApplication.AppFileSize.ToString());
            }
            catch
            {
                SetLabelText(lblFileSize, "");
            }
            try
            {
                // For example, an AppMinSdkVer of 14 maps to "Android 4.0" and gives "V Android
                // 4.0 以上". The label is visible only when the platform name is exactly "android";
                // an exception anywhere in these steps blanks it instead.
                string strSdkVer = SetVersionValue(di.SummaryApplication.AppMinSdkVer.ToString());
                SetLabelText(lblMinVer, string.Format("V {0} 以上", strSdkVer));
                bool isAndroid = "android".Equals(di.SummaryDevice.SyspfName);
                SetLabelVisible(lblMinVer, isAndroid);
            }
            catch
            {
                SetLabelText(lblMinVer, "");
            }

            SetLabelText(lblVersion, di.SummaryApplication.AppVersion);

        }

        private delegate void DelegateSetLabelEnabled(Label label, bool value);

        /// <summary>
        /// 设置label可用
        /// </summary>
        private  void SetLabelEnabled(Label label, bool value)
        {
            // When called off the UI thread, re-calls itself through the label's synchronous
            // Invoke, so the caller waits until the change is applied. SetLabelVisible and
            // SetLabelText below use the same pattern.
            if (label.InvokeRequired)
            {
                DelegateSetLabelEnabled del = new DelegateSetLabelEnabled(SetLabelEnabled);
                label.Invoke(del, new object[] { label, value });
            }
            else
            {
                label.Enabled = value;
            }
        }

        private delegate void DelegateSetLabelVisible(Label label, bool value);

        /// <summary>
        /// 设置label可见
        /// </summary>
        private void SetLabelVisible(Label label, bool value)
        {
            if (label.InvokeRequired)
            {
                DelegateSetLabelVisible del = new DelegateSetLabelVisible(SetLabelVisible);
                label.Invoke(del, new object[] { label, value });
            }
            else
            {
                label.Visible = value;
            }
        }

        private delegate void DelegateShowAppInfo(Label label, string value);

        /// <summary>
        /// 跨线程修改label
        /// </summary>
        private void SetLabelText(Label label, string value)
        {
            if (label.InvokeRequired)
            {
                DelegateShowAppInfo del = new DelegateShowAppInfo(SetLabelText);
                label.Invoke(del, new object[] { label, value });
            }
            else
            {
                // Equal text is not assigned again, so an unchanged label is not updated a second
                // time.
                if (label.Text.Equals(value))
                {
                    return;
                }
                label.Text = value;
            }
        }

        /// <summary>
        /// 解析文件
        /// </summary>
        private  void ParseDataFile(int fileKind, string path)
        {
            // Holds parseLock for the whole parse and releases it in the finally block, so a
            // failure cannot leave the lock held. The first staleness check lets a parse that
            // queued behind another one return without any work.
            System.Threading.Monitor.Enter(parseLock);
            try
            {
                if (IsOtherFileChosen(fileKind, path))
                    return;
                SetCursor(Cursors.WaitCursor);
                // Reset before reading, so a script without a non-empty data1 entry ends with this
                // flag false.
                if (fileKind == 1)
                    HasRecordScript = false;
                try
                {
                    BinaryFile binFile = new BinaryFile();

                    // The whole container is read into memory, and ReadAllFiles below fills
                    // binFile.FileIndexInfoList from it using SCRIPT_FILE_HEADER.
                    FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                    byte[] bs = new byte[fs.Length];
                    fs.Read(bs, 0, (int) fs.Length);
                    fs.Close();
                    fs.Dispose();

                    binFile.ReadAllFiles(bs, Constant.SCRIPT_FILE_HEADER);

                    string fileName = string.Empty;
                    LogsClear(fileKind);

                    // The first pass only counts entries with FileType 4, so that AddImage
                    // receives the total number of images before the first one is added.
                    int imgCount = 0;
                    foreach (MemFileInfo fileIndexInfo in binFile.FileIndexInfoList)
                    {
                        fileName = Encoding.Default.GetString(fileIndexInfo.FileName).Trim();
                        fileName = fileName.Replace(Constant.FILE_NAME_NEW_EXTENSION, "");
                        if (fileIndexInfo.FileType == 4)
                            imgCount++;
                    }

                    if (fileKind == 1)
                        RecordLogs = null;
                    else if (fileKind == 2)
                        RunLogs = null;
                    // The second pass checks on every entry whether a newer file was picked, and
                    // stops adding images or logs for a file that is no longer wanted.
                    foreach (MemFileInfo fileIndexInfo in binFile.FileIndexInfoList)
                    {
                        if (IsOtherFileChosen(fileKind, path))
                            break;
                        fileName = Encoding.Default.GetString(fileIndexInfo.FileName).Trim();
                        // Entry names are matched with FILE_NAME_EXTENSION removed; for example,
                        // devstate followed by that extension becomes devstate. Names are decoded
                        // with Encoding.Default here, but GetImageNote decodes them as UTF-8.
                        fileName = fileName.Replace(Constant.FILE_NAME_EXTENSION, "");

                        if (fileIndexInfo.FileType == 4)
                        {
                            // The note is looked up by the image's own entry name in the header
                            // XML entry of the same container.
                            Image image = new Bitmap(new MemoryStream(fileIndexInfo.FileData));
                            string sNote = GetImageNote(binFile.FileIndexInfoList,
                                                            Encoding.UTF8.GetString(fileIndexInfo.FileName));

                            AddImage(fileKind, image, sNote, imgCount);

                        }
                        else if (fileName == "devstate")
                        {
                            if (fileKind == 1)
                                ReadSummary(RecordDeviceInfo, fileIndexInfo, fileKind);
                            else if (fileKind == 2)
                                ReadSummary(RunDeviceInfo, fileIndexInfo, fileKind);
                        }
                        else if (fileName == "runlog")
                        {
                            GetLogs(fileKind, fileIndexInfo.FileData);
                        }else if (fileName == "data1" && fileKind==1 )
                        {
                            HasRecordScript = fileIndexInfo.FileData.Length > 0;
                        }

                        
                    }

                    // Runs after all entries are read, so the log and device-detail controls
                    // reflect what was found. In the error case this step is skipped, but the
                    // cursor is still reset.
                    SetLabelEnabled();

                }
                catch (Exception ex)
                {
                    this.Invoke(new MethodInvoker(() => Functions.MsgBox("读取文件发生错误:" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                }

                // Only a script parse can change the submit button, because it depends on
                // record-side data alone.
                if (fileKind == 1)
                SetButtonEnable();
                SetCursor(Cursors.Default);
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(parseLock);
            }
        }

        /// <summary>
        /// 显示设备信息
        /// </summary>
        /// <param name="di"></param>
        /// <param name="fileKind"></param>
        private void ShowDeviceInfo(DeviceInfo di, int fileKind)
        {
            // Memory values are divided by 1024 before being shown in MB; for example, MemFree
            // 524288 shows as 512 MB. SD values are shown unchanged. A CpuFreq of 1200 with 4 CPUs
            // reads "1200 MHz * 4". The operator name replaces the operator code when it is not
            // empty. The SD rows are visible only for the "android" platform.
            if (fileKind == 1)
            {
                SetLabelText(lblSdkVer1, di.SummaryDevice.ReleaseVer);
                SetLabelText(lblBrandName1, di.SummaryDevice.BrandName + " " + di.SummaryDevice.ModelName);
                SetLabelText(lblScreenDpi1, di.SummaryDevice.DpiWidth.ToString() + " x " + di.SummaryDevice.DpiHeight.ToString());

                SetLabelText(lblMem1, (di.SummaryDevice.MemFree / 1024) + " MB / " + (di.SummaryDevice.MemTotal / 1024) + " MB");
                SetLabelText(lblSdCard1, (di.SummaryDevice.SdCardAvail) + " MB / " + (di.SummaryDevice.sdCardTotal) + " MB");

                SetLabelText(lblCpuInfo1, di.SummaryDevice.CpuInfo);
                SetLabelText(lblCpuFreq1, di.SummaryDevice.CpuFreq + " MHz");
                if (di.SummaryDevice.CpuNumbers > 0)
                    SetLabelText(lblCpuFreq1, lblCpuFreq1.Text + " * " + di.SummaryDevice.CpuNumbers.ToString());

                SetLabelText(lblNetType1, di.SummaryDevice.NetType);
                SetLabelText(lblOperatorCode1, di.SummaryDevice.OperatorCode);
                if (!string.IsNullOrEmpty(di.SummaryDevice.NetworkOperatorName))
                    SetLabelText(lblOperatorCode1, di.SummaryDevice.NetworkOperatorName);

                bool isAndroid = "android".Equals(di.SummaryDevice.SyspfName);

                SetLabelVisible(label15, isAndroid);
                SetLabelVisible(lblSdCard1, isAndroid);
            }
            else if (fileKind == 2)
            {
                try
                {
                    SetLabelText(lblSdkVer2, di.SummaryDevice.ReleaseVer);
                    SetLabelText(lblBrandName2, di.SummaryDevice.BrandName + " " + di.SummaryDevice.ModelName);
                    SetLabelText(lblScreenDpi2, di.SummaryDevice.DpiWidth.ToString() + " x " + di.SummaryDevice.DpiHeight.ToString());

                    SetLabelText(lblMem2, (di.SummaryDevice.MemFree / 1024) + " MB / " + (di.SummaryDevice.MemTotal / 1024) + " MB");
                    SetLabelText(lblSdCard2, (di.SummaryDevice.SdCardAvail) + " MB / " + (di.SummaryDevice.sdCardTotal) + " MB");

                    SetLabelText(lblCpuInfo2, di.SummaryDevice.CpuInfo);
                    SetLabelText(lblCpuFreq2, di.SummaryDevice.CpuFreq + " MHz");
                    if (di.SummaryDevice.CpuNumbers > 0)
                        SetLabelText(lblCpuFreq2, lblCpuFreq2.Text + " * " + di.SummaryDevice.CpuNumbers.ToString());

                    SetLabelText(lblNetType2, di.SummaryDevice.NetType);
                    SetLabelText(lblOperatorCode2, di.SummaryDevice.OperatorCode);
                    if (!string.IsNullOrEmpty(di.SummaryDevice.NetworkOperatorName))
                        SetLabelText(lblOperatorCode2, di.SummaryDevice.NetworkOperatorName);

                    bool isAndroid = "android".Equals(di.SummaryDevice.SyspfName);
                    SetLabelVisible(label38, isAndroid);
                    SetLabelVisible(lblSdCard2, isAndroid);
                }
                catch(Exception)
                {
                }
            }

        }

        /// <summary>
        /// 清除日志
        /// </summary>
        private void LogsClear(int fileKind)
        {
            // Drops the logs of one kind before a parse, so a file without a runlog entry leaves
            // that log button disabled.
            if (fileKind == 1)
            {
                RecordLogs = null;
            }
            else if (fileKind == 2)
                RunLogs = null;
        }

        /// <summary>
        /// 用日志填充数组
        /// </summary>
        private void GetLogs(int fileKind, byte[] data)
        {
            // Splits on '\n' only and drops empty entries, so "a\n\nb\n" gives ["a", "b"]. A '\r'
            // before each break stays at the end of its line.
            if (fileKind == 1)
            {
                RecordLogs = Encoding.UTF8.GetString(data).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            else if (fileKind == 2)
                RunLogs = Encoding.UTF8.GetString(data).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 添加图像
        /// </summary>
        private void AddImage(int fileKind, Image image, string note, int imgCount)
        {
            // Kind 1 images go to the record strip and kind 2 images to the run strip. Both calls
            // pass the total image count found in the first pass.
            if (fileKind == 1)
            {
                irRecord.ShowImage(image, note, true, imgCount);
            }
            else if (fileKind == 2)
                irRun.ShowImage(image, note, true, imgCount);
        }

        private delegate void DelegateSetControlState();
        /// <summary>
        /// 设置按钮可用性
        /// </summary>
        private void SetButtonEnable()
        {

            // Without a login the button keeps its current state. With a login it is enabled only
            // when application info exists and a non-empty data1 entry was found.
            if (GlobalVars.m_login_ok)
            {
                if (btnSubmit.InvokeRequired)
                {
                    DelegateSetControlState del = new DelegateSetControlState(SetButtonEnable);
                    btnSubmit.Invoke(del);
                }
                else
                {
                    btnSubmit.Enabled = RecordDeviceInfo.SummaryApplication == null ? false : HasRecordScript;
                }
            }
        }

        /// <summary>
        /// 设置标签可见性
        /// </summary>
        private void SetLabelEnabled()
        {
            // Each of the four controls is checked on its own and set from current state: log
            // buttons need at least one log line, and detail labels need a parsed SummaryDevice.
            if (btnRecordLogsView.InvokeRequired)
            {
                DelegateSetControlState del = new DelegateSetControlState(SetLabelEnabled);
                btnRecordLogsView.Invoke(del);
            }
            else
                btnRecordLogsView.Enabled = ((RecordLogs != null && RecordLogs.Length > 0) ? true : false);

            if (btnRunLogsView.InvokeRequired)
            {
                DelegateSetControlState del = new DelegateSetControlState(SetLabelEnabled);
                btnRunLogsView.Invoke(del);
            }
            else
                btnRunLogsView.Enabled = ((RunLogs != null && RunLogs.Length > 0) ? true : false);

            if (btnDetailDevice1.InvokeRequired)
            {
                DelegateSetControlState del = new DelegateSetControlState(SetLabelEnabled);
                btnDetailDevice1.Invoke(del);
            }
            else
                btnDetailDevice1.Enabled = (RecordDeviceInfo.SummaryDevice == null ? false : true);

            if (btnDetailDevice2.InvokeRequired)
            {
                DelegateSetControlState del = new DelegateSetControlState(SetLabelEnabled);
                btnDetailDevice2.Invoke(del);
            }
            else
                btnDetailDevice2.Enabled = (RunDeviceInfo.SummaryDevice == null ? false : true);
        }

        
        private delegate void DelegateSetCursor(Cursor cursor);
        /// <summary>
        /// 设置光标
        /// </summary>
        private void SetCursor(Cursor cursor)
        {
            // Marshals the cursor change to the UI thread, so the parse thread can show a wait
            // cursor during its work.
            if (this.InvokeRequired)
            {
                DelegateSetCursor del = new DelegateSetCursor(SetCursor);
                this.Invoke(del, new object[] { cursor });
            }
            else
            {
                this.Cursor = cursor;
            }
        }

        /// <summary>
        /// 在头描述文件中查找文件对应的注释
        /// </summary>
        private string GetImageNote(List<MemFileInfo> listfile,
                                      string imageName)
        {
            // Finds the first entry named SCRIPT_FILE_HEADER_OLD and parses it as XML. It returns
            // the note child of the first horpair element whose first child's text plus ".jpg"
            // equals imageName; for example, first child 0003 matches 0003.jpg. If there is no
            // header, no match or a parse error, it returns an empty string.
            string retSt = String.Empty;
            imageName = imageName.Replace(Constant.FILE_NAME_NEW_EXTENSION, "");
            try
            {
                foreach (MemFileInfo fileinfo in listfile)
                {
                    string fileName = Encoding.UTF8.GetString(fileinfo.FileName).Replace(Constant.FILE_NAME_NEW_EXTENSION,"");
                    if (fileName == Constant.SCRIPT_FILE_HEADER_OLD.Trim())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.InnerXml = Encoding.UTF8.GetString(fileinfo.FileData);
                        XmlNodeList segmentNodeList = doc.GetElementsByTagName("horpair");
                        foreach (XmlNode node in segmentNodeList)
                        {
                            if ((node.FirstChild.InnerText + ".jpg").Equals(imageName))
                            {
                                foreach (XmlNode subnode in node.ChildNodes)
                                {
                                    if (subnode.Name.Equals("note"))
                                    {
                                        retSt = subnode.InnerText;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            catch { }

            return retSt;
        }

        #endregion
                
        #region 处理关闭窗格
        /// <summary>
        /// 处理关闭窗格
        /// </summary>
        private void frmBinaryFileView_FormClosing(object sender, FormClosingEventArgs e)
        {
            BinaryFileViewIsShown = false;
        }

        #endregion

        #region 页面转化

        //转化

        /// <summary>
        /// 转化脚本
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Needs application info and both DPI values above 0 from the latest ReadSummary. The
            // button stays disabled after starting the conversion until WndProc handles one of the
            // conversion messages. ConvertBinaryFile receives this window's handle together with
            // the script path.
            try
            {
                if (RecordDeviceInfo.SummaryApplication != null && dpiWidth > 0 && dpiHeight > 0)
                {
                    if (string.IsNullOrEmpty(nowScriptFilePath)) return;

                    btnSubmit.Enabled = false;
                    ConvertBinaryFile cvfile = new ConvertBinaryFile(Handle, nowScriptFilePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 检查报告文件中是否有上传标识
        /// </summary>
        private bool CheckUploadFlag()
        {
            bool ret = false;

            FileStream fs = null;

            BinaryFile binFile = new BinaryFile();
            List<MemFileInfo> listfile = null;
            XmlDocument doc = null;

            try
            {

                fs = new FileStream(nowScriptFilePath, FileMode.Open, FileAccess.Read);
                byte[] bs = new byte[fs.Length];
                fs.Read(bs, 0, (int)fs.Length);
                fs.Close();

                listfile = binFile.ReadAllFiles(bs, "");
                bs = null;

                string fileName = string.Empty;
                string segmentInfo;
                foreach (MemFileInfo fileinfo in listfile)
                {
                    fileName = Encoding.Default.GetString(fileinfo.FileName).Replace(Constant.FILE_NAME_NEW_EXTENSION, "");
                    if (fileName.Equals(Constant.SCRIPT_FILE_HEADER_OLD.Trim()))
                    {
                        doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.InnerXml = Encoding.UTF8.GetString(fileinfo.FileData);
                        segmentInfo = XmlHelper.GetNodeValue(doc, "uploadFlag");

                        ret = string.IsNullOrEmpty(segmentInfo);
                    }
                }
            }
            catch { }
            finally
            {
                if (fs != null) fs.Close();
                binFile = null;
                listfile = null;
                doc = null;
            }

            return ret;
        }

        #endregion

        #region 同步账户

        private void lblLogin_Click(object sender, EventArgs e)
        {
            frmLogin flogin = new frmLogin();
            flogin.ShowDialog();
        }

        private void lblAccount_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/myaccountoffline");
            }
            catch
            {
            }
        }

        #endregion

        #region 显示日志界面
        //显示录制执行日志
        private void btnRecordLogsView_Click(object sender, EventArgs e)
        {
            // With no parsed device, SummaryDevice is null; the resulting exception is caught and
            // no log window opens. btnRunLogsView_Click behaves the same way for the run side.
            try
            {
                frmShowLogs frm = new frmShowLogs(RecordLogs, RecordDeviceInfo.SummaryDevice.SyspfName);
                frm.ShowDialog();
            }
            catch { }
        }

        private void btnRunLogsView_Click(object sender, EventArgs e)
        {
            try
            {
                frmShowLogs frm = new frmShowLogs(RunLogs, RunDeviceInfo.SummaryDevice.SyspfName);
                frm.ShowDialog();
            }
            catch { }
        }

        #endregion

        #region 详情

        //app详情
        private void lblDetailApp_Click(object sender, EventArgs e)
        {
            try
            {
                // The application belongs to the script, so a report node is resolved to its
                // parent's path. A report shown as a root uses its own path.
                string filePath = string.Empty;
                string syspfName = string.Empty;
                if (tvFiles.SelectedNode != null)
                    if (tvFiles.SelectedNode.Parent == null)
                        filePath = tvFiles.SelectedNode.Name;
                    else
                        filePath = tvFiles.SelectedNode.Parent.Name;
                SummaryApplication summaryApplication = null;
                frmDetailApp frm = null;
                // A folder-opened form always uses the record side. A form opened from a file list
                // may show only a report, so it falls back to run-side info; with neither, null
                // info and an empty platform name are passed on.
                if (!ShellOpen)
                {
                    summaryApplication = RecordDeviceInfo.SummaryApplication;
                    syspfName = RecordDeviceInfo.SummaryDevice.SyspfName;
                    frm = new frmDetailApp(summaryApplication, filePath, syspfName);
                }
                else
                {
                    if (RecordDeviceInfo.SummaryApplication != null)
                    {
                        summaryApplication = RecordDeviceInfo.SummaryApplication;
                        syspfName = RecordDeviceInfo.SummaryDevice.SyspfName;
                    }
                    else if (RunDeviceInfo.SummaryApplication != null)
                    {
                        summaryApplication = RunDeviceInfo.SummaryApplication;
                        syspfName = RunDeviceInfo.SummaryDevice.SyspfName;
                    }

                    frm = new frmDetailApp(summaryApplication, filePath, syspfName);
                }

                if (frm != null)
                    frm.ShowDialog();
            }
            catch { }
        }


        private void btnDetailDevice1_Click(object sender, EventArgs e)
        {
            try
            {
                // A null SummaryDevice is handed to the dialog as it is; any exception while
                // opening is swallowed. The run-side handler below works the same way.
                frmDetailDevice frm = new frmDetailDevice(RecordDeviceInfo.SummaryDevice);
                frm.ShowDialog();
            }
            catch { }

        }

        private void btnDetailDevice2_Click(object sender, EventArgs e)
        {
            try
            {
                frmDetailDevice frm = new frmDetailDevice(RunDeviceInfo.SummaryDevice);
                frm.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// 执行脚本
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (tvFiles.SelectedNode == null) return;

            // Sends the script's path, or for a report its parent's path, as StrParam1 to the main
            // window under message number 1252.
            Messages.MessageData data = new Messages.MessageData();
            if (tvFiles.SelectedNode.Parent == null)
                data.StrParam1 = tvFiles.SelectedNode.Name;
            else
                data.StrParam1 = tvFiles.SelectedNode.Parent.Name;

            Messages.SendMessage(GlobalVars.m_main_hwd, 1252, data, "");
        }

        #endregion

        #region ContextMenu字段

        private void cmsDirOpen_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        private void DeleteFiles(TreeNode node)
        {

            // Deletes every child report first and the script last. The first failure shows the
            // error and stops. The tree node is removed only when every delete succeeded, so after
            // a failure files already deleted stay gone while the node remains.
            string filename = string.Empty;
            foreach (TreeNode subnode in node.Nodes)
            {
                filename = subnode.Name;
                try
                {
                    File.Delete(filename);
                }
                catch (Exception ex)
                {
                    Functions.MsgBox("删除文件发生错误:" + ex.Message, "提示", MessageBoxButtons.OK,
                       MessageBoxIcon.Error, false, null, null);
                    return;
                }
            }
            filename = node.Name;
            try
            {
                File.Delete(filename);
            }
            catch (Exception ex)
            {
                Functions.MsgBox("删除文件发生错误:" + ex.Message, "提示", MessageBoxButtons.OK,
                   MessageBoxIcon.Error, false, null, null);

                return;
            }

            node.Remove();
        }

        //打开文件
        private void tsmiShow_Click(object sender, EventArgs e)
        {
            if (tvFiles.SelectedNode != null)
            {
                try
                {
                    // Explorer's /select switch opens the containing folder with the file
                    // highlighted. Quotes are stripped from the path so it stays one quoted
                    // argument.
                    System.Diagnostics.Process.Start("explorer", "/select,\"" + tvFiles.SelectedNode.Name.Replace("\"", "") + "\"");
                }
                catch { }
            }
        }

        //删除文件夹
        private void tsmiDel_Click(object sender, EventArgs e)
        {
            // A node with children gets a warning that its reports will be deleted too. Both
            // branches run the same DeleteFiles call once the prompt is confirmed.
            if (tvFiles.SelectedNode != null)
            {
                TreeNode subnode = this.tvFiles.SelectedNode;
                if (subnode.Nodes.Count != 0)
                {
                    if (Functions.MsgBox("删除脚本同时删除报告,是否确定删除？",
                    "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        return;
                    }
                    DeleteFiles(subnode);
                }
                else
                {
                    if (Functions.MsgBox("您确定要删除本文件吗？",
                    "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        return;
                    }
                    DeleteFiles(subnode);
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The scroll-bar manager is not in components, so it is disposed here separately,
                // at the same point.
                _treeViewManager.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A struct held in a field. Code writes to runNodeOption.recordString directly, which
        /// changes the stored value; a property returning it would hand back a copy.
        /// </summary>
        public struct RunNodeOption
        {
            public string recordString;
            public string runString;
        }
    }
}
