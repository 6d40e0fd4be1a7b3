namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Views
{
    partial class DocumentsListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonScannDocument = new CustomButton.BetterButton();
            this.buttonRealiseDocument = new CustomButton.BetterButton();
            this.ButtonMenu = new CustomButton.BetterButton();
            this.listViewPanelDocuments = new CustomListViewPanel.ListViewPanel();
            this.SuspendLayout();
            // 
            // buttonScannDocument
            // 
            this.buttonScannDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonScannDocument.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonScannDocument.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonScannDocument.Location = new System.Drawing.Point(0, 200);
            this.buttonScannDocument.Name = "buttonScannDocument";
            this.buttonScannDocument.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonScannDocument.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonScannDocument.NormalTextColour = System.Drawing.Color.White;
            this.buttonScannDocument.PushedBorderColour = System.Drawing.Color.White;
            this.buttonScannDocument.PushedColour = System.Drawing.Color.White;
            this.buttonScannDocument.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonScannDocument.Size = new System.Drawing.Size(80, 50);
            this.buttonScannDocument.TabIndex = 4;
            this.buttonScannDocument.Text = "Skanuj";
            this.buttonScannDocument.Click += new System.EventHandler(this.buttonScannDocument_Click);
            this.buttonScannDocument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocumentsListView_KeyDown);
            // 
            // buttonRealiseDocument
            // 
            this.buttonRealiseDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRealiseDocument.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonRealiseDocument.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonRealiseDocument.Location = new System.Drawing.Point(160, 200);
            this.buttonRealiseDocument.Name = "buttonRealiseDocument";
            this.buttonRealiseDocument.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonRealiseDocument.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonRealiseDocument.NormalTextColour = System.Drawing.Color.White;
            this.buttonRealiseDocument.PushedBorderColour = System.Drawing.Color.White;
            this.buttonRealiseDocument.PushedColour = System.Drawing.Color.White;
            this.buttonRealiseDocument.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonRealiseDocument.Size = new System.Drawing.Size(80, 50);
            this.buttonRealiseDocument.TabIndex = 5;
            this.buttonRealiseDocument.Text = "Realizuj";
            this.buttonRealiseDocument.Click += new System.EventHandler(this.buttonRealiseDocument_Click);
            // 
            // ButtonMenu
            // 
            this.ButtonMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.ButtonMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.ButtonMenu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.ButtonMenu.Location = new System.Drawing.Point(81, 200);
            this.ButtonMenu.Name = "ButtonMenu";
            this.ButtonMenu.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.ButtonMenu.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.ButtonMenu.NormalTextColour = System.Drawing.Color.White;
            this.ButtonMenu.PushedBorderColour = System.Drawing.Color.White;
            this.ButtonMenu.PushedColour = System.Drawing.Color.White;
            this.ButtonMenu.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.ButtonMenu.Size = new System.Drawing.Size(78, 50);
            this.ButtonMenu.TabIndex = 7;
            this.ButtonMenu.Text = "Menu";
            this.ButtonMenu.Click += new System.EventHandler(this.ButtonMenuDocument_Click);
            // 
            // listViewPanelDocuments
            // 
            this.listViewPanelDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPanelDocuments.BackColor = System.Drawing.Color.White;
            this.listViewPanelDocuments.HighlightEachSecondItem = false;
            this.listViewPanelDocuments.ItemColor = System.Drawing.Color.White;
            this.listViewPanelDocuments.ItemHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.listViewPanelDocuments.Location = new System.Drawing.Point(0, 0);
            this.listViewPanelDocuments.Name = "listViewPanelDocuments";
            this.listViewPanelDocuments.PanelButtonsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelDocuments.PanelPageInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.listViewPanelDocuments.PositionsCountLimit = 5;
            this.listViewPanelDocuments.SecondItemColor = System.Drawing.Color.White;
            this.listViewPanelDocuments.SelectedItem = null;
            this.listViewPanelDocuments.ShowButtonsPanel = false;
            this.listViewPanelDocuments.Size = new System.Drawing.Size(240, 200);
            this.listViewPanelDocuments.TabIndex = 6;
            // 
            // DocumentsListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.ButtonMenu);
            this.Controls.Add(this.listViewPanelDocuments);
            this.Controls.Add(this.buttonRealiseDocument);
            this.Controls.Add(this.buttonScannDocument);
            this.Name = "DocumentsListView";
            this.Size = new System.Drawing.Size(240, 250);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomButton.BetterButton buttonScannDocument;
        private CustomButton.BetterButton buttonRealiseDocument;
        private CustomListViewPanel.ListViewPanel listViewPanelDocuments;
        private CustomButton.BetterButton ButtonMenu;
    }
}
