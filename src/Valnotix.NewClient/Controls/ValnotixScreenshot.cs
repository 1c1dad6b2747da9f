/*
 * A thumbnail tile for one screenshot, numbered by StepId, that sits in a FlowLayoutPanel whose
 * own parent is a ValnotixRotation. A click on any part of the tile calls SelectMe, which marks
 * this tile selected, draws its border and clears selection on the sibling tiles. When the
 * rotation shows check boxes, the click also toggles cbSelected, whose handler keeps the
 * rotation's SelectImageCount current and caps it at 20. A double-click opens frmShowImage, and
 * the context menu saves BgImage to a file, edits ImageNode through frmImageNote, or removes the
 * tile and renumbers the rest.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Valnotix.Core;


namespace Valnotix.NewClient.Controls {
    public class ValnotixScreenshot : UserControl {
        /// <summary>
        /// Setting StepId also rewrites lblNumber, so the renumbering after a removal shows at
        /// once.
        /// </summary>
        public int StepId {
            get { return stepId; }
            set {
                stepId = value;
                lblNumber.Text = stepId.ToString();
            }
        }
        public long ShotTimestamp {
            get { return shotTimestamp; }
            set { shotTimestamp = value; }
        }
        public string ImageNameTime {
            get { return imageNameTime; }
            set { imageNameTime = value; }
        }
        public bool IsSave {
            get { return isSave; }
            set { isSave = value; }
        }
        public int ImageRotated {
            get { return imageRotated; }
            set { imageRotated = value; }
        }
        /// <summary>
        /// Only stores the flag and does not repaint. SelectMe draws the border itself, and Paint
        /// reads this flag to choose the border.
        /// </summary>
        public bool IsSelected {
            get { return isSelected; }
            set { isSelected = value; }
        }

        private IContainer components;
        private ValnotixLabel lblNumber;
        private ContextMenuStrip cmsRight;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem showToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem ModifyNoteToolStripMenuItem;
        private ToolTip ttInfo;
        public ValnotixPictureBox ctlPb;
        public ValnotixCheckBox cbSelected;
        private int stepId;
        public Image BgImage;
        /// <summary>
        /// Note text taken from frmImageNote when it closes with OK; it starts empty.
        /// </summary>
        public string ImageNode = string.Empty;
        private long shotTimestamp;
        private string imageNameTime;
        private bool isSave;
        private int imageRotated;
        private bool isSelected;

        /// <summary>
        /// The picture box's image is disposed before the box itself, and ctlPb is then set to
        /// null, so it must not be used after Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                if (ctlPb.Image != null)
                    ctlPb.Image.Dispose();
                ctlPb.Dispose();
                ctlPb = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new Container();
            this.lblNumber = new ValnotixLabel();
            this.cmsRight = new ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.showToolStripMenuItem = new ToolStripMenuItem();
            this.ModifyNoteToolStripMenuItem = new ToolStripMenuItem();
            this.removeToolStripMenuItem = new ToolStripMenuItem();
            this.ttInfo = new ToolTip(this.components);
            this.ctlPb = new ValnotixPictureBox();
            this.cbSelected = new ValnotixCheckBox();
            this.cmsRight.SuspendLayout();
            ((ISupportInitialize)(this.ctlPb)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.BackColor = Color.Gainsboro;
            this.lblNumber.Font = new Font("微软雅黑", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblNumber.ForeColor = Color.FromArgb(148, 193, 71);
            this.lblNumber.Location = new Point(2, 2);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new Size(0, 16);
            this.lblNumber.TabIndex = 1;
            this.lblNumber.Click += new EventHandler(this.ScreenImage_Click);
            this.lblNumber.DoubleClick += new EventHandler(this.showToolStripMenuItem_Click);
            // 
            // cmsRight
            // 
            this.cmsRight.Items.AddRange(new ToolStripItem[] {
                this.saveToolStripMenuItem,
                this.showToolStripMenuItem,
                this.ModifyNoteToolStripMenuItem,
                this.removeToolStripMenuItem});
            this.cmsRight.Name = "cmsRight";
            this.cmsRight.Size = new Size(153, 114);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new Size(152, 22);
            this.saveToolStripMenuItem.Text = "保存";
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            this.showToolStripMenuItem.Size = new Size(152, 22);
            this.showToolStripMenuItem.Text = "查看";
            this.showToolStripMenuItem.Click += new EventHandler(this.showToolStripMenuItem_Click);
            // 
            // ModifyNoteToolStripMenuItem
            // 
            this.ModifyNoteToolStripMenuItem.Name = "ModifyNoteToolStripMenuItem";
            this.ModifyNoteToolStripMenuItem.Size = new Size(152, 22);
            this.ModifyNoteToolStripMenuItem.Text = "修改备注";
            this.ModifyNoteToolStripMenuItem.Click += new EventHandler(this.ModifyNoteToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new Size(152, 22);
            this.removeToolStripMenuItem.Text = "删除";
            this.removeToolStripMenuItem.Click += new EventHandler(this.removeToolStripMenuItem_Click_1);
            // 
            // ctlPb
            // 
            this.ctlPb.Location = new Point(17, 23);
            this.ctlPb.Name = "ctlPb";
            this.ctlPb.Size = new Size(100, 50);
            this.ctlPb.SizeMode = PictureBoxSizeMode.StretchImage;
            this.ctlPb.TabIndex = 2;
            this.ctlPb.TabStop = false;
            this.ctlPb.Click += new EventHandler(this.ScreenImage_Click);
            this.ctlPb.DoubleClick += new EventHandler(this.showToolStripMenuItem_Click);
            // 
            // cbSelected
            // 
            this.cbSelected.AutoSize = true;
            this.cbSelected.Location = new Point(0, 104);
            this.cbSelected.Name = "cbSelected";
            this.cbSelected.Size = new Size(73, 21);
            this.cbSelected.TabIndex = 3;
            this.cbSelected.Text = "选中截图";
            this.cbSelected.UseVisualStyleBackColor = true;
            this.cbSelected.Visible = false;
            this.cbSelected.CheckedChanged += new EventHandler(this.cbSelected_CheckedChanged);
            this.cbSelected.Click += new EventHandler(this.cbSelected_Click);
            // 
            // ValnotixScreenshot
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ContextMenuStrip = this.cmsRight;
            this.Controls.Add(this.cbSelected);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.ctlPb);
            this.Cursor = Cursors.Hand;
            this.DoubleBuffered = true;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.Black;
            this.Name = "ValnotixScreenshot";
            this.Size = new Size(133, 125);
            this.ttInfo.SetToolTip(this, "双击查看大图，右键更多操作");
            this.Load += new EventHandler(this.ScreenImage_Load);
            this.Click += new EventHandler(this.ScreenImage_Click);
            this.Paint += new PaintEventHandler(this.ScreenImage_Paint);
            this.DoubleClick += new EventHandler(this.showToolStripMenuItem_Click);
            this.cmsRight.ResumeLayout(false);
            ((ISupportInitialize)(this.ctlPb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// When bCanViewMemo is false, only the save and show items stay visible. When it is true
        /// and frmBinaryFileView is shown, the note item gets a different caption and remove is
        /// hidden. ModifyNoteToolStripMenuItem_Click reads that caption to decide whether editing
        /// is allowed.
        /// </summary>
        public ValnotixScreenshot(bool bCanViewMemo) {
            InitializeComponent();
            // Double-buffered user painting with ResizeRedraw makes the border redraw after each
            // resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            if (bCanViewMemo == false) {
                this.ModifyNoteToolStripMenuItem.Visible = false;
                this.removeToolStripMenuItem.Visible = false;
                return;
            }
            else {
                if (frmBinaryFileView.BinaryFileViewIsShown) {
                    this.ModifyNoteToolStripMenuItem.Text = "查看备注";
                    this.removeToolStripMenuItem.Visible = false;
                }
            }
        }
        /// <summary>
        /// Opens the note dialog at once, seeded with the still-empty ImageNode, and keeps the
        /// description only on OK.
        /// </summary>
        public ValnotixScreenshot(Image bgImage) {
            InitializeComponent();
            using (Valnotix.NewClient.Controls.frmImageNote f = new frmImageNote(bgImage, ImageNode, true))
            if (f.ShowDialog() == DialogResult.OK) {
                ImageNode = f.Discription;
            }
            if (frmBinaryFileView.BinaryFileViewIsShown) {
                this.ModifyNoteToolStripMenuItem.Text = "查看备注";
                this.removeToolStripMenuItem.Visible = false;
            }
        }
        #region 绘制边框和Control本体

        private void ScreenImage_Load(object sender, EventArgs e) {
        }
        private void ScreenImage_Paint(object sender, PaintEventArgs e) {
            if (this.IsSelected)
                DrawSelected(this);
            else
                DrawNormal(this);
        }
        /// <summary>
        /// Draws a 2-pixel white frame first, then a 1-pixel green line along the outer edge on top
        /// of it.
        /// </summary>
        private void DrawNormal(ValnotixScreenshot si) {
            Graphics gc = si.CreateGraphics();
            Pen p = new Pen(Color.White, 2);
            gc.DrawLine(p, 0, 0, this.Width, 1);
            gc.DrawLine(p, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            gc.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
            gc.DrawLine(p, 0, 0, 1, this.Height);
            p.Dispose();
            p = new Pen(Color.FromArgb(148, 193, 71), 1);
            gc.DrawLine(p, 0, 0, this.Width, 0);
            gc.DrawLine(p, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            gc.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
            gc.DrawLine(p, 0, 0, 0, this.Height);
            p.Dispose();
            gc.Dispose();
        }
        /// <summary>
        /// The selected border is a single 2-pixel green frame, with no white underlay.
        /// </summary>
        private void DrawSelected(ValnotixScreenshot si) {
            Graphics gc = si.CreateGraphics();
            Pen p = new Pen(Color.FromArgb(148, 193, 71), 2);
            gc.DrawLine(p, 0, 0, this.Width, 1);
            gc.DrawLine(p, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            gc.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
            gc.DrawLine(p, 0, 0, 1, this.Height);
            p.Dispose();
            gc.Dispose();
        }
        /// <summary>
        /// Every sibling is cast to ValnotixScreenshot, so the parent must hold only these tiles,
        /// or an InvalidCastException is thrown. Only siblings that were selected get redrawn with
        /// the normal border.
        /// </summary>
        private void SelectMe() {
            IsSelected = true;
            DrawSelected(this);
            foreach (Control c in this.Parent.Controls) {
                if (!c.Equals(this)) {
                    if (((ValnotixScreenshot)c).IsSelected)
                        DrawNormal((ValnotixScreenshot)c);
                    ((ValnotixScreenshot)c).IsSelected = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Parent.Parent must be a ValnotixRotation. Focus moves to the panel after the click.
        /// </summary>
        private void ScreenImage_Click(object sender, EventArgs e) {
            SelectMe();
            if (((ValnotixRotation)this.Parent.Parent).ShowCheckBox)
                cbSelected.Checked = !cbSelected.Checked;
            this.Parent.Focus();
        }

        private void cbSelected_Click(object sender, EventArgs e) {
            SelectMe();
        }

        /// <summary>
        /// Each check or uncheck changes the rotation's count. Example: with 20 already checked, a
        /// new check raises the count to 21. The handler then sets Checked to false, which runs
        /// this handler again and takes the count back down to 20.
        /// </summary>
        private void cbSelected_CheckedChanged(object sender, EventArgs e) {
            ValnotixRotation tr = (ValnotixRotation)this.Parent.Parent;
            if (cbSelected.Checked) {
                tr.SelectImageCount += 1;
                if (tr.SelectImageCount > 20) {
                    cbSelected.Checked = false;
                    return;
                }

            }
            else
                tr.SelectImageCount -= 1;
        }

        /// <summary>
        /// BgImage is copied into a new Bitmap and the copy is saved. Any exception, such as a null
        /// BgImage or a write failure, is logged and shown in a message box.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                using (SaveFileDialog saveFile = new SaveFileDialog()) {
                saveFile.FileName = ImageNameTime;
                saveFile.DefaultExt = ".jpg";
                saveFile.Filter = "JPEG|*.jpg|PNG|*.png|BMP|*.bmp";
                saveFile.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
                if (saveFile.ShowDialog() == DialogResult.OK) {
                    string extension = Path.GetExtension(saveFile.FileName);
                    // The format comes only from the extension of the chosen name. For example
                    // "a.PNG" becomes ".png" and is saved as Png. Any other extension writes
                    // nothing.
                    switch (extension.ToLower()) {
                        case ".jpg":
                            using (Bitmap bitmap = new Bitmap(BgImage)) {
                                bitmap.Save(saveFile.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            }
                            break;
                        case ".png":
                            using (Bitmap bitmap = new Bitmap(BgImage)) {
                                bitmap.Save(saveFile.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            }
                            break;
                        case ".bmp":
                            using (Bitmap bitmap = new Bitmap(BgImage)) {
                                bitmap.Save(saveFile.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            }
                            break;
                        default:
                            break;
                    }
                }
                }
            }
            catch (Exception ex) {
                Logger.LogError(typeof(ValnotixScreenshot), ex.Message, ex);
                Util.Functions.MsgBox("保存截图失败!\n" + ex.Message, "保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        //放大显示截图
        private void showToolStripMenuItem_Click(object sender, EventArgs e) {
            // The viewer gets the whole panel and this tile's StepId, not the image alone.
            using (frmShowImage f = new frmShowImage(this.Parent, this.StepId)) {
            f.ShowDialog();
            f.Close();
            }
        }

        private void ModifyNoteToolStripMenuItem_Click(object sender, EventArgs e) {
            // Editing is allowed only while the caption is still the one InitializeComponent set.
            // The constructors change it when the binary file view is open.
            bool isModify = ModifyNoteToolStripMenuItem.Text.Equals("修改备注") ? true : false;
            using (Valnotix.NewClient.Controls.frmImageNote f = new frmImageNote(this.BgImage, this.ImageNode, isModify))
            if (f.ShowDialog() == DialogResult.OK) {
                ImageNode = f.Discription;
            }
        }

        private void removeToolStripMenuItem_Click_1(object sender, EventArgs e) {
            try {
                //删除操作
                FlowLayoutPanel fp = (FlowLayoutPanel)this.Parent;
                // The box is unchecked while the tile is still in the panel. This lets
                // cbSelected_CheckedChanged reach Parent.Parent and lower SelectImageCount.
                cbSelected.Checked = false;
                fp.Controls.Remove(this);
                // The remaining tiles are numbered again from 1. Removing tile 2 of 4 leaves
                // StepIds 1, 2 and 3.
                for (int i = 0; i < fp.Controls.Count; i++) {
                    ((ValnotixScreenshot)fp.Controls[i]).StepId = i + 1;
                }
                // The tile disposes itself after leaving the panel. Any exception in this handler
                // is ignored.
                this.Dispose();
            }
            catch { }
        }
    }
}
