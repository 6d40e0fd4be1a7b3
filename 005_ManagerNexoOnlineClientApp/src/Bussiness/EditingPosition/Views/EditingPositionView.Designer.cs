namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Views
{
    partial class EditingPositionView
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
            this.buttonPanel = new CustomButton.BetterButton();
            this.buttonChangeQuantity = new CustomButton.BetterButton();
            this.labelQuantityOnDocument = new System.Windows.Forms.Label();
            this.labelWarehouseState = new System.Windows.Forms.Label();
            this.labelQuantityOnDocumentText = new System.Windows.Forms.Label();
            this.labelWarehouseStateText = new System.Windows.Forms.Label();
            this.labelBarcode = new System.Windows.Forms.Label();
            this.labelAddQuantityText = new System.Windows.Forms.Label();
            this.textBoxQuantityToAdd = new System.Windows.Forms.TextBox();
            this.labelPriceText = new System.Windows.Forms.Label();
            this.labelProductDescription = new System.Windows.Forms.Label();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelProductSymbol = new System.Windows.Forms.Label();
            this.labelSlash = new System.Windows.Forms.Label();
            this.labelPriceBrutto = new System.Windows.Forms.Label();
            this.labelPriceNetto = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonPanel.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.buttonPanel.Location = new System.Drawing.Point(121, 230);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPanel.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPanel.NormalTextColour = System.Drawing.Color.White;
            this.buttonPanel.PushedBorderColour = System.Drawing.Color.White;
            this.buttonPanel.PushedColour = System.Drawing.Color.White;
            this.buttonPanel.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonPanel.Size = new System.Drawing.Size(119, 50);
            this.buttonPanel.TabIndex = 39;
            this.buttonPanel.Text = "Panel";
            this.buttonPanel.Click += new System.EventHandler(this.buttonPanel_Click);
            // 
            // buttonChangeQuantity
            // 
            this.buttonChangeQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonChangeQuantity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonChangeQuantity.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.buttonChangeQuantity.Location = new System.Drawing.Point(141, 168);
            this.buttonChangeQuantity.Name = "buttonChangeQuantity";
            this.buttonChangeQuantity.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonChangeQuantity.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonChangeQuantity.NormalTextColour = System.Drawing.Color.White;
            this.buttonChangeQuantity.PushedBorderColour = System.Drawing.Color.White;
            this.buttonChangeQuantity.PushedColour = System.Drawing.Color.White;
            this.buttonChangeQuantity.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonChangeQuantity.Size = new System.Drawing.Size(92, 41);
            this.buttonChangeQuantity.TabIndex = 38;
            this.buttonChangeQuantity.Text = "Zmień";
            this.buttonChangeQuantity.Click += new System.EventHandler(this.buttonChangeQuantity_Click);
            // 
            // labelQuantityOnDocument
            // 
            this.labelQuantityOnDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelQuantityOnDocument.BackColor = System.Drawing.Color.White;
            this.labelQuantityOnDocument.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelQuantityOnDocument.Location = new System.Drawing.Point(120, 125);
            this.labelQuantityOnDocument.Name = "labelQuantityOnDocument";
            this.labelQuantityOnDocument.Size = new System.Drawing.Size(120, 20);
            this.labelQuantityOnDocument.Text = "0.00";
            this.labelQuantityOnDocument.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelWarehouseState
            // 
            this.labelWarehouseState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWarehouseState.BackColor = System.Drawing.Color.White;
            this.labelWarehouseState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelWarehouseState.Location = new System.Drawing.Point(0, 125);
            this.labelWarehouseState.Name = "labelWarehouseState";
            this.labelWarehouseState.Size = new System.Drawing.Size(120, 20);
            this.labelWarehouseState.Text = "0.00";
            this.labelWarehouseState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelQuantityOnDocumentText
            // 
            this.labelQuantityOnDocumentText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelQuantityOnDocumentText.BackColor = System.Drawing.Color.White;
            this.labelQuantityOnDocumentText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
            this.labelQuantityOnDocumentText.Location = new System.Drawing.Point(120, 105);
            this.labelQuantityOnDocumentText.Name = "labelQuantityOnDocumentText";
            this.labelQuantityOnDocumentText.Size = new System.Drawing.Size(120, 20);
            this.labelQuantityOnDocumentText.Text = "W dokumencie:";
            this.labelQuantityOnDocumentText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelWarehouseStateText
            // 
            this.labelWarehouseStateText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWarehouseStateText.BackColor = System.Drawing.Color.White;
            this.labelWarehouseStateText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
            this.labelWarehouseStateText.Location = new System.Drawing.Point(0, 105);
            this.labelWarehouseStateText.Name = "labelWarehouseStateText";
            this.labelWarehouseStateText.Size = new System.Drawing.Size(120, 20);
            this.labelWarehouseStateText.Text = "W magazynie:";
            // 
            // labelBarcode
            // 
            this.labelBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBarcode.BackColor = System.Drawing.Color.White;
            this.labelBarcode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelBarcode.Location = new System.Drawing.Point(0, 63);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new System.Drawing.Size(240, 20);
            this.labelBarcode.Text = "Kod kreskowy";
            // 
            // labelAddQuantityText
            // 
            this.labelAddQuantityText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAddQuantityText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelAddQuantityText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.labelAddQuantityText.Location = new System.Drawing.Point(3, 148);
            this.labelAddQuantityText.Name = "labelAddQuantityText";
            this.labelAddQuantityText.Size = new System.Drawing.Size(140, 20);
            this.labelAddQuantityText.Text = "Ilość w dokumencie:";
            // 
            // textBoxQuantityToAdd
            // 
            this.textBoxQuantityToAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxQuantityToAdd.BackColor = System.Drawing.Color.White;
            this.textBoxQuantityToAdd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxQuantityToAdd.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.textBoxQuantityToAdd.Location = new System.Drawing.Point(20, 174);
            this.textBoxQuantityToAdd.Name = "textBoxQuantityToAdd";
            this.textBoxQuantityToAdd.Size = new System.Drawing.Size(100, 29);
            this.textBoxQuantityToAdd.TabIndex = 37;
            // 
            // labelPriceText
            // 
            this.labelPriceText.BackColor = System.Drawing.Color.White;
            this.labelPriceText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelPriceText.Location = new System.Drawing.Point(0, 84);
            this.labelPriceText.Name = "labelPriceText";
            this.labelPriceText.Size = new System.Drawing.Size(80, 20);
            this.labelPriceText.Text = "Cena n/b";
            // 
            // labelProductDescription
            // 
            this.labelProductDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProductDescription.BackColor = System.Drawing.Color.White;
            this.labelProductDescription.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelProductDescription.Location = new System.Drawing.Point(0, 21);
            this.labelProductDescription.Name = "labelProductDescription";
            this.labelProductDescription.Size = new System.Drawing.Size(240, 20);
            this.labelProductDescription.Text = "Opis";
            // 
            // labelProductName
            // 
            this.labelProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProductName.BackColor = System.Drawing.Color.White;
            this.labelProductName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelProductName.Location = new System.Drawing.Point(0, 0);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(240, 20);
            this.labelProductName.Text = "Nazwa produktu";
            // 
            // labelProductSymbol
            // 
            this.labelProductSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProductSymbol.BackColor = System.Drawing.Color.White;
            this.labelProductSymbol.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelProductSymbol.Location = new System.Drawing.Point(0, 42);
            this.labelProductSymbol.Name = "labelProductSymbol";
            this.labelProductSymbol.Size = new System.Drawing.Size(240, 20);
            this.labelProductSymbol.Text = "Symbol";
            // 
            // labelSlash
            // 
            this.labelSlash.BackColor = System.Drawing.Color.White;
            this.labelSlash.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelSlash.Location = new System.Drawing.Point(152, 84);
            this.labelSlash.Name = "labelSlash";
            this.labelSlash.Size = new System.Drawing.Size(16, 20);
            this.labelSlash.Text = "/";
            this.labelSlash.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelPriceBrutto
            // 
            this.labelPriceBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPriceBrutto.BackColor = System.Drawing.Color.White;
            this.labelPriceBrutto.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelPriceBrutto.Location = new System.Drawing.Point(168, 84);
            this.labelPriceBrutto.Name = "labelPriceBrutto";
            this.labelPriceBrutto.Size = new System.Drawing.Size(72, 20);
            this.labelPriceBrutto.Text = "1234.44";
            // 
            // labelPriceNetto
            // 
            this.labelPriceNetto.BackColor = System.Drawing.Color.White;
            this.labelPriceNetto.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelPriceNetto.Location = new System.Drawing.Point(80, 84);
            this.labelPriceNetto.Name = "labelPriceNetto";
            this.labelPriceNetto.Size = new System.Drawing.Size(72, 20);
            this.labelPriceNetto.Text = "1234.44";
            this.labelPriceNetto.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // EditingPositionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.labelSlash);
            this.Controls.Add(this.labelPriceBrutto);
            this.Controls.Add(this.labelPriceNetto);
            this.Controls.Add(this.labelProductSymbol);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.buttonChangeQuantity);
            this.Controls.Add(this.labelQuantityOnDocument);
            this.Controls.Add(this.labelWarehouseState);
            this.Controls.Add(this.labelQuantityOnDocumentText);
            this.Controls.Add(this.labelWarehouseStateText);
            this.Controls.Add(this.labelBarcode);
            this.Controls.Add(this.labelAddQuantityText);
            this.Controls.Add(this.textBoxQuantityToAdd);
            this.Controls.Add(this.labelPriceText);
            this.Controls.Add(this.labelProductDescription);
            this.Controls.Add(this.labelProductName);
            this.Name = "EditingPositionView";
            this.Size = new System.Drawing.Size(240, 280);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomButton.BetterButton buttonPanel;
        private CustomButton.BetterButton buttonChangeQuantity;
        private System.Windows.Forms.Label labelQuantityOnDocument;
        private System.Windows.Forms.Label labelWarehouseState;
        private System.Windows.Forms.Label labelQuantityOnDocumentText;
        private System.Windows.Forms.Label labelWarehouseStateText;
        private System.Windows.Forms.Label labelBarcode;
        private System.Windows.Forms.Label labelAddQuantityText;
        private System.Windows.Forms.TextBox textBoxQuantityToAdd;
        private System.Windows.Forms.Label labelPriceText;
        private System.Windows.Forms.Label labelProductDescription;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelProductSymbol;
        public System.Windows.Forms.Label labelSlash;
        public System.Windows.Forms.Label labelPriceBrutto;
        public System.Windows.Forms.Label labelPriceNetto;

    }
}
