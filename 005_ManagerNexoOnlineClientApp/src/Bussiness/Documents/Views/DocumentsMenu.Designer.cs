namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Views
{
    partial class DocumentsMenu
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

        private void InitializeComponent()
        {
            this.buttonEditDocument = new CustomButton.BetterButton();
            this.buttonPositionsDocument = new CustomButton.BetterButton();
            this.buttonDeleteSelectedDocument = new CustomButton.BetterButton();
            this.buttonDeleteAllDocuments = new CustomButton.BetterButton();
            this.SuspendLayout();
            // 
            // buttonEditDocument
            // 
            this.buttonEditDocument.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonEditDocument.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonEditDocument.Location = new System.Drawing.Point(0, 0);
            this.buttonEditDocument.Name = "buttonEditDocument";
            this.buttonEditDocument.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonEditDocument.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonEditDocument.NormalTextColour = System.Drawing.Color.White;
            this.buttonEditDocument.PushedBorderColour = System.Drawing.Color.White;
            this.buttonEditDocument.PushedColour = System.Drawing.Color.White;
            this.buttonEditDocument.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonEditDocument.Size = new System.Drawing.Size(119, 60);
            this.buttonEditDocument.TabIndex = 5;
            this.buttonEditDocument.Text = "Edytuj";
            this.buttonEditDocument.Click += new System.EventHandler(this.buttonEditDocument_Click);
            // 
            // buttonPositionsDocument
            // 
            this.buttonPositionsDocument.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonPositionsDocument.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonPositionsDocument.Location = new System.Drawing.Point(121, 0);
            this.buttonPositionsDocument.Name = "buttonPositionsDocument";
            this.buttonPositionsDocument.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPositionsDocument.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPositionsDocument.NormalTextColour = System.Drawing.Color.White;
            this.buttonPositionsDocument.PushedBorderColour = System.Drawing.Color.White;
            this.buttonPositionsDocument.PushedColour = System.Drawing.Color.White;
            this.buttonPositionsDocument.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPositionsDocument.Size = new System.Drawing.Size(119, 60);
            this.buttonPositionsDocument.TabIndex = 6;
            this.buttonPositionsDocument.Text = "Podgląd pozycji";
            this.buttonPositionsDocument.Click += new System.EventHandler(this.buttonPositionsDocument_Click);
            // 
            // buttonDeleteSelectedDocument
            // 
            this.buttonDeleteSelectedDocument.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonDeleteSelectedDocument.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonDeleteSelectedDocument.Location = new System.Drawing.Point(0, 62);
            this.buttonDeleteSelectedDocument.Name = "buttonDeleteSelectedDocument";
            this.buttonDeleteSelectedDocument.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDeleteSelectedDocument.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDeleteSelectedDocument.NormalTextColour = System.Drawing.Color.White;
            this.buttonDeleteSelectedDocument.PushedBorderColour = System.Drawing.Color.White;
            this.buttonDeleteSelectedDocument.PushedColour = System.Drawing.Color.White;
            this.buttonDeleteSelectedDocument.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDeleteSelectedDocument.Size = new System.Drawing.Size(119, 60);
            this.buttonDeleteSelectedDocument.TabIndex = 7;
            this.buttonDeleteSelectedDocument.Text = "Usuń";
            this.buttonDeleteSelectedDocument.Click += new System.EventHandler(this.buttonDeleteSelectedDocument_Click);
            // 
            // buttonDeleteAllDocuments
            // 
            this.buttonDeleteAllDocuments.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonDeleteAllDocuments.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonDeleteAllDocuments.Location = new System.Drawing.Point(121, 62);
            this.buttonDeleteAllDocuments.Name = "buttonDeleteAllDocuments";
            this.buttonDeleteAllDocuments.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDeleteAllDocuments.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDeleteAllDocuments.NormalTextColour = System.Drawing.Color.White;
            this.buttonDeleteAllDocuments.PushedBorderColour = System.Drawing.Color.White;
            this.buttonDeleteAllDocuments.PushedColour = System.Drawing.Color.White;
            this.buttonDeleteAllDocuments.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonDeleteAllDocuments.Size = new System.Drawing.Size(119, 60);
            this.buttonDeleteAllDocuments.TabIndex = 8;
            this.buttonDeleteAllDocuments.Text = "Usuń wszystkie";
            this.buttonDeleteAllDocuments.Click += new System.EventHandler(this.buttonDeleteAllDocuments_Click);
            // 
            // DocumentsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.buttonDeleteAllDocuments);
            this.Controls.Add(this.buttonDeleteSelectedDocument);
            this.Controls.Add(this.buttonPositionsDocument);
            this.Controls.Add(this.buttonEditDocument);
            this.Name = "DocumentsMenu";
            this.Size = new System.Drawing.Size(240, 122);
            this.ResumeLayout(false);
        }

        private CustomButton.BetterButton buttonEditDocument;
        private CustomButton.BetterButton buttonPositionsDocument;
        private CustomButton.BetterButton buttonDeleteSelectedDocument;
        private CustomButton.BetterButton buttonDeleteAllDocuments;
    }
}
