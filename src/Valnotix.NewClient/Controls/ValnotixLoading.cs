/*
 * Runs the loading screen laid out by the designer part. A row of sixteen small image boxes shows
 * one highlighted frame, and a 500 ms timer moves that highlight one box to the right per tick and
 * wraps back to the start. The timer starts in the constructor, and Stop and Start pause and
 * resume it. Callers set and read a status line through SetLabelDeviceWaitText and
 * GetlblDeviceWaitText. Clicking that line opens the device list window when more than one device
 * is known and no device window is already open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Valnotix.Business.DeviceController;
using Valnotix.NewClient.Properties;

namespace Valnotix.NewClient.Controls
{
    /// <summary>
    /// iTestin自定义的加载界面
    /// </summary>
    public partial class ValnotixLoading : UserControl
    {
        /// <summary>
        /// Counts completed animation steps; only its value modulo 16 is used, to pick which pair
        /// of boxes to swap.
        /// </summary>
        private int tickCount = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ValnotixLoading()
        {
            // Must run first, since every control field used below is null until the designer code
            // creates it.
            this.InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);//使控件绘制本身，而不是通过操作系统来绘制
            SetStyle(ControlStyles.DoubleBuffer, true);//在后台缓存，防止抖动
            SetStyle(ControlStyles.ResizeRedraw, true);//在客户区重置大小时重新绘制控件
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//忽略擦除背景消息，减少控件闪烁
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//只双缓冲当前控件，不包含子控件
            // The designer gives every box loading1. Box 5, the leftmost at x=1, is switched to
            // loading2 here so the highlight starts where case 0 expects it. The old image is
            // disposed first to release its bitmap.
            this.valnotixPictureBox5.Image.Dispose();
            this.valnotixPictureBox5.Image = Resources.loading2;
            this.BackColor = System.Drawing.Color.Transparent;

            // The animation begins as soon as the control is constructed; a host must call Stop to
            // halt it.
            this.timerLoading.Start();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void timerLoading_Tick(object sender, System.EventArgs e)
        {
            // Any exception from the image swaps is swallowed, so the timer keeps ticking.
            try
            {
                // Boxes 5 to 20 sit left to right in 16 px steps. Case k turns box 5+k back to
                // loading1 and box 6+k to loading2, which moves the highlight one box right.
                // Example: with tickCount 17, 17 % 16 = 1, so case 1 moves the highlight from box
                // 6 to box 7.
                switch (tickCount % 16)
                {
                    case 0:
                        this.valnotixPictureBox5.Image.Dispose();
                        this.valnotixPictureBox5.Image = Resources.loading1;
                        this.valnotixPictureBox6.Image.Dispose();
                        this.valnotixPictureBox6.Image = Resources.loading2;
                        break;
                    case 1:
                        this.valnotixPictureBox6.Image.Dispose();
                        this.valnotixPictureBox6.Image = Resources.loading1;
                        this.valnotixPictureBox7.Image.Dispose();
                        this.valnotixPictureBox7.Image = Resources.loading2;
                        break;
                    case 2:
                        this.valnotixPictureBox7.Image.Dispose();
                        this.valnotixPictureBox7.Image = Resources.loading1;
                        this.valnotixPictureBox8.Image.Dispose();
                        this.valnotixPictureBox8.Image = Resources.loading2;
                        break;
                    case 3:
                        this.valnotixPictureBox8.Image.Dispose();
                        this.valnotixPictureBox8.Image = Resources.loading1;
                        this.valnotixPictureBox9.Image.Dispose();
                        this.valnotixPictureBox9.Image = Resources.loading2;
                        break;
                    case 4:
                        this.valnotixPictureBox9.Image.Dispose();
                        this.valnotixPictureBox9.Image = Resources.loading1;
                        this.valnotixPictureBox10.Image.Dispose();
                        this.valnotixPictureBox10.Image = Resources.loading2;
                        break;
                    case 5:
                        this.valnotixPictureBox10.Image.Dispose();
                        this.valnotixPictureBox10.Image = Resources.loading1;
                        this.valnotixPictureBox11.Image.Dispose();
                        this.valnotixPictureBox11.Image = Resources.loading2;
                        break;
                    case 6:
                        this.valnotixPictureBox11.Image.Dispose();
                        this.valnotixPictureBox11.Image = Resources.loading1;
                        this.valnotixPictureBox12.Image.Dispose();
                        this.valnotixPictureBox12.Image = Resources.loading2;
                        break;
                    case 7:
                        this.valnotixPictureBox12.Image.Dispose();
                        this.valnotixPictureBox12.Image = Resources.loading1;
                        this.valnotixPictureBox13.Image.Dispose();
                        this.valnotixPictureBox13.Image = Resources.loading2;
                        break;
                    case 8:
                        this.valnotixPictureBox13.Image.Dispose();
                        this.valnotixPictureBox13.Image = Resources.loading1;
                        this.valnotixPictureBox14.Image.Dispose();
                        this.valnotixPictureBox14.Image = Resources.loading2;
                        break;
                    case 9:
                        this.valnotixPictureBox14.Image.Dispose();
                        this.valnotixPictureBox14.Image = Resources.loading1;
                        this.valnotixPictureBox15.Image.Dispose();
                        this.valnotixPictureBox15.Image = Resources.loading2;
                        break;
                    case 10:
                        this.valnotixPictureBox15.Image.Dispose();
                        this.valnotixPictureBox15.Image = Resources.loading1;
                        this.valnotixPictureBox16.Image.Dispose();
                        this.valnotixPictureBox16.Image = Resources.loading2;
                        break;
                    case 11:
                        this.valnotixPictureBox16.Image.Dispose();
                        this.valnotixPictureBox16.Image = Resources.loading1;
                        this.valnotixPictureBox17.Image.Dispose();
                        this.valnotixPictureBox17.Image = Resources.loading2;
                        break;
                    case 12:
                        this.valnotixPictureBox17.Image.Dispose();
                        this.valnotixPictureBox17.Image = Resources.loading1;
                        this.valnotixPictureBox18.Image.Dispose();
                        this.valnotixPictureBox18.Image = Resources.loading2;
                        break;
                    case 13:
                        this.valnotixPictureBox18.Image.Dispose();
                        this.valnotixPictureBox18.Image = Resources.loading1;
                        this.valnotixPictureBox19.Image.Dispose();
                        this.valnotixPictureBox19.Image = Resources.loading2;
                        break;
                    case 14:
                        this.valnotixPictureBox19.Image.Dispose();
                        this.valnotixPictureBox19.Image = Resources.loading1;
                        this.valnotixPictureBox20.Image.Dispose();
                        this.valnotixPictureBox20.Image = Resources.loading2;
                        break;
                    // The last step wraps the highlight from the rightmost box, 20, back to box 5.
                    // One full sweep takes 16 ticks, or 8 seconds at the 500 ms interval.
                    case 15:
                        this.valnotixPictureBox20.Image.Dispose();
                        this.valnotixPictureBox20.Image = Resources.loading1;
                        this.valnotixPictureBox5.Image.Dispose();
                        this.valnotixPictureBox5.Image = Resources.loading2;
                        break;

                }
                // The counter advances only when the swap finishes without an exception; after a
                // throw, the next tick retries the same step.
                tickCount++;
            }
            catch (Exception)
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Stop()
        {
            // tickCount is left unchanged, so a later Start resumes the sweep from the box where
            // it stopped.
            this.timerLoading.Stop();
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Start()
        {
            // Resumes the timer; the highlight continues from the last position reached.
            this.timerLoading.Start();            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetLabelDeviceWaitText(string msg, Color forecolor = new Color())
        {
            // Replaces the status line text; GetlblDeviceWaitText returns this same text.
            this.lblDeviceWait.Text = msg;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblDeviceWait_Click(object sender, EventArgs e)
        {
            // The designer wires this handler to the status label, so clicking the message tries
            // to open the device list.
            this.ShowFormDeviceList();
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetlblDeviceWaitText()
        {
            // Returns whatever was last set, or the designer's initial empty text.
            return this.lblDeviceWait.Text;

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowFormDeviceList()
        {
            // With zero or one device known, there is nothing to choose between, so no window
            // opens.
            if (Valnotix.Business.DeviceController.DevicesManager.Instance.GetDevicesList().Count <= 1)
                return;
            try
            {
                // Open forms are matched by their Name property with case-sensitive equality. If
                // either named window is already open, the method returns without opening another.
                System.Windows.Forms.FormCollection formCol = System.Windows.Forms.Application.OpenForms;
                foreach (System.Windows.Forms.Form frm in formCol)
                {
                    if (frm.Name.Equals("frmNewDeviceInfo") || frm.Name.Equals("frmDeviceList"))
                    {
                        return;
                    }
                }
                bool isExist = false;
                // OpenForms is read again, and a new list window is created only when no form
                // named frmDeviceList is found.
                formCol = System.Windows.Forms.Application.OpenForms;
                foreach (System.Windows.Forms.Form frm in formCol)
                {
                    if (frm.Name.Equals("frmDeviceList"))
                    {
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                    new frmDeviceList().Show();
            }

            catch
            {

            }
        }

    }
}
