namespace Valnotix.NewClient.Controls
{
    partial class ValnotixLoading
    {
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerLoading = new System.Windows.Forms.Timer(this.components);
            this.valnotixTableLayoutPanel = new ValnotixTableLayoutPanel();
            this.panelCenter = new ValnotixPanel();
            this.lblDeviceWait = new ValnotixLabel();
            this.valnotixPanel1 = new ValnotixPanel();
            this.valnotixPictureBox20 = new ValnotixPictureBox();
            this.valnotixPictureBox19 = new ValnotixPictureBox();
            this.valnotixPictureBox18 = new ValnotixPictureBox();
            this.valnotixPictureBox17 = new ValnotixPictureBox();
            this.valnotixPictureBox16 = new ValnotixPictureBox();
            this.valnotixPictureBox15 = new ValnotixPictureBox();
            this.valnotixPictureBox14 = new ValnotixPictureBox();
            this.valnotixPictureBox13 = new ValnotixPictureBox();
            this.valnotixPictureBox12 = new ValnotixPictureBox();
            this.valnotixPictureBox11 = new ValnotixPictureBox();
            this.valnotixPictureBox10 = new ValnotixPictureBox();
            this.valnotixPictureBox9 = new ValnotixPictureBox();
            this.valnotixPictureBox8 = new ValnotixPictureBox();
            this.valnotixPictureBox7 = new ValnotixPictureBox();
            this.valnotixPictureBox6 = new ValnotixPictureBox();
            this.valnotixPictureBox5 = new ValnotixPictureBox();
            this.valnotixLabel5 = new ValnotixLabel();
            this.valnotixLabel4 = new ValnotixLabel();
            this.valnotixLabel3 = new ValnotixLabel();
            this.valnotixPictureBox4 = new ValnotixPictureBox();
            this.valnotixPictureBox3 = new ValnotixPictureBox();
            this.valnotixLabel2 = new ValnotixLabel();
            this.valnotixPictureBox2 = new ValnotixPictureBox();
            this.valnotixPictureBox1 = new ValnotixPictureBox();
            this.valnotixLabel1 = new ValnotixLabel();
            this.valnotixTableLayoutPanel.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.valnotixPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // timerLoading
            // 
            this.timerLoading.Interval = 500;
            this.timerLoading.Tick += new System.EventHandler(this.timerLoading_Tick);
            // 
            // valnotixTableLayoutPanel
            // 
            this.valnotixTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.valnotixTableLayoutPanel.ColumnCount = 3;
            this.valnotixTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.valnotixTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 860F));
            this.valnotixTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.valnotixTableLayoutPanel.Controls.Add(this.panelCenter, 1, 1);
            this.valnotixTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valnotixTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.valnotixTableLayoutPanel.Name = "valnotixTableLayoutPanel";
            this.valnotixTableLayoutPanel.RowCount = 3;
            this.valnotixTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.valnotixTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 435F));
            this.valnotixTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.valnotixTableLayoutPanel.Size = new System.Drawing.Size(952, 521);
            this.valnotixTableLayoutPanel.TabIndex = 0;
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.Transparent;
            this.panelCenter.Controls.Add(this.lblDeviceWait);
            this.panelCenter.Controls.Add(this.valnotixPanel1);
            this.panelCenter.Controls.Add(this.valnotixLabel5);
            this.panelCenter.Controls.Add(this.valnotixLabel4);
            this.panelCenter.Controls.Add(this.valnotixLabel3);
            this.panelCenter.Controls.Add(this.valnotixPictureBox4);
            this.panelCenter.Controls.Add(this.valnotixPictureBox3);
            this.panelCenter.Controls.Add(this.valnotixLabel2);
            this.panelCenter.Controls.Add(this.valnotixPictureBox2);
            this.panelCenter.Controls.Add(this.valnotixPictureBox1);
            this.panelCenter.Controls.Add(this.valnotixLabel1);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(49, 54);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Padding = new System.Windows.Forms.Padding(1);
            this.panelCenter.Size = new System.Drawing.Size(854, 429);
            this.panelCenter.TabIndex = 0;
            // 
            // lblDeviceWait
            // 
            this.lblDeviceWait.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviceWait.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDeviceWait.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDeviceWait.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(125)))), ((int)(((byte)(26)))));
            this.lblDeviceWait.Location = new System.Drawing.Point(296, 203);
            this.lblDeviceWait.Margin = new System.Windows.Forms.Padding(0);
            this.lblDeviceWait.Name = "lblDeviceWait";
            this.lblDeviceWait.Size = new System.Drawing.Size(261, 79);
            this.lblDeviceWait.TabIndex = 13;
            this.lblDeviceWait.Text = "";
            this.lblDeviceWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblDeviceWait.Click += new System.EventHandler(this.lblDeviceWait_Click);
            // 
            // valnotixPanel1
            // 
            this.valnotixPanel1.BackColor = System.Drawing.Color.Transparent;
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox20);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox19);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox18);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox17);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox16);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox15);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox14);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox13);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox12);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox11);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox10);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox9);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox8);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox7);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox6);
            this.valnotixPanel1.Controls.Add(this.valnotixPictureBox5);
            this.valnotixPanel1.Location = new System.Drawing.Point(296, 167);
            this.valnotixPanel1.Name = "valnotixPanel1";
            this.valnotixPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.valnotixPanel1.Size = new System.Drawing.Size(261, 18);
            this.valnotixPanel1.TabIndex = 12;
            // 
            // valnotixPictureBox20
            // 
            this.valnotixPictureBox20.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox20.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox20.Location = new System.Drawing.Point(241, 1);
            this.valnotixPictureBox20.Name = "valnotixPictureBox20";
            this.valnotixPictureBox20.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox20.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox20.TabIndex = 15;
            this.valnotixPictureBox20.TabStop = false;
            // 
            // valnotixPictureBox19
            // 
            this.valnotixPictureBox19.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox19.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox19.Location = new System.Drawing.Point(225, 1);
            this.valnotixPictureBox19.Name = "valnotixPictureBox19";
            this.valnotixPictureBox19.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox19.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox19.TabIndex = 14;
            this.valnotixPictureBox19.TabStop = false;
            // 
            // valnotixPictureBox18
            // 
            this.valnotixPictureBox18.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox18.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox18.Location = new System.Drawing.Point(209, 1);
            this.valnotixPictureBox18.Name = "valnotixPictureBox18";
            this.valnotixPictureBox18.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox18.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox18.TabIndex = 13;
            this.valnotixPictureBox18.TabStop = false;
            // 
            // valnotixPictureBox17
            // 
            this.valnotixPictureBox17.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox17.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox17.Location = new System.Drawing.Point(193, 1);
            this.valnotixPictureBox17.Name = "valnotixPictureBox17";
            this.valnotixPictureBox17.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox17.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox17.TabIndex = 12;
            this.valnotixPictureBox17.TabStop = false;
            // 
            // valnotixPictureBox16
            // 
            this.valnotixPictureBox16.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox16.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox16.Location = new System.Drawing.Point(177, 1);
            this.valnotixPictureBox16.Name = "valnotixPictureBox16";
            this.valnotixPictureBox16.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox16.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox16.TabIndex = 11;
            this.valnotixPictureBox16.TabStop = false;
            // 
            // valnotixPictureBox15
            // 
            this.valnotixPictureBox15.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox15.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox15.Location = new System.Drawing.Point(161, 1);
            this.valnotixPictureBox15.Name = "valnotixPictureBox15";
            this.valnotixPictureBox15.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox15.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox15.TabIndex = 10;
            this.valnotixPictureBox15.TabStop = false;
            // 
            // valnotixPictureBox14
            // 
            this.valnotixPictureBox14.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox14.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox14.Location = new System.Drawing.Point(145, 1);
            this.valnotixPictureBox14.Name = "valnotixPictureBox14";
            this.valnotixPictureBox14.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox14.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox14.TabIndex = 9;
            this.valnotixPictureBox14.TabStop = false;
            // 
            // valnotixPictureBox13
            // 
            this.valnotixPictureBox13.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox13.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox13.Location = new System.Drawing.Point(129, 1);
            this.valnotixPictureBox13.Name = "valnotixPictureBox13";
            this.valnotixPictureBox13.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox13.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox13.TabIndex = 8;
            this.valnotixPictureBox13.TabStop = false;
            // 
            // valnotixPictureBox12
            // 
            this.valnotixPictureBox12.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox12.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox12.Location = new System.Drawing.Point(113, 1);
            this.valnotixPictureBox12.Name = "valnotixPictureBox12";
            this.valnotixPictureBox12.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox12.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox12.TabIndex = 7;
            this.valnotixPictureBox12.TabStop = false;
            // 
            // valnotixPictureBox11
            // 
            this.valnotixPictureBox11.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox11.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox11.Location = new System.Drawing.Point(97, 1);
            this.valnotixPictureBox11.Name = "valnotixPictureBox11";
            this.valnotixPictureBox11.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox11.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox11.TabIndex = 6;
            this.valnotixPictureBox11.TabStop = false;
            // 
            // valnotixPictureBox10
            // 
            this.valnotixPictureBox10.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox10.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox10.Location = new System.Drawing.Point(81, 1);
            this.valnotixPictureBox10.Name = "valnotixPictureBox10";
            this.valnotixPictureBox10.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox10.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox10.TabIndex = 5;
            this.valnotixPictureBox10.TabStop = false;
            // 
            // valnotixPictureBox9
            // 
            this.valnotixPictureBox9.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox9.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox9.Location = new System.Drawing.Point(65, 1);
            this.valnotixPictureBox9.Name = "valnotixPictureBox9";
            this.valnotixPictureBox9.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox9.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox9.TabIndex = 4;
            this.valnotixPictureBox9.TabStop = false;
            // 
            // valnotixPictureBox8
            // 
            this.valnotixPictureBox8.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox8.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox8.Location = new System.Drawing.Point(49, 1);
            this.valnotixPictureBox8.Name = "valnotixPictureBox8";
            this.valnotixPictureBox8.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox8.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox8.TabIndex = 3;
            this.valnotixPictureBox8.TabStop = false;
            // 
            // valnotixPictureBox7
            // 
            this.valnotixPictureBox7.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox7.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox7.Location = new System.Drawing.Point(33, 1);
            this.valnotixPictureBox7.Name = "valnotixPictureBox7";
            this.valnotixPictureBox7.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox7.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox7.TabIndex = 2;
            this.valnotixPictureBox7.TabStop = false;
            // 
            // valnotixPictureBox6
            // 
            this.valnotixPictureBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox6.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox6.Location = new System.Drawing.Point(17, 1);
            this.valnotixPictureBox6.Name = "valnotixPictureBox6";
            this.valnotixPictureBox6.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox6.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox6.TabIndex = 1;
            this.valnotixPictureBox6.TabStop = false;
            // 
            // valnotixPictureBox5
            // 
            this.valnotixPictureBox5.Dock = System.Windows.Forms.DockStyle.Left;
            this.valnotixPictureBox5.Image = Valnotix.NewClient.Properties.Resources.loading1;
            this.valnotixPictureBox5.Location = new System.Drawing.Point(1, 1);
            this.valnotixPictureBox5.Name = "valnotixPictureBox5";
            this.valnotixPictureBox5.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.valnotixPictureBox5.Size = new System.Drawing.Size(16, 16);
            this.valnotixPictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.valnotixPictureBox5.TabIndex = 0;
            this.valnotixPictureBox5.TabStop = false;
            // 
            // valnotixLabel5
            // 
            this.valnotixLabel5.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel5.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel5.Font = new System.Drawing.Font("", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(94)))), ((int)(((byte)(134)))));
            this.valnotixLabel5.Location = new System.Drawing.Point(32, 330);
            this.valnotixLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel5.Name = "valnotixLabel5";
            this.valnotixLabel5.Size = new System.Drawing.Size(208, 25);
            this.valnotixLabel5.TabIndex = 11;
            this.valnotixLabel5.Text = "";
            this.valnotixLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixLabel4
            // 
            this.valnotixLabel4.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel4.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel4.Font = new System.Drawing.Font("", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.valnotixLabel4.Location = new System.Drawing.Point(481, 381);
            this.valnotixLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel4.Name = "valnotixLabel4";
            this.valnotixLabel4.Size = new System.Drawing.Size(357, 25);
            this.valnotixLabel4.TabIndex = 10;
            this.valnotixLabel4.Text = "";
            this.valnotixLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixLabel3
            // 
            this.valnotixLabel3.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel3.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel3.Font = new System.Drawing.Font("", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.valnotixLabel3.Location = new System.Drawing.Point(87, 381);
            this.valnotixLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel3.Name = "valnotixLabel3";
            this.valnotixLabel3.Size = new System.Drawing.Size(355, 25);
            this.valnotixLabel3.TabIndex = 9;
            this.valnotixLabel3.Text = "";
            this.valnotixLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixPictureBox4
            // 
            this.valnotixPictureBox4.BackgroundImage = Valnotix.NewClient.Properties.Resources.number2;
            this.valnotixPictureBox4.Location = new System.Drawing.Point(459, 376);
            this.valnotixPictureBox4.Name = "valnotixPictureBox4";
            this.valnotixPictureBox4.Size = new System.Drawing.Size(21, 25);
            this.valnotixPictureBox4.TabIndex = 7;
            this.valnotixPictureBox4.TabStop = false;
            // 
            // valnotixPictureBox3
            // 
            this.valnotixPictureBox3.BackgroundImage = Valnotix.NewClient.Properties.Resources.number1;
            this.valnotixPictureBox3.Location = new System.Drawing.Point(63, 376);
            this.valnotixPictureBox3.Name = "valnotixPictureBox3";
            this.valnotixPictureBox3.Size = new System.Drawing.Size(21, 25);
            this.valnotixPictureBox3.TabIndex = 6;
            this.valnotixPictureBox3.TabStop = false;
            // 
            // valnotixLabel2
            // 
            this.valnotixLabel2.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.valnotixLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.valnotixLabel2.Location = new System.Drawing.Point(21, 360);
            this.valnotixLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel2.Name = "valnotixLabel2";
            this.valnotixLabel2.Size = new System.Drawing.Size(813, 2);
            this.valnotixLabel2.TabIndex = 5;
            this.valnotixLabel2.Text = "";
            this.valnotixLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valnotixPictureBox2
            // 
            this.valnotixPictureBox2.BackgroundImage = Valnotix.NewClient.Properties.Resources.pic_pc;
            this.valnotixPictureBox2.Location = new System.Drawing.Point(563, 112);
            this.valnotixPictureBox2.Name = "valnotixPictureBox2";
            this.valnotixPictureBox2.Size = new System.Drawing.Size(238, 195);
            this.valnotixPictureBox2.TabIndex = 4;
            this.valnotixPictureBox2.TabStop = false;
            // 
            // valnotixPictureBox1
            // 
            this.valnotixPictureBox1.Image = Valnotix.NewClient.Properties.Resources.pic_mobile;
            this.valnotixPictureBox1.Location = new System.Drawing.Point(138, 99);
            this.valnotixPictureBox1.Name = "valnotixPictureBox1";
            this.valnotixPictureBox1.Size = new System.Drawing.Size(170, 221);
            this.valnotixPictureBox1.TabIndex = 3;
            this.valnotixPictureBox1.TabStop = false;
            // 
            // valnotixLabel1
            // 
            this.valnotixLabel1.BackColor = System.Drawing.Color.Transparent;
            this.valnotixLabel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.valnotixLabel1.Font = new System.Drawing.Font("", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.valnotixLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.valnotixLabel1.Location = new System.Drawing.Point(0, 0);
            this.valnotixLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.valnotixLabel1.Name = "valnotixLabel1";
            this.valnotixLabel1.Size = new System.Drawing.Size(326, 33);
            this.valnotixLabel1.TabIndex = 2;
            this.valnotixLabel1.Text = "";
            this.valnotixLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ValnotixLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Valnotix.NewClient.Properties.Resources.iValnotix_body_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.valnotixTableLayoutPanel);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ValnotixLoading";
            this.Size = new System.Drawing.Size(952, 521);
            this.valnotixTableLayoutPanel.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.valnotixPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valnotixPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private ValnotixTableLayoutPanel valnotixTableLayoutPanel;
        private ValnotixPanel panelCenter;
        private ValnotixLabel valnotixLabel1;
        private ValnotixPictureBox valnotixPictureBox2;
        private ValnotixPictureBox valnotixPictureBox1;
        private ValnotixLabel valnotixLabel2;
        private ValnotixPictureBox valnotixPictureBox3;
        private ValnotixLabel valnotixLabel3;
        private ValnotixPictureBox valnotixPictureBox4;
        private ValnotixLabel valnotixLabel4;
        private ValnotixLabel valnotixLabel5;
        private ValnotixPanel valnotixPanel1;
        private ValnotixPictureBox valnotixPictureBox9;
        private ValnotixPictureBox valnotixPictureBox8;
        private ValnotixPictureBox valnotixPictureBox7;
        private ValnotixPictureBox valnotixPictureBox6;
        private ValnotixPictureBox valnotixPictureBox5;
        private ValnotixPictureBox valnotixPictureBox20;
        private ValnotixPictureBox valnotixPictureBox19;
        private ValnotixPictureBox valnotixPictureBox18;
        private ValnotixPictureBox valnotixPictureBox17;
        private ValnotixPictureBox valnotixPictureBox16;
        private ValnotixPictureBox valnotixPictureBox15;
        private ValnotixPictureBox valnotixPictureBox14;
        private ValnotixPictureBox valnotixPictureBox13;
        private ValnotixPictureBox valnotixPictureBox12;
        private ValnotixPictureBox valnotixPictureBox11;
        private ValnotixPictureBox valnotixPictureBox10;
        private System.Windows.Forms.Timer timerLoading;
        private ValnotixLabel lblDeviceWait;
    }
}
