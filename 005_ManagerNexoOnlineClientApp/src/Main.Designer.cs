namespace ManagerNexoOnline.ClientApp
{
    partial class Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_batstatus = new System.Windows.Forms.Label();
            this.label_net = new System.Windows.Forms.Label();
            this.pictureBoxWifiRange = new System.Windows.Forms.PictureBox();
            this.pictureBoxBatteryLevel = new System.Windows.Forms.PictureBox();
            this.pictureBoxServerConnection = new System.Windows.Forms.PictureBox();
            this.buttonDokumenty = new CustomButton.BetterButton();
            this.buttonKompletacja = new CustomButton.BetterButton();
            this.panelFrame1 = new System.Windows.Forms.Panel();
            this.panelFrame2 = new System.Windows.Forms.Panel();
            this.panelFrame3 = new System.Windows.Forms.Panel();
            this.buttonExit = new CustomButton.BetterButton();
            this.buttonKonfiguracja = new CustomButton.BetterButton();
            this.buttonSprawdzarka = new CustomButton.BetterButton();
            this.panelFrame4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label_batstatus);
            this.panel1.Controls.Add(this.label_net);
            this.panel1.Controls.Add(this.pictureBoxWifiRange);
            this.panel1.Controls.Add(this.pictureBoxBatteryLevel);
            this.panel1.Controls.Add(this.pictureBoxServerConnection);
            this.panel1.Location = new System.Drawing.Point(0, 280);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 40);
            // 
            // label_batstatus
            // 
            this.label_batstatus.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label_batstatus.Location = new System.Drawing.Point(79, 1);
            this.label_batstatus.Name = "label_batstatus";
            this.label_batstatus.Size = new System.Drawing.Size(20, 10);
            this.label_batstatus.Text = "100";
            // 
            // label_net
            // 
            this.label_net.BackColor = System.Drawing.Color.White;
            this.label_net.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
            this.label_net.ForeColor = System.Drawing.Color.Black;
            this.label_net.Location = new System.Drawing.Point(118, 17);
            this.label_net.Name = "label_net";
            this.label_net.Size = new System.Drawing.Size(122, 18);
            this.label_net.Text = "192.168.100.100";
            this.label_net.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBoxWifiRange
            // 
            this.pictureBoxWifiRange.BackColor = System.Drawing.Color.White;
            this.pictureBoxWifiRange.Location = new System.Drawing.Point(41, 11);
            this.pictureBoxWifiRange.Name = "pictureBoxWifiRange";
            this.pictureBoxWifiRange.Size = new System.Drawing.Size(25, 25);
            this.pictureBoxWifiRange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBoxBatteryLevel
            // 
            this.pictureBoxBatteryLevel.BackColor = System.Drawing.Color.White;
            this.pictureBoxBatteryLevel.Location = new System.Drawing.Point(78, 11);
            this.pictureBoxBatteryLevel.Name = "pictureBoxBatteryLevel";
            this.pictureBoxBatteryLevel.Size = new System.Drawing.Size(20, 25);
            this.pictureBoxBatteryLevel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBoxServerConnection
            // 
            this.pictureBoxServerConnection.BackColor = System.Drawing.Color.White;
            this.pictureBoxServerConnection.Location = new System.Drawing.Point(4, 11);
            this.pictureBoxServerConnection.Name = "pictureBoxServerConnection";
            this.pictureBoxServerConnection.Size = new System.Drawing.Size(25, 25);
            this.pictureBoxServerConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // buttonDokumenty
            // 
            this.buttonDokumenty.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonDokumenty.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonDokumenty.Location = new System.Drawing.Point(0, 0);
            this.buttonDokumenty.Name = "buttonDokumenty";
            this.buttonDokumenty.NormalBorderColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonDokumenty.NormalColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonDokumenty.NormalTextColour = System.Drawing.Color.White;
            this.buttonDokumenty.PushedBorderColour = System.Drawing.Color.White;
            this.buttonDokumenty.PushedColour = System.Drawing.Color.White;
            this.buttonDokumenty.PushedTextColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonDokumenty.Size = new System.Drawing.Size(240, 55);
            this.buttonDokumenty.TabIndex = 5;
            this.buttonDokumenty.Text = "Dokumenty";
            this.buttonDokumenty.Click += new System.EventHandler(this.buttonDokumenty_Click);
            // 
            // buttonKompletacja
            // 
            this.buttonKompletacja.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonKompletacja.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonKompletacja.Location = new System.Drawing.Point(0, 56);
            this.buttonKompletacja.Name = "buttonKompletacja";
            this.buttonKompletacja.NormalBorderColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonKompletacja.NormalColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonKompletacja.NormalTextColour = System.Drawing.Color.White;
            this.buttonKompletacja.PushedBorderColour = System.Drawing.Color.White;
            this.buttonKompletacja.PushedColour = System.Drawing.Color.White;
            this.buttonKompletacja.PushedTextColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonKompletacja.Size = new System.Drawing.Size(240, 55);
            this.buttonKompletacja.TabIndex = 6;
            this.buttonKompletacja.Text = "Kompletacja";
            this.buttonKompletacja.Click += new System.EventHandler(this.buttonKompletacja_Click);
            // 
            // panelFrame1
            // 
            this.panelFrame1.BackColor = System.Drawing.Color.White;
            this.panelFrame1.Location = new System.Drawing.Point(10, 55);
            this.panelFrame1.Name = "panelFrame1";
            this.panelFrame1.Size = new System.Drawing.Size(220, 1);
            // 
            // panelFrame2
            // 
            this.panelFrame2.BackColor = System.Drawing.Color.White;
            this.panelFrame2.Location = new System.Drawing.Point(10, 111);
            this.panelFrame2.Name = "panelFrame2";
            this.panelFrame2.Size = new System.Drawing.Size(220, 1);
            // 
            // panelFrame3
            // 
            this.panelFrame3.BackColor = System.Drawing.Color.White;
            this.panelFrame3.Location = new System.Drawing.Point(10, 167);
            this.panelFrame3.Name = "panelFrame3";
            this.panelFrame3.Size = new System.Drawing.Size(220, 1);
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonExit.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonExit.Location = new System.Drawing.Point(0, 224);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.NormalBorderColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonExit.NormalColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonExit.NormalTextColour = System.Drawing.Color.White;
            this.buttonExit.PushedBorderColour = System.Drawing.Color.White;
            this.buttonExit.PushedColour = System.Drawing.Color.White;
            this.buttonExit.PushedTextColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonExit.Size = new System.Drawing.Size(240, 55);
            this.buttonExit.TabIndex = 9;
            this.buttonExit.Text = "Wyjście";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonKonfiguracja
            // 
            this.buttonKonfiguracja.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonKonfiguracja.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonKonfiguracja.Location = new System.Drawing.Point(0, 168);
            this.buttonKonfiguracja.Name = "buttonKonfiguracja";
            this.buttonKonfiguracja.NormalBorderColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonKonfiguracja.NormalColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonKonfiguracja.NormalTextColour = System.Drawing.Color.White;
            this.buttonKonfiguracja.PushedBorderColour = System.Drawing.Color.White;
            this.buttonKonfiguracja.PushedColour = System.Drawing.Color.White;
            this.buttonKonfiguracja.PushedTextColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonKonfiguracja.Size = new System.Drawing.Size(240, 55);
            this.buttonKonfiguracja.TabIndex = 8;
            this.buttonKonfiguracja.Text = "Konfiguracja";
            this.buttonKonfiguracja.Click += new System.EventHandler(this.buttonKonfiguracja_Click);
            // 
            // buttonSprawdzarka
            // 
            this.buttonSprawdzarka.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSprawdzarka.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonSprawdzarka.Location = new System.Drawing.Point(0, 112);
            this.buttonSprawdzarka.Name = "buttonSprawdzarka";
            this.buttonSprawdzarka.NormalBorderColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSprawdzarka.NormalColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSprawdzarka.NormalTextColour = System.Drawing.Color.White;
            this.buttonSprawdzarka.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSprawdzarka.PushedColour = System.Drawing.Color.White;
            this.buttonSprawdzarka.PushedTextColour = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSprawdzarka.Size = new System.Drawing.Size(240, 55);
            this.buttonSprawdzarka.TabIndex = 7;
            this.buttonSprawdzarka.Text = "Sprawdzarka cen";
            this.buttonSprawdzarka.Click += new System.EventHandler(this.buttonSprawdzarka_Click);
            // 
            // panelFrame4
            // 
            this.panelFrame4.BackColor = System.Drawing.Color.White;
            this.panelFrame4.Location = new System.Drawing.Point(10, 223);
            this.panelFrame4.Name = "panelFrame4";
            this.panelFrame4.Size = new System.Drawing.Size(220, 1);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panelFrame4);
            this.Controls.Add(this.panelFrame3);
            this.Controls.Add(this.panelFrame2);
            this.Controls.Add(this.panelFrame1);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonKonfiguracja);
            this.Controls.Add(this.buttonSprawdzarka);
            this.Controls.Add(this.buttonKompletacja);
            this.Controls.Add(this.buttonDokumenty);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Main";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Main_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_batstatus;
        private System.Windows.Forms.Label label_net;
        public System.Windows.Forms.PictureBox pictureBoxWifiRange;
        public System.Windows.Forms.PictureBox pictureBoxBatteryLevel;
        public System.Windows.Forms.PictureBox pictureBoxServerConnection;
        private CustomButton.BetterButton buttonDokumenty;
        private CustomButton.BetterButton buttonKompletacja;
        private System.Windows.Forms.Panel panelFrame1;
        private System.Windows.Forms.Panel panelFrame2;
        private System.Windows.Forms.Panel panelFrame3;
        private CustomButton.BetterButton buttonExit;
        private CustomButton.BetterButton buttonKonfiguracja;
        private CustomButton.BetterButton buttonSprawdzarka;
        private System.Windows.Forms.Panel panelFrame4;
    }
}
