/*
 * Full-screen dialog shown when there is no server connection. It starts in the failed state. The
 * connect button retries through the ServerConnection singleton and, on success, shows the success
 * icon for a second before closing with DialogResult.OK. Cancel closes with Abort, and a failed
 * retry keeps the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Okna
{
	public class Connect : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		private void Connect_Load(object sender, EventArgs e)
		{
            // The wait cursor is hidden here, so any wait cursor shown before the dialog opened
            // does not stay visible over it.
            new Bussiness.Common.SetFormToFullScreen().Execute(this);
            UI.WaitCursor.Hide();

            labelStatus.Text = "Brak połączenia z serwerem";
            labelStatus.ForeColor = Color.Red;
            pictureBoxIcon.Image = Properties.Resources.ServerConnectionFailed_116x99;
		}

        private void buttonPolacz_Click(object sender, EventArgs e)
        {
            UI.WaitCursor.Show();
            Klasy.ServerConnection.GetInstance().ConnectToServer();

            // On failure the label and icon keep the failed state and the dialog stays open for
            // another try.
            if (Klasy.ServerConnection.GetInstance().IsConnected())
            {
                pictureBoxIcon.Image = Properties.Resources.ServerSuccessfullConnection116x99;
                // Each Refresh forces a repaint now, because the Sleep below blocks the UI thread
                // and the green status would otherwise not show.
                pictureBoxIcon.Refresh();

                labelStatus.Text = "Połączono";
                labelStatus.ForeColor = Color.Green;
                this.Refresh();

                System.Threading.Thread.Sleep(1000);

                DialogResult = DialogResult.OK;
                Close();
            }
            // Reached on both success and failure, so the wait cursor is always hidden.
            UI.WaitCursor.Hide();
        }

        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelStatus = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.buttonPolacz = new CustomButton.BetterButton();
            this.betterButton1 = new CustomButton.BetterButton();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelStatus.Location = new System.Drawing.Point(3, 16);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(234, 44);
            this.labelStatus.Text = "Brak połączenia z serwerem";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Location = new System.Drawing.Point(62, 61);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(116, 99);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // buttonPolacz
            // 
            this.buttonPolacz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonPolacz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonPolacz.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonPolacz.Location = new System.Drawing.Point(0, 187);
            this.buttonPolacz.Name = "buttonPolacz";
            this.buttonPolacz.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPolacz.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPolacz.NormalTextColour = System.Drawing.Color.White;
            this.buttonPolacz.PushedBorderColour = System.Drawing.Color.White;
            this.buttonPolacz.PushedColour = System.Drawing.Color.White;
            this.buttonPolacz.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPolacz.Size = new System.Drawing.Size(240, 66);
            this.buttonPolacz.TabIndex = 10;
            this.buttonPolacz.Text = "Połącz";
            this.buttonPolacz.Click += new System.EventHandler(this.buttonPolacz_Click);
            // 
            // betterButton1
            // 
            this.betterButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.betterButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.betterButton1.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.betterButton1.Location = new System.Drawing.Point(0, 254);
            this.betterButton1.Name = "betterButton1";
            this.betterButton1.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.betterButton1.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.betterButton1.NormalTextColour = System.Drawing.Color.White;
            this.betterButton1.PushedBorderColour = System.Drawing.Color.White;
            this.betterButton1.PushedColour = System.Drawing.Color.White;
            this.betterButton1.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.betterButton1.Size = new System.Drawing.Size(240, 66);
            this.betterButton1.TabIndex = 11;
            this.betterButton1.Text = "Anuluj";
            this.betterButton1.Click += new System.EventHandler(this.buttonAnuluj_Click);
            // 
            // Connect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.betterButton1);
            this.Controls.Add(this.buttonPolacz);
            this.Controls.Add(this.labelStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Connect";
            this.Text = "Connect";
            this.Load += new System.EventHandler(this.Connect_Load);
            this.ResumeLayout(false);

		}
		#endregion

        public Connect()
        {
            // PreInitForm runs on the form before the designer controls are created.
            new ViewSettings.PreInitForm().Execute(this);
            InitializeComponent();
        }
        /// <summary>
        /// Public, so code outside the form can change the status text.
        /// </summary>
        public System.Windows.Forms.Label labelStatus;
        private PictureBox pictureBoxIcon;
        private CustomButton.BetterButton buttonPolacz;
        private CustomButton.BetterButton betterButton1;
    }
}
