/*
 * Splash form shown during startup that also watches the startup's progress. The constructor
 * builds the controls, draws the fixed title text and the assembly version onto the background
 * image, and shows the form at once. Afterwards the startup code reports each step through Update,
 * which turns it into status text in the bottom label. A failed local database connection shows an
 * error box and then exits the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Klasy.Interfaces;
using CustomListViewPanel;
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using Message = ManagerNexoOnline.ClientApp.Klasy.Message;

namespace ManagerNexoOnline.ClientApp.Okna
{
    public class StartPage : Form , IWatchingObject
    {
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.PictureBox pictureBox1;

        public System.Windows.Forms.Label labelKomunikat;
        public StartPage()
        {
            // InitializeComponent must run before Init, because DisplayProgramInfo draws into
            // pictureBox1.Image, which InitializeComponent loads from the resources.
            new ViewSettings.PreInitForm().Execute(this);
            InitializeComponent();
            Init();
        }

        private void Init()
        { 
            DisplayProgramInfo();
            // Shown and refreshed at once, so the splash is visible while startup continues on the
            // same thread. Under X11 the window is mapped and painted only when its events are
            // handled, hence DoEvents.
            this.Show();
            Application.DoEvents();
            this.Refresh();
           
        }

        /// <summary>
        /// The text is drawn into the bitmap itself, not onto the control. It therefore stretches
        /// with the image and stays until the image is replaced; the version reads like 1.0.0.0.
        /// </summary>
        public void DisplayProgramInfo()
        {
            string txt1 = "Manager";
            string txt2 = "Nexo Online"; 
            string txt3 = "Wersja " + Assembly.GetExecutingAssembly().GetName().Version;
            using (Graphics g = Graphics.FromImage(this.pictureBox1.Image))
            {
                RectangleF rect = new RectangleF(85, 160, 155, 40);
                g.DrawString(txt1, new Font("Arial", 24, FontStyle.Bold), new SolidBrush(Color.White), rect);
                rect = new RectangleF(30, 200, 200, 40);
                g.DrawString(txt2, new Font("Arial", 24, FontStyle.Bold), new SolidBrush(Color.White), rect);
                rect = new RectangleF(130, 240, 110, 40);
                g.DrawString(txt3, new Font("Arial", 10, FontStyle.Bold), new SolidBrush(Color.White), rect);
            }
            
        }

        /// <summary>
        /// Refresh repaints the label at once. The startup work runs on this thread, so queued
        /// paint messages would otherwise wait until that work finishes.
        /// </summary>
        private void DisplayInformation(string info)
        {
            this.labelKomunikat.Text = info;
            this.labelKomunikat.Refresh();
         
        }

        #region IWatchingObject Members

        /// <summary>
        /// Only the three startup messages are handled and any other message is ignored. The data
        /// argument is read only in the error case, where it must be a string.
        /// </summary>
        public void Update(Message message, object data)
        {
            switch (message)
            {
                //Powiadomienie o ustawianiu parametrów.
                case Message.SettingParameters:
                    SettingParametersNotify();
                    break;

                //Powiadomienie o próbie połączenia z bazą danych.
                case Message.TryingConnectToLocalDatabase:
                    TryingConnectToLocalDatabase();
                    break;

                //Nie udało się połączyć z bazą danych.
                case Message.ErrorOccuredWhileTryingConnectToLocalDatabase:
                    ErrorOccuredWhileTryingConnectToLocalDatabase((string)data);
                    break;
            }
            
        }

        #endregion

        private void ErrorOccuredWhileTryingConnectToLocalDatabase(string errorMessage)
        {
            // Application.Exit follows the box and ends the application's message loops.
            new CustomMessageBox.cMessageBox("Problem przy próbie połączenia z SQL Server CE", System.Windows.Forms.MessageBoxButtons.OK, "Błąd");
            Application.Exit();
            
        }

        private void TryingConnectToLocalDatabase()
        {
            DisplayInformation("Otwieranie bazy danych...");
        }

        private void SettingParametersNotify()
        {
            DisplayInformation("Ustawianie parametrów...");
        }

        private void StartPage_Load(object sender, EventArgs e)
        {
            // Runs on Load, which fires during the first Show in Init, so the form is resized
            // before it is painted.
            new SetFormToFullScreen().Execute(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is added to Controls before the picture box, which puts it in front. Its
        /// bottom anchor keeps it over the lower edge of the stretched image when the form is
        /// resized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPage));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelKomunikat = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(109, 132, 173);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 320);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // labelKomunikat
            // 
            this.labelKomunikat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelKomunikat.BackColor = System.Drawing.Color.White;
            this.labelKomunikat.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelKomunikat.Location = new System.Drawing.Point(3, 278);
            this.labelKomunikat.Name = "labelKomunikat";
            this.labelKomunikat.Size = new System.Drawing.Size(234, 20);
            this.labelKomunikat.Text = "Trwa uruchamianie programu ...";
            this.labelKomunikat.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // StartPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.labelKomunikat);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartPage";
            this.Text = "Start";
            this.Load += new System.EventHandler(this.StartPage_Load);
            this.ResumeLayout(false);
        }
    }
}
