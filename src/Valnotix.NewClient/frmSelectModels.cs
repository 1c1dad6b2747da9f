/*
 * Lets the user choose target device models, a free or charged test mode and screenshots for a
 * recorded script, then drives a chain of asynchronous requests whose replies come back as window
 * messages handled in WndProc. Load asks for the app's model count by MD5. That reply may force
 * charged mode and then requests the model list, which is filtered into GlobalVars.m_model_list
 * and shown as checkboxes in two overlapping panels. OK starts script conversion. Later replies
 * request the package URL, upload the APP and/or the converted script, submit the task with
 * AddAdpt, and finally write the remote URL back into the local script. UploadType,
 * submitScriptPath and the GlobalVars flags carry state between these steps, so the steps only
 * work in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Windows.Forms;

using Valnotix.Business.ScriptHelper;
using Valnotix.Business.FileHelper;
using Valnotix.Business.Entitys;
using Valnotix.Business.Global;
using Valnotix.Business.JSONHelper;
using Valnotix.Business.JSONHelper.Entitys;
using Valnotix.NewClient.Util;
using Valnotix.NewClient.Controls;

using System.Xml;
using Valnotix.NewClient.Properties;


namespace Valnotix.NewClient
{
    public partial class frmSelectModels : BaseForm
    {
        /// <summary>
        /// 选中设备数量。
        /// </summary>
        private int _selectDeviceCount;

        /// <summary>
        /// 脚本图片对象。
        /// </summary>
        private ValnotixRotation ParameterIR;

        /// <summary>
        /// iOS 平台类型列表。
        /// </summary>
        private List<string> IosPlatformType = new List<string>() ;

        #region 字段属性

        /// <summary>
        /// 本地上传脚本文件路径。
        /// </summary>
        private string localScriptPath { get; set; }

        /// <summary>
        /// 待上传脚本文件路径。
        /// </summary>
        private string submitScriptPath { get; set; }

        /// <summary>
        /// 已选设备数量。
        /// </summary>
        public int SelectDeviceCount
        {
            get
            {
                return _selectDeviceCount;
            }
            // Every ++ or -- on this property goes through the setter, so the label changes along
            // with the stored count.
            set
            {
                _selectDeviceCount = value;
                lblSelDeviceCount.Text = _selectDeviceCount.ToString();
            }
        }

        /// <summary>
        /// Gives the recording device's resolution and platform name, the app's MD5, paths and
        /// size, the test id and the serial number used in the requests below.
        /// </summary>
        private DeviceInfo deviceInfo { get; set; }
        /// <summary>
        /// 上传类型，1、遥测APK 2、上传脚本
        /// </summary>
        public int UploadType { get; set; }

        #endregion

        /// <summary>
        /// 设备型号列表
        /// </summary>
        private List<int> modelList = new List<int>();

        #region 构造函数

        /// <summary>
        /// localpath is the script file that is converted on OK and rewritten after the task is
        /// created. ir is the caller's screenshot control. di describes the recording.
        /// </summary>
        public frmSelectModels(string localpath, ValnotixRotation ir, DeviceInfo di)
        {
            localScriptPath = localpath;
            deviceInfo = di;
            // Must run before any control is touched, because every control field is created
            // inside InitializeComponent.
            InitializeComponent();
            this.plImages.ShowBorder = true;
            this.valnotixPanel1.ShowBorder = true;

            // Puts the free panel exactly over the charged panel, so the two share one spot and
            // only the Visible toggling in the radio handlers decides which list the user sees.
            this.flpModelsFree.Location = flpModelsNoFree.Location;
            this.flpModelsFree.Width = flpModelsNoFree.Width;
            this.flpModelsFree.Height = flpModelsNoFree.Height;
           
            // Kept so the radio handlers can compare the caller's screenshot count with the 6 or
            // 20 limit. Selections made here are read from ucIR instead.
            this.ParameterIR = ir;

            this.ucIR.AddImages(ir.GetFlowLayoutPanel());

            // Without permission, the timer refreshes the selected-screenshot label every 400 ms,
            // and the recording length may rule out free mode. With permission, free mode is
            // simply preselected.
            if (!GlobalVars.m_has_permission)
            {
                this.tmImageTicks.Enabled = true;
                // RecordTimeLen is compared with 120000, which the message text reports as 2
                // minutes. At or above it, free mode is locked out.
                if (deviceInfo.SummaryRequire.RecordTimeLen >= 120000)
                {
                    this.lblNoFreeInfo.Text = string.Format("由于此脚本录制时长超过{0}分钟，遥测使用免费权限时无法完成评测，请充值后使用。", 2);
                    // Disabling rdbFree matters beyond the UI, because later code picks the mode
                    // with "Enabled && Checked". A disabled free button can never count as the
                    // active mode.
                    this.rdbFree.Enabled = false;
                    // Setting Checked raises rdbNoFree_CheckedChanged, which sets panel
                    // visibility, the picture limit and the device count. No DeviceCheck items
                    // exist yet at this point, so the count is 0.
                    this.rdbNoFree.Checked = true;
                }
                else
                {
                    // Raises rdbFree_CheckedChanged, so the free panel and the 6-picture limit are
                    // what the form starts with.
                    this.rdbFree.Checked = true;
                }
            }
            else
                this.rdbFree.Checked = true;
            
        }
        #endregion

        #region 事件处理函数

        /// <summary>
        /// 窗体显示事件处理函数。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">与事件一起发送的事件数据。</param>
        private void frmSelectModels_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the cancel flag and the shared model list before any request goes out, so
                // list replies for this dialog start from an empty list.
                GlobalVars.m_cancel_add_adpt = false;
                GlobalVars.m_model_list.Clear();

                // Shows the recording resolution, e.g. "720 x 1280", the same values
                // FilterDevcieModel compares models against.
                tbDpi.Text = string.Format("{0} x {1}", deviceInfo.SummaryDevice.DpiWidth, deviceInfo.SummaryDevice.DpiHeight);

                // Nothing is returned here. The model-count reply is handled in WndProc, and only
                // that reply requests the model list.
                JsonProxy.AppModelNumByMd5Req(new AppModelNumByMd5Req() { md5 = deviceInfo.SummaryApplication.FileMd5Value });
            }
            catch
            {
                // Any failure is swallowed, and the form stays open with no request in flight.
                ;
            }
        }

        /// <summary>
        /// 重载窗体消息处理
        /// </summary>
        /// <param name="m">消息结构</param>
        protected override void WndProc(ref Message m)
        {
            // Each handled case decodes WParam with Messages.GetStruct4MsgParam into this struct.
            // Type holds the status and StrParam1 or IntParam1 the payload.
            Messages.MessageData md;

            switch (m.Msg)
            {
                case 1292: //应用机型数量返回
                    md = Messages.GetStruct4MsgParam(m.WParam);

                    // Type 0 here means the app is over the free allowance. Free mode is disabled
                    // and charged mode forced, which raises rdbNoFree_CheckedChanged.
                    if (md.Type == 0) //成功
                    {
                        this.lblNoFreeInfo.Text = "由于此应用的数量超出免费权限个数，遥测只能使用收费权限。";
                        this.rdbFree.Enabled = false;
                        this.rdbNoFree.Checked = true;
                    }
                    else if (md.Type == 1) //成功，提示
                    {
                    }
                    else
                    {
                        // Any other status is treated as a timeout, and the shared model list is
                        // cleared. No model list is requested on this path.
                        SetInfoText("请求数据超时，请尝试点击刷新按钮，重新请求服务器数据！", 2);
                        GlobalVars.m_model_list.Clear();
                    }

                    // The model list for the recording device's platform is requested on both Type
                    // 0 and Type 1, so a forced switch to charged mode still loads models.
                    if (md.Type == 0 || md.Type == 1) //成功 或 成功带提示信息
                    {
                        //设置机型
                        JsonProxy.GetSpecimensReq(new GetSpecimensReq() { type = 1, syspfName = this.deviceInfo.SummaryDevice.SyspfName });
                    }
                    break;
                case 1289:  //设备信息返回
                    md = Messages.GetStruct4MsgParam(m.WParam);

                    // FilterDevcieModel must run before AddModels. The filter prunes
                    // GlobalVars.m_model_list in place, and AddModels builds its checkboxes from
                    // whatever is left.
                    if (md.Type == 0) //成功
                    {
                        SetInfoText("已获取到机型列表。", 0);
                        this.btnOK.Enabled = true;
                        FilterDevcieModel();

                        AddModels();

                    }
                    else //失败
                    {
                        SetInfoText("请求数据超时，请尝试点击刷新按钮，重新请求服务器数据！", 2);
                        GlobalVars.m_model_list.Clear();
                    }
                    break;
                case 1251:  //转换成二进制文件
                    md = Messages.GetStruct4MsgParam(m.WParam);
                    if (md.Type == 0) //成功
                    {
                        // StrParam1 is the converted file's path, kept for the script upload.
                        // Asking for the package URL by MD5 lets SetApkRemoteUrl decide whether
                        // the APP must be uploaded first.
                        submitScriptPath = md.StrParam1;
                        JsonProxy.GetPackageUrlByMd5(this.deviceInfo.SummaryApplication.FileMd5Value);

                        SetInfoText("已成功完成脚本转换。", 0);
                    }
                    else
                    {
                        SetInfoText(md.StrParam1, 2);
                        // btnOK_Click disabled OK before starting the conversion, so a failed
                        // conversion re-enables it to allow a retry.
                        this.btnOK.Enabled = true;
                    }
                    break;
                case 1288:  //APP下载地址返回
                    md = Messages.GetStruct4MsgParam(m.WParam);
                    // Starts the upload stage: either the APP or, if the server already has it,
                    // the script directly.
                    SetApkRemoteUrl(md);
                    break;
                case 1285:   //文件上传状态返回
                    // Upload start, progress, end and failure all arrive through this one case,
                    // and ShowUploadInfo tells them apart by Type.
                    ShowUploadInfo(Messages.GetStruct4MsgParam(m.WParam));
                    break;
                case 1290:  //请求添加适配任务
                    md = Messages.GetStruct4MsgParam(m.WParam);

                    if (md.Type == 0) //成功
                    {
                        SetInfoText("已成功创建适配任务。", 0);
                        // Writes the server URL of the APP into the devstate entry of the local
                        // script file before the success message box is shown.
                        UpdateAppRemoteUrl(this.deviceInfo.SummaryApplication.AppRemoteUrl);
                        // The success text follows the active mode, again chosen by "Enabled &&
                        // Checked", so a disabled free button never picks the free text.
                        if (this.rdbFree.Enabled && this.rdbFree.Checked)
                        {
                            Functions.MsgBox("已成功为所选机型创建适配评测任务。请前往浏览器端平台查看此次任务的下载日志，或去“我的任务”中查看结果。", "遥测 - 创建任务成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (this.rdbNoFree.Enabled && this.rdbNoFree.Checked)
                        {
                            Functions.MsgBox("已成功创建任务。此任务将不会下载到本地客户端，请在遥测平台的“我的任务”中管理此任务。", "遥测 - 创建任务成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // Opens the task list page with the user's auth token. A failure to launch
                        // it is ignored and does not stop the dialog from closing.
                        try
                        {
                            //打开网页
                            Process.Start("https://tasks.example/autoTaskList?authtoken=" + GlobalVars.m_web_authtoken);
                        }
                        catch
                        { }

                        GlobalVars.m_cancel_add_adpt = false;
                        // Setting DialogResult on a modal WinForms form closes it and returns OK
                        // to the caller.
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // On failure the dialog stays open. The lines after this branch re-enable
                        // OK on both paths.
                        SetInfoText("请添加秒数适配任务过程中发生未知错误。", 2);
                    }

                    GlobalVars.m_cancel_add_adpt = false;
                    this.btnOK.Enabled = true;
                    break;
            }
            // Every message, handled or not, is passed to the base class, so normal window
            // processing still happens.
            base.WndProc(ref m);
        }

        /// <summary>
        /// 根据本地应用程序要求过滤设备型号。
        /// 此方法用于往主窗体的列表中添加符合本方法运行时所要求的设备型号类型。
        /// </summary>
        private void FilterDevcieModel()
        {
            // Keeps only models matching the recording device. On "android" the screen resolution
            // must match. On "ios" a resolution mismatch is allowed only through the
            // name-substring exceptions below.
            try
            {
                // l is the current index into the shrinking list. After RemoveAt the next item
                // moves into slot l, so l only advances when an item is kept, and the loop runs
                // the original count times. Example [A match, B no, C match]: keep A (l=1), remove
                // B so C moves to 1, keep C (l=2).
                int l = 0;
                int cnt = GlobalVars.m_model_list.Count;
                for (int i = 0; i < cnt; i++)
                {
                    DeviceModelInfo model = GlobalVars.m_model_list[l];
                    //"android" Android设备只对应分辨率
                    if ("android".Equals(this.deviceInfo.SummaryDevice.SyspfName))
                    {
                        //判断分辨率是否符合
                        if (model.dpiWidth != this.deviceInfo.SummaryDevice.DpiWidth || model.dpiHeight != this.deviceInfo.SummaryDevice.DpiHeight)
                        {
                            GlobalVars.m_model_list.RemoveAt(l);
                        }
                        else
                        {
                            l++;
                        }
                    }
                    else if ("ios".Equals(this.deviceInfo.SummaryDevice.SyspfName))//"ios" 苹果设备，对应分辨率及机型，iPod Touch例外
                    {
                        //判断分辨率是否符合
                        if (model.dpiWidth != this.deviceInfo.SummaryDevice.DpiWidth || model.dpiHeight != this.deviceInfo.SummaryDevice.DpiHeight)
                        {
                            // A resolution mismatch removes the model unless one of the two name
                            // checks below clears isRemved.
                            bool isRemved = true;
                            //分辨率不符合，判断机型，iPod Touch单独处理
                            if ((model.modelName.IndexOf("iPod touch") != -1 || model.modelName.IndexOf("iPod Touch") != -1))
                            {
                                // Kept when the candidate model name and the recording device name
                                // both contain one of the two spellings of the same special-case
                                // substring.
                                if (this.deviceInfo.SummaryDevice.ModelName.IndexOf("iPod touch") != -1 || this.deviceInfo.SummaryDevice.ModelName.IndexOf("iPod Touch") != -1)
                                {
                                    isRemved = false;
                                }

                            }

                            // A second match on a more specific substring in both names also keeps
                            // the model.
                            if (model.modelName.IndexOf("iPod touch 6") != -1 && (this.deviceInfo.SummaryDevice.ModelName.IndexOf("iPod touch 6") != -1))
                            {
                                isRemved = false;
                            }

                            if (isRemved)
                            {
                                GlobalVars.m_model_list.RemoveAt(l);
                            }
                            else
                            {
                                l++;
                            }
                        }
                        else
                        {
                            l++;
                        }
                    }
                }
            }
            catch
            {
                // Exceptions are swallowed, so an error mid-loop leaves the list filtered only up
                // to that point. For a platform name other than "android" or "ios", nothing is
                // removed.
                ;
            }
        }

        /// <summary>
        /// 添加设备型号（区分免费与收费设备）
        /// </summary>
        private void AddModels()
        {
            // Builds a DeviceCheck for each model in the filtered list. A model flagged both
            // isfree and ischarge appears in both panels as two separate controls.
            Valnotix.NewClient.Controls.DeviceCheck dc = null;

            //
            // 获取设备型号。
            //
            foreach (DeviceModelInfo dmi in GlobalVars.m_model_list)
            {
                if (dmi.isfree == 1)
                {
                    dc = new Valnotix.NewClient.Controls.DeviceCheck();
                    dc.OnDeviceCheckChanaged += new Controls.DeviceCheck.DeviceCheckChanaged(dcFree_CheckChanaged);
                    // Tag keeps the DeviceModelInfo so AddAdpt can later read modelId and
                    // releaseVer from each selected checkbox.
                    dc.Tag = dmi;
                    dc.BrandModelName = dmi.brandName+ "/" + dmi.modelName ;

                    // The prefix makes the version text read, for example, "Android 9". An unknown
                    // platform gets no prefix.
                    string osName = "";
                    if ("android".Equals(dmi.syspfName)) osName = "Android ";
                    else if ("ios".Equals(dmi.syspfName)) osName = "IOS ";

                    dc.ReleaseVer = osName + dmi.releaseVer;

                    // Every new item starts selected, so the count afterwards is set to the
                    // visible panel's item count rather than added up item by item.
                    dc.IsSelected = true;
                    this.flpModelsFree.Controls.Add(dc);

                }

                if (dmi.ischarge == 1)
                {
                    dc = new Valnotix.NewClient.Controls.DeviceCheck();
                    // Charged items get their own handler, whose body does the same counting as
                    // the free one.
                    dc.OnDeviceCheckChanaged += new Controls.DeviceCheck.DeviceCheckChanaged(dcNoFree_CheckChanaged);

                    dc.Tag = dmi;

                    dc.BrandModelName = dmi.brandName + "/" + dmi.modelName;
                    string osName = "";
                    if ("android".Equals(dmi.syspfName)) osName = "Android ";
                    else if ("ios".Equals(dmi.syspfName)) osName = "IOS ";

                    dc.ReleaseVer = osName + dmi.releaseVer;

                    dc.IsSelected = true;
                    this.flpModelsNoFree.Controls.Add(dc);
                }
            }

            // With 4 free and 7 charged items and free mode active, the label shows 4. If neither
            // mode is both enabled and checked, the count is left as it was.
            if (this.rdbFree.Enabled && this.rdbFree.Checked)
            {
                this.SelectDeviceCount = this.flpModelsFree.Controls.Count;
            }
            else if (this.rdbNoFree.Enabled && this.rdbNoFree.Checked)
            {
                this.SelectDeviceCount = this.flpModelsNoFree.Controls.Count;
            }
        }

        /// <summary>
        /// 全选复选框更改。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">与事件一起发送的事件数据。</param>
        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            // Changes only the panel now shown. The hidden mode's selections stay as they were
            // until SetDeviceChecks recounts on a mode switch.
            if (this.flpModelsFree.Visible)
            {
                foreach (Valnotix.NewClient.Controls.DeviceCheck dc in this.flpModelsFree.Controls)
                {
                    dc.IsSelected = cbAll.Checked;
                }
            }
            else if (this.flpModelsNoFree.Visible)
            {
                foreach (Valnotix.NewClient.Controls.DeviceCheck dc in this.flpModelsNoFree.Controls)
                {
                    dc.IsSelected = cbAll.Checked;
                }
            }
        }

        /// <summary>
        /// 付费框状态改变了
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void dcNoFree_CheckChanaged(object sender, EventArgs e)
        {
            // Moves the shared count by one for each change, so it stays equal to the number of
            // selected items only as long as every change passes through one of these handlers.
            Valnotix.NewClient.Controls.DeviceCheck dc = sender as Valnotix.NewClient.Controls.DeviceCheck;

            if (dc.IsSelected)
            {
                this.SelectDeviceCount++;
                lblSelDeviceCount.Text = this.SelectDeviceCount.ToString();
            }
            else
            {
                this.SelectDeviceCount--;
                lblSelDeviceCount.Text = _selectDeviceCount.ToString();
            }
        }
        /// <summary>
        /// 免费框更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dcFree_CheckChanaged(object sender, EventArgs e)
        {
            Valnotix.NewClient.Controls.DeviceCheck dc = sender as Valnotix.NewClient.Controls.DeviceCheck;

            if (dc.IsSelected)
            {
                this.SelectDeviceCount++;
                lblSelDeviceCount.Text = this.SelectDeviceCount.ToString();
            }
            else
            {
                this.SelectDeviceCount--;
                lblSelDeviceCount.Text = _selectDeviceCount.ToString();
            }
        }

        /// <summary>
        /// 设置选中的checkbox数量
        /// </summary>
        private void SetDeviceChecks(FlowLayoutPanel flp)
        {
            // Recounts from scratch after a mode switch, because the two panels keep separate
            // selections. With 5 items of which 3 are selected, the count becomes 3.
            this.SelectDeviceCount = 0;
            foreach (Valnotix.NewClient.Controls.DeviceCheck dc in flp.Controls)
            {
                if (dc.IsSelected)
                {
                    this.SelectDeviceCount++;  
                }
            }
            lblSelDeviceCount.Text = this.SelectDeviceCount.ToString();
        }

        /// <summary>
        /// 免费设备型号状态改变。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">与事件一起发送的事件数据。</param>
        private void rdbFree_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being checked and the one being unchecked.
            // The guard makes only the newly checked button act.
            if (this.rdbFree.Checked)
            {
                this.flpModelsFree.Visible = true;
                this.flpModelsNoFree.Visible = false;

                // Sets the free-mode picture limit. Without permission, screenshot selection is
                // enabled only when the caller has more than 6 screenshots (8 enables it, 5 does
                // not). With permission it stays disabled.
                this.lblPicMax.Text = "6";
                //如果没有开通权限，则显示自由上传功能，开通了权限是原来的截图选择
                if (!GlobalVars.m_has_permission)
                    plImages.Enabled = this.ParameterIR.GetFlowLayoutPanel().Controls.Count > 6;
                else
                    plImages.Enabled = false;

                // Recounts from the free panel, because the shared count may still hold the
                // charged panel's value.
                SetDeviceChecks(flpModelsFree);
            }
        }

        /// <summary>
        /// 收费设备型号状态改变。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">与事件一起发送的事件数据。</param>
        private void rdbNoFree_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors rdbFree_CheckedChanged for charged mode, using the limit 20.
            if (this.rdbNoFree.Checked)
            {
                this.flpModelsFree.Visible = false;
                this.flpModelsNoFree.Visible = true;

                // With 25 screenshots and no permission, selection is enabled. With 20 or fewer it
                // is disabled, since all of them fit.
                this.lblPicMax.Text = "20";
                //如果没有开通权限，则显示自由上传功能，开通了权限是原来的截图选择
                if (!GlobalVars.m_has_permission)
                    plImages.Enabled = this.ParameterIR.GetFlowLayoutPanel().Controls.Count > 20;
                else
                    plImages.Enabled = false;

                // Recounts from the charged panel so the label reflects only charged selections.
                SetDeviceChecks(flpModelsNoFree);
            }
        }

        /// <summary>
        /// 随机选取截图状态改变。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">与事件一起发送的事件数据。</param>
        private void cbRandom_CheckedChanged(object sender, EventArgs e)
        {
            // Both checking and unchecking first clear every screenshot's checkbox. Unchecking
            // stops there, leaving nothing selected.
            FlowLayoutPanel flp = ucIR.GetFlowLayoutPanel();

            if (flp.Controls.Count == 0)
                return;

            foreach (ValnotixScreenshot ts in flp.Controls)
            {
                ts.cbSelected.Checked = false;
            }
            if (!cbRandom.Checked)
            {
                return;
            }
            // 获取全部截图数量。
            //
            int cnt = flp.Controls.Count;
            // Spreads limit picks across the screenshots. rand is the window width cnt/limit, and
            // each pick is drawn from the next window. The first pick is always forced to
            // screenshot 1.
            Random random = new Random();
            SortedDictionary<int, int> list = new SortedDictionary<int, int>();

            int first = 1;
            int shot = cnt;
            double rand = 0;
            int limit = 0;
            // 按免费或收费权限确定可选截图数量上限
            if (this.rdbFree.Enabled && this.rdbFree.Checked)
            {
                rand = (shot) / 6.0;
                limit = 6;
            }
            else if (this.rdbNoFree.Enabled && this.rdbNoFree.Checked)
            {
                rand = (shot) / 20.0;
                limit = 20;
            }
            // "(int)rand * addRand" casts before multiplying. Trace for 30 screenshots in free
            // mode: rand=5.0, shot=10, so the first pick becomes 1. Windows [10,15), [15,20),
            // [20,25), [25,30) follow, then [30,35), where only 30 passes the rnd<=cnt test.
            int addRand = 2;
            shot = (int)rand * addRand;
            while (list.Count < limit)
            {
                try
                {
                    // Random.Next excludes its upper bound. Draws above cnt are dropped and drawn
                    // again from the same window.
                    int rnd = random.Next(first, shot);
                    if (rnd <= cnt)
                    {
                        if (list.Count == 0)
                            rnd = 1;
                        // The SortedDictionary key is the 1-based screenshot position. A duplicate
                        // key throws, and the catch below makes the loop simply draw again.
                        list.Add(rnd, 0);
                        ((ValnotixScreenshot)flp.Controls[rnd - 1]).cbSelected.Checked = true;
                        // The next window starts where this one ended, and its end moves out by
                        // one more window width.
                        first = shot;

                        addRand++;
                        shot = (int)(addRand * rand);
                    }
                }
                catch
                {
                    // Exceptions from a repeated key or an invalid Next range are swallowed, and
                    // the while loop tries again.
                    ;
                }
            }
        }

        /// <summary>
        /// 确定按钮按下。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">与事件一起发送的事件数据。</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //标记不用取消适配
            GlobalVars.m_cancel_add_adpt = false;

            // At least one model must be selected in the active panel, as counted by
            // SelectDeviceCount.
            if (this.SelectDeviceCount == 0)
            {
                Functions.MsgBox("请至少选择一款机型。", "遥测 - 请选择机型", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Without permission, screenshot selection is required only when the caller has more
            // screenshots than the active limit. Free with 8 screenshots and none selected is
            // blocked, while free with 5 and none selected passes.
            if (!GlobalVars.m_has_permission)
            {
                if (this.rdbFree.Enabled && this.rdbFree.Checked)
                {
                    if (this.ucIR.GetFlowLayoutPanel().Controls.Count > 6
                        && this.ucIR.SelectImageCount == 0)
                    {
                        Functions.MsgBox("您需要选取启动图与操作截图(不超过6张)。", "遥测 - 请选择截图", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (this.rdbNoFree.Enabled && this.rdbNoFree.Checked)
                {
                    if (this.ucIR.GetFlowLayoutPanel().Controls.Count > 20
                        && this.ucIR.SelectImageCount == 0)
                    {
                        Functions.MsgBox("您需要选取启动图与操作截图(不超过20张)。", "遥测 - 请选择截图", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }


            try
            {
                // The APP file check runs only when SummaryApplication is set. An empty path and a
                // missing file each abort with their own message.
                if (this.deviceInfo.SummaryApplication!=null)
                {
                    if (string.IsNullOrEmpty(this.deviceInfo.SummaryApplication.AppLocalPath))
                    {
                        Functions.MsgBox(string.Format("请先录制遥测APP！", new object[0]), "遥测 - APP文件缺失", MessageBoxButtons.OK, MessageBoxIcon.Error, false, null, null);
                        return;
                    }
                    else if (!File.Exists(this.deviceInfo.SummaryApplication.AppLocalPath))
                    {
                        Functions.MsgBox(string.Format("APP文件已被移动或删除,请先重新录制。" + Environment.NewLine + " 原路径：{0}", this.deviceInfo.SummaryApplication.AppLocalPath), "遥测 - APP文件被移动或删除", MessageBoxButtons.OK, MessageBoxIcon.Error, false, null, null);
                        return;
                    }
                }
                
            }
            catch
            {
         
            }

            // Collects the StepId of every checked screenshot and starts ConvertBinaryFile with
            // the form's window handle, the script path and the total screenshot count.
            try
            {
                if (this.deviceInfo.SummaryApplication != null)
                {
                    //修改脚本对应的截图标记
                    List<int> selectedStepIds = new List<int>();
                    foreach (ValnotixScreenshot ts in this.ucIR.GetFlowLayoutPanel().Controls)
                    {
                        if (ts.cbSelected.Checked)
                        {
                            selectedStepIds.Add(ts.StepId);
                        }
                    }
                    // The instance is not kept. The chain continues when WndProc receives the
                    // conversion reply.
                    ConvertBinaryFile cbf = new ConvertBinaryFile(this.Handle, localScriptPath, this.ucIR.GetFlowLayoutPanel().Controls.Count, selectedStepIds);

                    // OK stays disabled until a failure reply or the final task reply re-enables
                    // it, which blocks a second submission. If SummaryApplication is null, nothing
                    // starts at all.
                    this.btnOK.Enabled = false;
                }
                
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// 取消按钮按下。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">与事件一起发送的事件数据。</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing is confirmed first. Only on OK is the shared cancel flag set and the dialog
            // closed with Cancel.
            DialogResult dr = Functions.MsgBox("确定不创建遥测任务？", "遥测 - 取消创建", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                GlobalVars.m_cancel_add_adpt = true;
                this.DialogResult = DialogResult.Cancel;

                this.Close();
            }
        }

        #endregion

        #region 文件上传相关方法
        /// <summary>
        /// 设置提示消息
        /// </summary>
        /// <param name="s">内容</param>
        /// <param name="type">0 提示绿色  其他 错误红色</param>
        private void SetInfoText(string s, int type = 0)
        {
            // type 0 uses green 0x94C147, the same 148,193,71 the designer gives lblInfo. Any
            // other type uses red.
            lblInfo.Text = s;
            if (type == 0)
            {
                lblInfo.ForeColor = Color.FromArgb(0xFF, 0x94, 0xC1, 0x47);
            }
            else
            {
                lblInfo.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// 定时刷新已选截图数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmImageTicks_Tick(object sender, EventArgs e)
        {

            // Shows ucIR.SelectImageCount through polling. The timer is started only without
            // permission, so with permission this label keeps its empty designer text.
            try
            {
                this.lblSelectImageCount.Text = this.ucIR.SelectImageCount.ToString();
            }
            catch
            { }
        }

        /// <summary>
        ///  处理APP远程url，按需上传APP或脚本文件
        /// </summary>
		private void SetApkRemoteUrl(Messages.MessageData msgData)
        {
            try
            {
                // A non-empty StrParam1 means the server already has the APP. Its URL is stored,
                // the APP upload is skipped and the converted script is uploaded right away
                // (upload kind 2).
                if (!string.IsNullOrEmpty(msgData.StrParam1)) //APP文件已存在于服务器
                {
                    try
                    {
                        if (this.deviceInfo.SummaryApplication != null)
                        {
                            this.deviceInfo.SummaryApplication.AppRemoteUrl = msgData.StrParam1;
                            SetInfoText("APP文件下载地址：" + msgData.StrParam1, 0);
                            // UploadType tells ShowUploadInfo which file the following progress
                            // messages belong to.
                            this.UploadType = 2;
                            //上传脚本文件
                            JsonProxy.FileUploadAsync(1, this.deviceInfo.SummaryRequire.TestId, string.Empty, this.deviceInfo.SummaryDevice.SerialNumber, 2, this.submitScriptPath, this.deviceInfo.SummaryDevice.SerialNumber);
                            this.proFileProcess.Value = 0;
                        }
                    }
                    catch
                    { }
                }
                else
                {

                    // An empty URL means the APP must be uploaded first (kind 1). Its completion
                    // in ShowUploadInfo then starts the script upload.
                    SetInfoText("正在上传APP文件……", 0);
                    this.UploadType = 1;
                    JsonProxy.FileUploadAsync(1, this.deviceInfo.SummaryRequire.TestId, string.Empty, this.deviceInfo.SummaryDevice.SerialNumber, 1, this.deviceInfo.SummaryApplication.AppLocalPath, this.deviceInfo.SummaryDevice.SerialNumber);

                }


            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// 显示上传进度并处理上传结果
        /// </summary>
        /// <param name="msgData"></param>
        private void ShowUploadInfo(Messages.MessageData msgData)
        {
            // Type carries the upload state and UploadType the file. The end of an APP upload
            // chains into the script upload, and the end of a script upload chains into AddAdpt.
            switch (msgData.Type)
            {
                case (int)Messages.MessageData.UploadingState.开始:
                    if (this.UploadType == 1)
                        SetInfoText("正在上传APP文件……", 0);
                    else if (this.UploadType == 2)
                        SetInfoText("正在上传脚本文件……", 0);

                    proFileProcess.Visible = true;
                    this.proFileProcess.Value = 0;
                    break;
                case (int)Messages.MessageData.UploadingState.上传中:
                    if (this.UploadType == 1)
                        SetInfoText(string.Format("正在上传APP文件……进度：{0}%", msgData.IntParam1), 0);
                    else if (this.UploadType == 2)
                        SetInfoText(string.Format("正在上传脚本文件……进度：{0}%", msgData.IntParam1), 0);

                    try
                    {
                        // ProgressBar.Value throws when outside Minimum..Maximum (0..100 by
                        // default), so an out-of-range percentage is ignored.
                        this.proFileProcess.Value = msgData.IntParam1;
                    }
                    catch
                    { }
                    break;
                case (int)Messages.MessageData.UploadingState.结束:
                    if (this.UploadType == 1)
                    {
                        SetInfoText("已成功完成APP文件上传。", 0);

                        // StrParam1 is the uploaded APP's URL. Without it the chain stops and the
                        // script is not uploaded.
                        if (string.IsNullOrEmpty(msgData.StrParam1))
                        {
                            break;
                        }

                        // Stored here because AddAdpt sends AppRemoteUrl as packageUrl, and the
                        // final task reply writes it into the local script.
                        this.deviceInfo.SummaryApplication.AppRemoteUrl = msgData.StrParam1;

                        //上传脚本文件
                        this.UploadType = 2;
                        JsonProxy.FileUploadAsync(1, this.deviceInfo.SummaryRequire.TestId, string.Empty, this.deviceInfo.SummaryDevice.SerialNumber, 2, this.submitScriptPath, this.deviceInfo.SummaryDevice.SerialNumber);
                        this.proFileProcess.Value = 0;
                    }
                    else if (this.UploadType == 2)
                    {
                        this.proFileProcess.Value = 0;
                        proFileProcess.Visible = false;
                        SetInfoText("已成功完成脚本文件上传。", 0);
                        // StrParam1 is the uploaded script's URL, which becomes the scriptUrl of
                        // the task request. Without it no task is submitted.
                        if (!string.IsNullOrEmpty(msgData.StrParam1))
                        {
                            SetInfoText("正在上传秒数适配数据……", 0);
                            AddAdpt(msgData.StrParam1);

                            break;
                        }
                    }
                    break;
                case (int)Messages.MessageData.UploadingState.失败:
                    if (this.UploadType == 1)
                        SetInfoText("上传APP遭遇错误！", 2);
                    else if (this.UploadType == 2)
                        SetInfoText("上传脚本遭遇错误！", 2);

                    this.proFileProcess.Value = 0;
                    proFileProcess.Visible = false;
                    // Failure of either upload hides the progress bar and re-enables OK, so the
                    // whole chain can be restarted from conversion.
                    this.btnOK.Enabled = true;
                    break;
            }
        }


        #endregion

        /// <summary>
        /// Builds a single-task request from deviceInfo, the active mode and the selected models,
        /// then sends it. The reply comes back to WndProc as the add-task result.
        /// </summary>
        private void AddAdpt(string scriptUrl)
        {
            try
            {

                //构建任务对象数据
                AddAdaptReq.AdaptReqData adapt = new AddAdaptReq.AdaptReqData();

                // charge is 0 for free and 1 for charged, chosen by the same "Enabled && Checked"
                // test as the rest of the form.
                if (this.rdbFree.Enabled && this.rdbFree.Checked)
                    adapt.charge = 0;
                else if (this.rdbNoFree.Enabled && this.rdbNoFree.Checked)
                    adapt.charge = 1;

                adapt.syspfName = this.deviceInfo.SummaryDevice.SyspfName;
                adapt.packageUrl = this.deviceInfo.SummaryApplication.AppRemoteUrl;
                adapt.minVer = this.deviceInfo.SummaryApplication.AppMinSdkVer.ToString();
                adapt.appMd5 = this.deviceInfo.SummaryApplication.FileMd5Value;
                // AppFileSize is cast to int for the request field.
                adapt.appSize = (int)this.deviceInfo.SummaryApplication.AppFileSize;
                adapt.appName = this.deviceInfo.SummaryApplication.AppName;
                adapt.appVersion = this.deviceInfo.SummaryApplication.AppVersion;
                adapt.userEmail = GlobalVars.m_user_email;

                List<int> tmpModelList = new List<int>();
                List<AddAdaptReq.AdaptModel> tmpAdaptModelList = new List<AddAdaptReq.AdaptModel>();

                // The models sent always come from the panel of the active mode, never from the
                // hidden one.
                FlowLayoutPanel flpModels = null;
                if (this.rdbFree.Enabled && this.rdbFree.Checked)
                    flpModels = this.flpModelsFree;
                else if (this.rdbNoFree.Enabled && this.rdbNoFree.Checked)
                    flpModels = this.flpModelsNoFree;

                // Each selected item contributes its modelId to modelIds and a matching AdaptModel
                // to adaptModels, so both arrays list the same models in the same order.
                foreach (DeviceCheck cb in flpModels.Controls)
                {
                    if (cb.IsSelected)
                    {
                        tmpModelList.Add(((DeviceModelInfo)(cb.Tag)).modelId);

                        AddAdaptReq.AdaptModel tmpAdaptModel = new AddAdaptReq.AdaptModel();

                        tmpAdaptModel.modelId = ((DeviceModelInfo)(cb.Tag)).modelId;
                        tmpAdaptModel.osVersion = ((DeviceModelInfo)(cb.Tag)).releaseVer;
                        tmpAdaptModelList.Add(tmpAdaptModel);

                    }
                }


                adapt.modelIds = tmpModelList.ToArray();
                adapt.adaptModels = tmpAdaptModelList.ToArray();


                // ToArray has already copied both lists into new arrays, so clearing them leaves
                // the request unchanged.
                tmpModelList.Clear();
                tmpAdaptModelList.Clear();

                //是否使用了录制脚本
                adapt.isRec = 1;

                // One resolution-to-script entry pairs the recording device's resolution with the
                // uploaded script URL.
                List<AddAdaptReq.DpiScriptInfoReqData> dpiList = new List<AddAdaptReq.DpiScriptInfoReqData>();
                dpiList.Add(
                    new AddAdaptReq.DpiScriptInfoReqData()
                    {
                        dpiHeight = this.deviceInfo.SummaryDevice.DpiHeight,
                        dpiWidth = this.deviceInfo.SummaryDevice.DpiWidth,
                        scriptUrl = scriptUrl
                    });

                adapt.dpiScript = dpiList.ToArray();

                JsonProxy.AutoAdaptReq(new AddAdaptReq() { adapts = new AddAdaptReq.AdaptReqData[] { adapt } });

            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// Rewrites appRemoteUrl inside the devstate entry of the local script container. It
        /// returns true only when the container has been merged back to localScriptPath.
        /// </summary>
        private bool UpdateAppRemoteUrl(string url)
        {
            bool ret = false;

            SetInfoText("正在更新秒数参数文件……", 0);

            try
            {
                XmlDocument document = new XmlDocument();

                byte[] bytes = null;
                BinaryFile binaryFile = new BinaryFile();

                try
                {
                    // Reads the whole script file into memory. A read error reports an error and
                    // returns false before anything is changed.
                    FileStream fs = new FileStream(localScriptPath, FileMode.Open, FileAccess.Read);

                    bytes = new byte[fs.Length];
                    fs.Read(bytes, 0, (int)fs.Length);
                    fs.Close();
                }
                catch
                {
                    SetInfoText("读取脚本文件出错。", 2);
                    return ret;
                }

                // Splits the bytes into entries with BinaryFile.ReadAllFiles and the "BA"
                // argument. The same BinaryFile instance is later used to rebuild the file.
                List<MemFileInfo> memFileInfoList = binaryFile.ReadAllFiles(bytes, "BA");
                bytes = null;

                foreach (MemFileInfo info in memFileInfoList)
                {
                    // Entry names are decoded with Encoding.Default and "../" is removed before
                    // comparing, so "../devstate" also matches.
                    string fileName = Encoding.Default.GetString( info.FileName).Replace("../", "");

                    if (fileName.Equals("devstate"))
                    {
                        document = new XmlDocument();
                        // With XmlResolver set to null, parsing the entry does not fetch external
                        // resources.
                        document.XmlResolver = null;
                        document.InnerXml = Encoding.UTF8.GetString(info.FileData);

                        XmlNode applicationNode = XmlHelper.GetNodeByName(document, "Application");

                        // Changes appRemoteUrl under the Application node. Only the first devstate
                        // entry is edited, because of the break.
                        XmlHelper.SetNodeValue(document, applicationNode, "appRemoteUrl", url);
                        break;
                    }
                }

                // The first index entry is dropped, the edited XML is turned into bytes, and the
                // result is merged into localScriptPath. If no devstate entry was found, document
                // is still the empty one created above, and its InnerXml is what gets written.
                binaryFile.FileIndexInfoList.RemoveAt(0);
                binaryFile.Summary2Bytes(document.InnerXml);
                binaryFile.MergeAllBytes(localScriptPath);

                ret = true;

                SetInfoText("已成功完成秒数配置参数文件更新。", 0);
            }
            catch
            {
                // Any failure while parsing or writing shows a red message and leaves ret false.
                SetInfoText("更新秒数参数文件遭遇问题！", 2);
            }

            return ret;
        }
    }
}
