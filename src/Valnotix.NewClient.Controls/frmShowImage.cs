/*
 * A viewer that pages through the screenshots held in a container, starting at a given step. The
 * constructor collects every ValnotixScreenshot child in control order and remembers the position
 * of the one whose StepId matches. ShowCurrent displays that entry and enables or disables Prev
 * and Next, and the button handlers only move _index and call ShowCurrent again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// 查看大图：显示截图条中某一步的截图，可前后翻看
    /// </summary>
    public class frmShowImage : BaseForm
    {
        private ValnotixPictureBox pbImage;
        private ValnotixButtonDefault btnPrev;
        private ValnotixButtonDefault btnNext;
        private readonly List<ValnotixScreenshot> _images = new List<ValnotixScreenshot>();
        private int _index;

        /// <param name="imagesParent">截图所在的容器（截图条的 FlowLayoutPanel）</param>
        /// <param name="stepId">要显示的截图步骤号</param>
        public frmShowImage(Control imagesParent, int stepId)
        {
            InitializeComponent();
            foreach (Control c in imagesParent.Controls)
            {
                ValnotixScreenshot shot = c as ValnotixScreenshot;
                if (shot == null)
                    continue;
                // If no child matches, _index stays 0 and the first screenshot is shown; with
                // duplicate StepIds, the last match wins.
                if (shot.StepId == stepId)
                    _index = _images.Count;
                _images.Add(shot);
            }
            ShowCurrent();
        }

        private void ShowCurrent()
        {
            // Disabling the buttons at either end keeps _index inside the list, so the handlers
            // need no bounds checks; with no screenshots both buttons are disabled and nothing is
            // shown.
            btnPrev.Enabled = _index > 0;
            btnNext.Enabled = _index < _images.Count - 1;
            if (_images.Count == 0)
                return;
            pbImage.Image = _images[_index].BgImage;
            this.Title = string.Format("查看截图  步骤 {0} / {1}", _images[_index].StepId, _images.Count);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            _index--;
            ShowCurrent();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            _index++;
            ShowCurrent();
        }

        private void InitializeComponent()
        {
            this.pbImage = new ValnotixPictureBox();
            this.btnPrev = new ValnotixButtonDefault();
            this.btnNext = new ValnotixButtonDefault();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbImage
            // 
            this.pbImage.BackColor = Color.WhiteSmoke;
            this.pbImage.Location = new Point(14, 40);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new Size(432, 560);
            this.pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImage.TabStop = false;
            // 
            // btnPrev
            // 
            this.btnPrev.BackImage = global::Valnotix.NewClient.Properties.Resources.btn_Default;
            this.btnPrev.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnPrev.Location = new Point(130, 610);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(93, 30);
            this.btnPrev.TabIndex = 0;
            this.btnPrev.Text = "上一张";
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackImage = global::Valnotix.NewClient.Properties.Resources.btn_Default;
            this.btnNext.BacklightLTRB = new Rectangle(0, 0, 0, 0);
            this.btnNext.Location = new Point(237, 610);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(93, 30);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "下一张";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // frmShowImage
            // 
            this.ClientSize = new Size(460, 652);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.MinimizeBox = false;
            this.Name = "frmShowImage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.pbImage, 0);
            this.Controls.SetChildIndex(this.btnPrev, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
