/*
 * Hosts a scrolling strip of screenshot thumbnails with a centered loading panel and a one-pixel
 * silver border. Every public add path builds a ValnotixScreenshot, gives it an image, and ends in
 * AddImage2Control on the UI thread. AddImage2Control numbers the thumbnail, optionally rotates
 * its image, fits it inside an 80x120 box and appends it to the inner flow panel. Device captures
 * and batch loads run on background threads through delegate BeginInvoke, and they marshal back
 * with Invoke for control creation, insertion and progress updates. Clear disposes every thumbnail
 * and its images.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Valnotix.NewClient.Controls
{
    public class ValnotixRotation : UserControl
    {
        /// <summary>
        /// Designer container passed to the flow panel's constructor; Dispose(bool) disposes it
        /// along with the control.
        /// </summary>
        private IContainer components;
        private Panel pnlLoad;
        private Label lblLoading;
        private ProgressBar pbLoad;

        public const int MOVE_LEFT = -1;
        public const int MOVE_RIGHT = 1;
        public const int BUTTON_STATE_CONTROL = 0;
        public const int MOVE_LAST = 2;

        public const int STATE_INIT = 3;
        /// <summary>
        /// MAX_W and MAX_H bound the picture area of each thumbnail, and AddImage2Control adds an
        /// 8-pixel frame to them.
        /// </summary>
        private const int MAX_W = 80;
        private const int MAX_H = 120;

        /// <summary>
        /// Pixel margin kept between the outer control and the inner flow panel when sizing through
        /// MyWidth, MyHeight or the constructor.
        /// </summary>
        private const int GAP_VALUE = 4;

        private ValnotixFlowLayoutPanel valnotixFlowLayoutPanel;
        /// <summary>
        /// 是否显示CheckBox
        /// </summary>
        private bool isShowCheckBox = false;
        /// <summary>
        /// 获取或设置 是否显示CheckBox
        /// </summary>
        [Description("显示CheckBox复选框")]
        [Category("IR")]
        public bool ShowCheckBox
        {
            // AddImage2Control reads this only when a thumbnail is added, so changing it later
            // leaves existing thumbnails as they are.
            get { return isShowCheckBox; }
            set { isShowCheckBox = value; }
        }

        /// <summary>
        /// 统计选中的图片个数
        /// </summary>
        private int _selectImageCount = 0;
        /// <summary>
        /// 获取或设置选中的图片数
        /// </summary>
        [Category("IR")]
        [Description("选中的图片数")]
        public int SelectImageCount
        {
            // Nothing in this class changes this count, so it holds only what callers assign.
            get { return _selectImageCount; }
            set { _selectImageCount = value; }
        }
      
        /// <summary>
        /// 获取或设置控件Width
        /// </summary>
        [Category("IR")]
        [Description("控件宽度")]
        public int MyWidth
        {
            get
            {
                return this.Width;
            }
            set
            {
                // Setting the outer width first and deriving the panel width from it keeps the
                // panel GAP_VALUE pixels narrower, e.g. 618 gives 614.
                this.Width = value;
                valnotixFlowLayoutPanel.Width = this.Width - GAP_VALUE;
            }
        }

        /// <summary>
        /// 获取或设置控件Height
        /// </summary>
        [Description("控件高度")]
        [Category("IR")]
        public int MyHeight
        {
            get
            {
                return this.Height;
            }
            set
            {
                // Same rule as MyWidth: the inner panel stays GAP_VALUE pixels shorter than the
                // control.
                this.Height = value;
                valnotixFlowLayoutPanel.Height = this.Height - GAP_VALUE;
            }
        }

        /// <summary>
        /// 获取或设置内部面板Height
        /// </summary>
        [Category("IR")]
        [Description("控件高度")]
        public int FHeight
        {
            get
            {
                return valnotixFlowLayoutPanel.Height;
            }
            set
            {
                // Only the inner panel changes here, so the outer height and the GAP_VALUE
                // relation are not kept.
                valnotixFlowLayoutPanel.Height = value;
            }
        }

        /// <summary>
        /// 获取或设置 添加图片时是否将ScrollBar定位到底部
        /// </summary>
        private bool _VScrollBottom = true;
        /// <summary>
        /// 获取或设置添加图片时是否将ScrollBar定位到底部
        /// </summary>
        [Category("IR")]
        [Description("添加图片时是否将滚动条定位到底部")]
        public bool FVScrollBottom
        {
            get
            {
                // Read after every insertion in AddImage2Control to decide whether to scroll to
                // the end.
                return _VScrollBottom;
            }
            set
            {
                _VScrollBottom = value;
            }
        }

        public ValnotixRotation()
        {
            // Designer setup must run first, because every line below touches the fields it
            // creates.
            InitializeComponent();
            //开启双缓冲绘图   
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            //自动根据窗体大小绘制
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            //背景透明
            BackColor = Color.Transparent;
            // With Dock set to Fill, the layout engine sizes the panel to the client area, so the
            // manual bounds below hold only until the next layout pass.
            valnotixFlowLayoutPanel.Dock = DockStyle.Fill;

            // The loading panel is parented to this control so SetPanelState can center it over
            // the thumbnails using this control's Width and Height.
            pnlLoad.Parent = this;
            valnotixFlowLayoutPanel.Top = 1;
            valnotixFlowLayoutPanel.Left = 1;

            valnotixFlowLayoutPanel.Width = this.Width- GAP_VALUE;
            valnotixFlowLayoutPanel.Height = this.Height-2;

            Load += new System.EventHandler(this.ValnotixRotation_Load);
            Paint += new PaintEventHandler(ValnotixRotation_Paint);
        }

        /// <summary>
        /// 为图片面板开启双缓冲
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValnotixRotation_Load(object sender, EventArgs e)
        {
            // DoubleBuffered is a protected property of Control, so reflection with
            // NonPublic|Instance is the only way to switch it on from outside the panel class.
            valnotixFlowLayoutPanel.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(valnotixFlowLayoutPanel, true, null);
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValnotixRotation_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Pen gray = new Pen(Color.Silver, 1.0f))
            {
                // The right and bottom edges use Width-1 and Height-1 because coordinates equal to
                // Width or Height would fall outside the visible area.
                g.DrawLine(gray, 0, 0, Width, 0);
                g.DrawLine(gray, Width - 1, 0, Width - 1, Height - 1);
                g.DrawLine(gray, 0, Height - 1, Width, Height - 1);
                g.DrawLine(gray, 0, 0, 0, Height);
            }
        }

        /// <summary>
        /// 界面加载时的进度条
        /// </summary>
        /// <param name="visible"></param>
        /// <param name="process"></param>
        private void SetPanelState(bool visible, int process)
        {
            // Callable from any thread: a background caller re-enters this method on the UI thread
            // through a synchronous Invoke.
            if (!InvokeRequired)
            {
                pnlLoad.Visible = visible;
                // The panel is re-centered on every call, so it follows any resize that happened
                // since the last update.
                pnlLoad.Left = (Width - pnlLoad.Width) / 2;
                pnlLoad.Top = (Height - pnlLoad.Height) / 2;
                // process must lie within the progress bar's range (0 to 100 as designed), or the
                // assignment throws.
                pbLoad.Value = process;
            }
            else
            {
                DelegateSetPanelState setpanel = new DelegateSetPanelState(this.SetPanelState);
                Invoke(setpanel, new object[] { visible, process });
            }
        }

        /// <summary>
        /// 获取控件中的FlowLayoutPanel控件
        /// </summary>
        /// <returns></returns>
        public FlowLayoutPanel GetFlowLayoutPanel()
        {
            return this.valnotixFlowLayoutPanel;
        }

        #region//自定义控件添加图片
        /// <summary>
        /// Signature used to marshal AddImage2Control onto the UI thread with Invoke.
        /// </summary>
        private delegate void DelegateAddImage2Control(ValnotixScreenshot image);
        /// <summary>
        /// 添加一张图片到控件中
        /// </summary>
        /// <param name="ctlImage">ValnotixImage图片类</param>
        private void AddImage2Control(ValnotixScreenshot ctlImage)
        {
            // Must run on the UI thread because it changes child controls. Any exception is logged
            // rather than passed on.
            try
            {
                // Growth stops at 100 thumbnails. Later calls return silently, and the passed
                // control is not added.
                if (this.valnotixFlowLayoutPanel.Controls.Count == 100)
                {
                    return;
                }
                // Step numbers are 1-based from the current child count, so after Clear the
                // numbering starts again at 1.
                ctlImage.StepId = this.valnotixFlowLayoutPanel.Controls.Count + 1;
                ctlImage.Width = (MAX_W + 8);
                ctlImage.Height = (MAX_H + 8);

                // Only rotation flag 2 triggers the turn. The original is drawn into a new Bitmap
                // so the rotation does not alter the caller's image.
                if (ctlImage.ImageRotated == 2)
                {
                    Bitmap bmp = new Bitmap(ctlImage.BgImage);
                    bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    ctlImage.BgImage = bmp;
                }

                // Dimensions are taken after any rotation, so the fit below uses the image as it
                // will be shown.
                int w = ctlImage.BgImage.Width;
                int h = ctlImage.BgImage.Height;

                ctlImage.cbSelected.Visible = ShowCheckBox;
                if (ShowCheckBox)
                {
                    // The checkbox gets a 23-pixel strip below the picture area, and its caption
                    // is formatted with the step number.
                    ctlImage.Height = ctlImage.Height + 23;
                    ctlImage.cbSelected.Top = ctlImage.Height - 23;
                    ctlImage.cbSelected.Left = 3;
                    ctlImage.cbSelected.Text = string.Format(Properties.Resources.ImageSaveTime, ctlImage.StepId);
                }

                // The picture box's old image is disposed before it is replaced, so the same image
                // object must not be assigned to a new thumbnail after this.
                if (ctlImage.ctlPb.Image != null) {
                    ctlImage.ctlPb.Image.Dispose();
                }
                ctlImage.ctlPb.Image = ctlImage.BgImage;
                // The scale factors give how many image pixels fall on each box pixel along each
                // axis. The larger factor decides the fit.
                float foldW = w / (float)MAX_W;
                float foldH = h / (float)MAX_H;

                // For a tall image, e.g. 200x600, foldW is 2.5 and foldH is 5. The box gets height
                // 120, width 200/5 = 40 and left (80-40)/2+4 = 24.
                if (foldW < foldH)
                {
                    ctlImage.ctlPb.Top = 4;
                    ctlImage.ctlPb.Height = MAX_H;
                    ctlImage.ctlPb.Width = (int)(w / foldH);
                    ctlImage.ctlPb.Left = (MAX_W - ctlImage.ctlPb.Width) / 2 + 4;
                }
                else
                {
                    // For a wide image, e.g. 400x300, foldW is 5 and foldH is 2.5. The box gets
                    // width 80, height 300/5 = 60 and top (120-60)/2+4 = 34.
                    ctlImage.ctlPb.Left = 4;
                    ctlImage.ctlPb.Width = MAX_W;
                    ctlImage.ctlPb.Height = (int)(h / foldW);
                    ctlImage.ctlPb.Top = (MAX_H - ctlImage.ctlPb.Height) / 2 + 4;
                }
                ctlImage.ShotTimestamp = Business.Global.Common.GetTimeStamp();
                // A fresh GUID name gives every thumbnail a distinct control name, even when step
                // numbers repeat after Clear.
                ctlImage.Name = Guid.NewGuid().ToString();
                ctlImage.ImageNameTime = string.Format(Properties.Resources.ImageDefultName, DateTime.Now.ToString(Business.Global.Const.FULL_TIME_FORMAT), Business.Global.Const.IMAGE_FORMAT_SHOT);
                this.valnotixFlowLayoutPanel.Controls.Add(ctlImage);
                ctlImage.Focus();
                if (_VScrollBottom)
                {
                    // Jumping to Maximum keeps the newest thumbnail in view when FVScrollBottom is
                    // set.
                    this.valnotixFlowLayoutPanel.VerticalScroll.Value = this.valnotixFlowLayoutPanel.VerticalScroll.Maximum;
                }
            }
            catch (Exception ex)
            {
                Valnotix.Business.Log4.LogError(Properties.Resources.ErrorAddImage, ex);
            }
        }

        /// <summary>
        /// 添加一张图片到控件中
        /// </summary>
        /// <param name="stepid">步骤号</param>
        /// <param name="imagedata">图片数据</param>
        /// <param name="timestamp">截图时间戳</param>
        /// <param name="bCanModifyNote">是否可修改备注</param>
        public void AddImage(int stepid, byte[] imagedata, long timestamp, bool bCanModifyNote = false)
        {
            // The thumbnail is created on the UI thread, but its image is decoded on the calling
            // thread.
            ValnotixScreenshot LittleImg = CreateOnUiThread(() => new ValnotixScreenshot(bCanModifyNote));
            LittleImg.BgImage = Business.Global.Common.BytesToImage(imagedata);
            LittleImg.IsSave = false;
            DelegateAddImage2Control delegateControl = new DelegateAddImage2Control(this.AddImage2Control);
            // Invoke runs synchronously, so the thumbnail is already in the panel when AddImage
            // returns, whichever thread called it.
            valnotixFlowLayoutPanel.Invoke(delegateControl, new object[] { LittleImg });
        }

        /// <summary>
        /// 在界面线程创建截图控件（后台线程创建的右键菜单在Mono下弹不出来）
        /// </summary>
        private ValnotixScreenshot CreateOnUiThread(Func<ValnotixScreenshot> create)
        {
            // Invoke blocks until the factory has run on the UI thread, and its object result is
            // cast back.
            return InvokeRequired ? (ValnotixScreenshot)Invoke(create) : create();
        }

        /// <summary>
        /// 批量添加图片
        /// </summary>
        /// <param name="flp"></param>
        public void AddImages(FlowLayoutPanel flp)
        {
            // An empty source returns before any background work starts, so the loading panel
            // never shows.
            if (flp.Controls.Count == 0)
            {
                return;
            }
            DelegateLoadImages di = new DelegateLoadImages(LoadImages);
            // BeginInvoke on the delegate runs LoadImages on a thread-pool thread and returns at
            // once. No EndInvoke is called, so errors surface only through LoadImages' own
            // logging.
            di.BeginInvoke(flp, null, null);
        }
        private delegate void DelegateLoadImages(FlowLayoutPanel flp);
        /// <summary>
        /// Runs off the UI thread. Every UI change goes through SetPanelState, CreateOnUiThread or
        /// Invoke.
        /// </summary>
        private void LoadImages(FlowLayoutPanel flp)
        {
            try
            {
                SetPanelState(true, 0);
                System.Threading.Thread.Sleep(500);
                int count = 0;
                // Each child of flp must be a ValnotixScreenshot. Any other control makes the cast
                // throw, and the catch below logs it.
                foreach (ValnotixScreenshot timg in flp.Controls)
                {
                    count++;
                    // Progress is the integer percentage of processed items, e.g. item 3 of 4
                    // gives 300/4 = 75.
                    SetPanelState(true, (count * 100) / flp.Controls.Count);
                    ValnotixScreenshot img = CreateOnUiThread(() => new ValnotixScreenshot(false));
                    img.ImageRotated = timg.ImageRotated;
                    // The new thumbnail takes the source's BgImage property value, while rotation
                    // flag and selection are set here.
                    img.BgImage = timg.BgImage;
                    img.IsSave = false;
                    img.IsSelected = true;
                    if (!this.valnotixFlowLayoutPanel.InvokeRequired)
                    {
                        AddImage2Control(img);
                    }
                    else {
                        DelegateAddImage2Control delegateControl = new DelegateAddImage2Control(AddImage2Control);
                        valnotixFlowLayoutPanel.Invoke(delegateControl, new object[] { img });
                    }
                }
                System.Threading.Thread.Sleep(500);
                SetPanelState(false, 100);
            }
            catch (Exception ex)
            {
                Valnotix.Business.Log4.LogError(Properties.Resources.ErrorAddImag2e, ex);
            }
        }

        /// <summary>
        /// 图片展示到面板
        /// </summary>
        /// <param name="sii"></param>
        /// <param name="bCanModifyNote"></param>
        public void ShowImage(Business.Entitys.ScriptImageInfo sii, bool bCanModifyNote)
        {
            // Creates the thumbnail and adds it on the calling thread with no marshaling, so
            // callers must be on the UI thread.
            ValnotixScreenshot img = new ValnotixScreenshot(bCanModifyNote);
            img.ImageRotated = sii.ImageRotated;
            img.BgImage = Business.Global.Common.BytesToImage(sii.ShowImage);
            img.IsSave = false;
            AddImage2Control(img);
        }

        public void ShowImage(System.Drawing.Image image, string imageNote, bool bCanModifyViewNote, int imgCount)
        {
            // The loading panel appears only when the strip is empty before this image is added,
            // which marks the start of a batch.
            if (this.valnotixFlowLayoutPanel.Controls.Count == 0)
            {
                SetPanelState(true, 0);
            }

            ValnotixScreenshot img = CreateOnUiThread(() => new ValnotixScreenshot(bCanModifyViewNote));
            img.BgImage = image;
            img.IsSave = false;
            img.ImageNode = imageNote;

            if (!this.InvokeRequired)
            {
                AddImage2Control(img);
            }
            else {
                DelegateAddImage2Control delegateControl = new DelegateAddImage2Control(AddImage2Control);
                valnotixFlowLayoutPanel.Invoke(delegateControl, new object[] { img });
            }

            // imgCount is the expected batch size. It must be nonzero, and the percentage is the
            // filled share, e.g. 5 of 20 gives 25.
            SetPanelState(true, (valnotixFlowLayoutPanel.Controls.Count * 100) / imgCount);
            // When the last expected image arrives, the panel stays visible for 500 ms on the
            // calling thread before it is hidden.
            if (this.valnotixFlowLayoutPanel.Controls.Count == imgCount)
            {
                System.Threading.Thread.Sleep(500);
                SetPanelState(false, 0);
            }
        }

        /// <summary>
        /// 清空截图控件内图片
        /// </summary>
        public void Clear()
        {
            // Iterating over an ArrayList copy is needed because disposing a child removes it from
            // the live Controls collection during the loop.
            foreach (ValnotixScreenshot ig in new System.Collections.ArrayList(valnotixFlowLayoutPanel.Controls))
            {
                // Each thumbnail is disposed in its own try block, so one failure does not stop
                // the others from being released.
                try
                {
                    if (ig != null)
                    {
                        if (ig.ctlPb.Image != null)
                        {
                            ig.ctlPb.Image.Dispose();
                        }
                        ig.ctlPb.Dispose();
                        if (ig.cbSelected != null)
                        {
                            ig.cbSelected.Dispose();
                        }
                        if (ig.BgImage != null)
                        {
                            ig.BgImage.Dispose();
                        }
                        if (ig.BackgroundImage != null)
                        {
                            ig.BackgroundImage.Dispose();
                        }
                        ig.Dispose();
                    }
                }
                catch (Exception)
                {
                }
            }
            // Empties the collection of any entry the loop did not remove.
            this.valnotixFlowLayoutPanel.Controls.Clear();                        
        }

        /// <summary>
        /// 异步添脚本录制截图
        /// </summary>
        /// <param name="di"></param>
        public void AddRecordImage(Business.Entitys.DeviceInfo di)
        {
            DelegateShotImage delegateImages = new DelegateShotImage(ShotRecordImage);
            // The capture and decode run on a thread-pool thread, so the caller is not blocked by
            // the device.
            delegateImages.BeginInvoke(di, null, null);
        }

        private delegate void DelegateShotImage(Business.Entitys.DeviceInfo di);
        private void ShotRecordImage(Business.Entitys.DeviceInfo di)
        {
            try
            {
                // The flag starts at the vertical constant and is passed by ref, so GetImage can
                // replace it with the capture's real orientation.
                int iRotateFlag = Business.Global.Const.IMAGE_RORATE_VERTICAL;
                byte[] imageData = di.ScriptRecorder.GetImage(ref iRotateFlag);
                System.Drawing.Image bitmap = Business.Global.Common.BytesToImage(imageData);
                // A capture that cannot be decoded is dropped silently, with no log entry.
                if (bitmap == null)
                {
                    return;
                }

                ValnotixScreenshot ts = null;

                // IsAddImageNote chooses between the note-less constructor and the one that
                // receives the captured bitmap.
                if (!di.IsAddImageNote)
                {
                    ts = CreateOnUiThread(() => new ValnotixScreenshot(false));
                }
                else
                {
                    ts = CreateOnUiThread(() => new ValnotixScreenshot(bitmap));
                }
                // The rotation flag reported by the recorder is applied here, so AddImage2Control
                // rotates the image when the flag is 2.
                ts.ImageRotated = iRotateFlag;
                ts.BgImage = bitmap;
                ts.IsSave = false;

                if (!this.valnotixFlowLayoutPanel.InvokeRequired)
                {
                    AddImage2Control(ts);
                }
                else {
                    DelegateAddImage2Control delegateControl = new DelegateAddImage2Control(AddImage2Control);
                    valnotixFlowLayoutPanel.Invoke(delegateControl, new object[] { ts });
                }
            }
            catch (Exception ex)
            {
                Valnotix.Business.Log4.LogError(Properties.Resources.ErrorAddImage, ex);
            }
        }

        /// <summary>
        /// 异步添加正常截图
        /// </summary>
        /// <param name="di"></param>
        public void AddNormalImage(Business.Entitys.DeviceInfo di)
        {
            DelegateShotImage delegateImages = new DelegateShotImage(ShotNormalImage);
            delegateImages.BeginInvoke(di, null, null);
        }

        private void ShotNormalImage(Business.Entitys.DeviceInfo di)
        {
            try
            {
                // Unlike ShotRecordImage, the orientation here is fixed to the vertical constant
                // instead of being reported by the device.
                byte[] imageData = di.DeviceShell.ShotScreenImage(2);
                System.Drawing.Image bitmap = Business.Global.Common.BytesToImage(imageData);
                if (bitmap == null)
                {
                    return;
                }

                ValnotixScreenshot ts = CreateOnUiThread(() => new ValnotixScreenshot(false));

                ts.ImageRotated = Business.Global.Const.IMAGE_RORATE_VERTICAL;
                ts.BgImage = bitmap;
                ts.IsSave = false;

                if (!this.valnotixFlowLayoutPanel.InvokeRequired)
                {
                    AddImage2Control(ts);
                }
                else {
                    DelegateAddImage2Control delegateControl = new DelegateAddImage2Control(AddImage2Control);
                    valnotixFlowLayoutPanel.Invoke(delegateControl, new object[] { ts });
                }
            }
            catch (Exception ex)
            {
                Valnotix.Business.Log4.LogError(Properties.Resources.ErrorAddImage, ex);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup when disposing is true. Thumbnails still in the panel are left
            // to Clear or to normal child disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the loading panel (hidden at start, with the progress bar and label) and the
        /// auto-scrolling flow panel, then adds both to this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlLoad = new System.Windows.Forms.Panel();
            this.pbLoad = new System.Windows.Forms.ProgressBar();
            this.lblLoading = new System.Windows.Forms.Label();
            this.valnotixFlowLayoutPanel = new Valnotix.NewClient.Controls.ValnotixFlowLayoutPanel(this.components);
            this.pnlLoad.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLoad
            // 
            this.pnlLoad.BackColor = System.Drawing.Color.Transparent;
            this.pnlLoad.BackgroundImage = global::Valnotix.NewClient.Properties.Resources.waiting;
            this.pnlLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlLoad.Controls.Add(this.pbLoad);
            this.pnlLoad.Controls.Add(this.lblLoading);
            this.pnlLoad.Location = new System.Drawing.Point(227, 27);
            this.pnlLoad.Name = "pnlLoad";
            this.pnlLoad.Size = new System.Drawing.Size(321, 57);
            this.pnlLoad.TabIndex = 0;
            this.pnlLoad.Visible = false;
            // 
            // pbLoad
            // 
            this.pbLoad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(193)))), ((int)(((byte)(71)))));
            this.pbLoad.Location = new System.Drawing.Point(11, 38);
            this.pbLoad.Name = "pbLoad";
            this.pbLoad.Size = new System.Drawing.Size(300, 6);
            this.pbLoad.TabIndex = 1;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(193)))), ((int)(((byte)(71)))));
            this.lblLoading.Location = new System.Drawing.Point(81, 9);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(184, 22);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "正在加载中，请稍后...";
            // 
            // valnotixFlowLayoutPanel
            // 
            this.valnotixFlowLayoutPanel.AutoScroll = true;
            this.valnotixFlowLayoutPanel.Location = new System.Drawing.Point(21, 3);
            this.valnotixFlowLayoutPanel.Name = "valnotixFlowLayoutPanel";
            this.valnotixFlowLayoutPanel.Size = new System.Drawing.Size(200, 100);
            this.valnotixFlowLayoutPanel.TabIndex = 1;
            // 
            // ValnotixRotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlLoad);
            this.Controls.Add(this.valnotixFlowLayoutPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ValnotixRotation";
            this.Size = new System.Drawing.Size(618, 126);
            this.pnlLoad.ResumeLayout(false);
            this.pnlLoad.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Signature SetPanelState uses to re-invoke itself on the UI thread.
        /// </summary>
        private delegate void DelegateSetPanelState(bool visible, int process);
    }
}
