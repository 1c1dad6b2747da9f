/*
 * A dialog that shows a screenshot beside a note box, which is read-only unless canModify is true.
 * Discription starts as the passed note and is replaced with the box's text only when OK is
 * clicked, so after Cancel it still holds the original note.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 截图备注：显示截图，填写或查看备注
    /// </summary>
    public class frmImageNote : BaseForm
    {
        private ValnotixPictureBox pbImage;
        private ValnotixLabel lblNote;
        private TextBox tbNote;
        private ValnotixButtonDefault btnOk;
        private ValnotixButtonDefault btnCancel;

        /// <summary>
        /// 备注内容（确定后有效）
        /// </summary>
        public string Discription { get; set; }

        public frmImageNote(Image image, string note, bool canModify)
        {
            InitializeComponent();
            Discription = note;
            pbImage.Image = image;
            tbNote.Text = note;
            tbNote.ReadOnly = !canModify;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Discription = tbNote.Text;
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.pbImage = new ValnotixPictureBox();
            this.lblNote = new ValnotixLabel();
            this.tbNote = new TextBox();
            this.btnOk = new ValnotixButtonDefault();
            this.btnCancel = new ValnotixButtonDefault();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.BackColor = Color.WhiteSmoke;
            this.pbImage.Location = new Point(14, 40);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new Size(240, 330);
            this.pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImage.TabStop = false;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.BackColor = Color.Transparent;
            this.lblNote.Location = new Point(266, 40);
            this.lblNote.Name = "lblNote";
            this.lblNote.Text = "截图备注：";
            // 
            // tbNote
            // 
            this.tbNote.Location = new Point(268, 62);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.ScrollBars = ScrollBars.Vertical;
            this.tbNote.Size = new Size(278, 308);
            this.tbNote.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.BackImage = global::Valnotix.NewClient.Properties.Resources.btn_Default;
            this.btnOk.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnOk.Location = new Point(350, 380);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(93, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackImage = global::Valnotix.NewClient.Properties.Resources.btn_Default;
            this.btnCancel.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnCancel.Location = new Point(453, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(93, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmImageNote
            // 
            this.ClientSize = new Size(560, 422);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "frmImageNote";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Title = "截图备注";
            this.Controls.SetChildIndex(this.pbImage, 0);
            this.Controls.SetChildIndex(this.lblNote, 0);
            this.Controls.SetChildIndex(this.tbNote, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
