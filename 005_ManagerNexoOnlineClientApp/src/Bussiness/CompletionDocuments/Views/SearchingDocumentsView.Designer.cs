namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views
{
    partial class SearchingDocumentsView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.buttonSearchByNumber = new CustomButton.BetterButton();
            this.buttonSearchByDate = new CustomButton.BetterButton();
            this.panelContent = new System.Windows.Forms.Panel();
            this.buttonSearch = new CustomButton.BetterButton();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSearchByNumber
            // 
            this.buttonSearchByNumber.BackColor = System.Drawing.Color.White;
            this.buttonSearchByNumber.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.buttonSearchByNumber.Location = new System.Drawing.Point(120, 20);
            this.buttonSearchByNumber.Name = "buttonSearchByNumber";
            this.buttonSearchByNumber.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearchByNumber.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearchByNumber.NormalTextColour = System.Drawing.Color.White;
            this.buttonSearchByNumber.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSearchByNumber.PushedColour = System.Drawing.Color.White;
            this.buttonSearchByNumber.PushedTextColour = System.Drawing.Color.Black;
            this.buttonSearchByNumber.Size = new System.Drawing.Size(120, 30);
            this.buttonSearchByNumber.TabIndex = 27;
            this.buttonSearchByNumber.Text = "Wg numeru";
            this.buttonSearchByNumber.Click += new System.EventHandler(this.buttonSearchByNumber_Click);
            // 
            // buttonSearchByDate
            // 
            this.buttonSearchByDate.BackColor = System.Drawing.Color.White;
            this.buttonSearchByDate.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.buttonSearchByDate.Location = new System.Drawing.Point(0, 20);
            this.buttonSearchByDate.Name = "buttonSearchByDate";
            this.buttonSearchByDate.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearchByDate.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearchByDate.NormalTextColour = System.Drawing.Color.White;
            this.buttonSearchByDate.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSearchByDate.PushedColour = System.Drawing.Color.White;
            this.buttonSearchByDate.PushedTextColour = System.Drawing.Color.Black;
            this.buttonSearchByDate.Size = new System.Drawing.Size(120, 30);
            this.buttonSearchByDate.TabIndex = 26;
            this.buttonSearchByDate.Text = "Wg daty";
            this.buttonSearchByDate.Click += new System.EventHandler(this.buttonSearchByDate_Click);
            // 
            // panelContent
            // 
            this.panelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContent.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.panelContent.Location = new System.Drawing.Point(0, 50);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(240, 120);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSearch.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonSearch.Location = new System.Drawing.Point(0, 220);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.NormalTextColour = System.Drawing.Color.White;
            this.buttonSearch.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSearch.PushedColour = System.Drawing.Color.White;
            this.buttonSearch.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.Size = new System.Drawing.Size(240, 60);
            this.buttonSearch.TabIndex = 29;
            this.buttonSearch.Text = "Szukaj";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonSearch_KeyPress);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(10, 171);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.Text = "Magazyn";
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxWarehouse.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.comboBoxWarehouse.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxWarehouse.Location = new System.Drawing.Point(8, 191);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(224, 26);
            this.comboBoxWarehouse.TabIndex = 31;
            this.comboBoxWarehouse.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 20);
            this.label1.Text = "Wyszukiwanie dokumentu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SearchingDocumentsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxWarehouse);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonSearchByNumber);
            this.Controls.Add(this.buttonSearchByDate);
            this.Controls.Add(this.panelContent);
            this.Name = "SearchingDocumentsView";
            this.Size = new System.Drawing.Size(240, 280);
            this.ResumeLayout(false);
        }

        #endregion

        private CustomButton.BetterButton buttonSearchByNumber;
        private CustomButton.BetterButton buttonSearchByDate;
        private System.Windows.Forms.Panel panelContent;
        private CustomButton.BetterButton buttonSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        private System.Windows.Forms.Label label1;
    }
}
