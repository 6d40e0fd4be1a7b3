namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Views
{
    partial class PriceCheckerView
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
            this.labelWarehouseState = new System.Windows.Forms.Label();
            this.labelWarehouseStateText = new System.Windows.Forms.Label();
            this.labelBarcode = new System.Windows.Forms.Label();
            this.labelProductDescription = new System.Windows.Forms.Label();
            this.labelProductName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxSearchingText = new System.Windows.Forms.TextBox();
            this.buttonSearch = new CustomButton.BetterButton();
            this.labelSlash = new System.Windows.Forms.Label();
            this.labelPriceBrutto = new System.Windows.Forms.Label();
            this.labelPriceNetto = new System.Windows.Forms.Label();
            this.labelPriceText = new System.Windows.Forms.Label();
            this.labelSymbol = new System.Windows.Forms.Label();
            this.buttonPrintLabel = new CustomButton.BetterButton();
            this.SuspendLayout();
            // 
            // labelWarehouseState
            // 
            this.labelWarehouseState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWarehouseState.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelWarehouseState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelWarehouseState.Location = new System.Drawing.Point(120, 165);
            this.labelWarehouseState.Name = "labelWarehouseState";
            this.labelWarehouseState.Size = new System.Drawing.Size(120, 20);
            this.labelWarehouseState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelWarehouseStateText
            // 
            this.labelWarehouseStateText.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelWarehouseStateText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
            this.labelWarehouseStateText.Location = new System.Drawing.Point(0, 165);
            this.labelWarehouseStateText.Name = "labelWarehouseStateText";
            this.labelWarehouseStateText.Size = new System.Drawing.Size(120, 20);
            this.labelWarehouseStateText.Text = "W magazynie:";
            // 
            // labelBarcode
            // 
            this.labelBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelBarcode.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelBarcode.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelBarcode.Location = new System.Drawing.Point(0, 123);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new System.Drawing.Size(240, 20);
            this.labelBarcode.Text = "Kod kreskowy";
            // 
            // labelProductDescription
            // 
            this.labelProductDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProductDescription.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelProductDescription.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelProductDescription.Location = new System.Drawing.Point(0, 81);
            this.labelProductDescription.Name = "labelProductDescription";
            this.labelProductDescription.Size = new System.Drawing.Size(240, 20);
            this.labelProductDescription.Text = "Opis";
            // 
            // labelProductName
            // 
            this.labelProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProductName.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelProductName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelProductName.Location = new System.Drawing.Point(0, 60);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(240, 20);
            this.labelProductName.Text = "Nazwa produktu";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(240, 20);
            this.label5.Text = "Skanuj lub wpisz kod kreskowy";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxSearchingText
            // 
            this.textBoxSearchingText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearchingText.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.textBoxSearchingText.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.textBoxSearchingText.Location = new System.Drawing.Point(3, 22);
            this.textBoxSearchingText.Name = "textBoxSearchingText";
            this.textBoxSearchingText.Size = new System.Drawing.Size(234, 32);
            this.textBoxSearchingText.TabIndex = 51;
            this.textBoxSearchingText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchingText_KeyPress);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSearch.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonSearch.Location = new System.Drawing.Point(0, 234);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.NormalTextColour = System.Drawing.Color.White;
            this.buttonSearch.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSearch.PushedColour = System.Drawing.Color.White;
            this.buttonSearch.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.Size = new System.Drawing.Size(240, 46);
            this.buttonSearch.TabIndex = 53;
            this.buttonSearch.Text = "Szukaj";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // labelSlash
            // 
            this.labelSlash.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelSlash.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelSlash.Location = new System.Drawing.Point(152, 144);
            this.labelSlash.Name = "labelSlash";
            this.labelSlash.Size = new System.Drawing.Size(16, 20);
            this.labelSlash.Text = "/";
            this.labelSlash.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelPriceBrutto
            // 
            this.labelPriceBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPriceBrutto.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelPriceBrutto.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelPriceBrutto.Location = new System.Drawing.Point(168, 144);
            this.labelPriceBrutto.Name = "labelPriceBrutto";
            this.labelPriceBrutto.Size = new System.Drawing.Size(72, 20);
            // 
            // labelPriceNetto
            // 
            this.labelPriceNetto.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelPriceNetto.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelPriceNetto.Location = new System.Drawing.Point(80, 144);
            this.labelPriceNetto.Name = "labelPriceNetto";
            this.labelPriceNetto.Size = new System.Drawing.Size(72, 20);
            this.labelPriceNetto.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPriceText
            // 
            this.labelPriceText.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelPriceText.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelPriceText.Location = new System.Drawing.Point(0, 144);
            this.labelPriceText.Name = "labelPriceText";
            this.labelPriceText.Size = new System.Drawing.Size(80, 20);
            this.labelPriceText.Text = "Cena n/b:";
            // 
            // labelSymbol
            // 
            this.labelSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSymbol.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.labelSymbol.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            this.labelSymbol.Location = new System.Drawing.Point(0, 102);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(240, 20);
            this.labelSymbol.Text = "Symbol";
            // 
            // buttonPrintLabel
            // 
            this.buttonPrintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPrintLabel.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonPrintLabel.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonPrintLabel.Location = new System.Drawing.Point(0, 187);
            this.buttonPrintLabel.Name = "buttonPrintLabel";
            this.buttonPrintLabel.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPrintLabel.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPrintLabel.NormalTextColour = System.Drawing.Color.White;
            this.buttonPrintLabel.PushedBorderColour = System.Drawing.Color.White;
            this.buttonPrintLabel.PushedColour = System.Drawing.Color.White;
            this.buttonPrintLabel.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonPrintLabel.Size = new System.Drawing.Size(240, 46);
            this.buttonPrintLabel.TabIndex = 60;
            this.buttonPrintLabel.Text = "Drukuj etykietę";
            this.buttonPrintLabel.Click += new System.EventHandler(this.buttonPrintLabel_Click);
            // 
            // PriceCheckerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.buttonPrintLabel);
            this.Controls.Add(this.labelSymbol);
            this.Controls.Add(this.labelSlash);
            this.Controls.Add(this.labelPriceBrutto);
            this.Controls.Add(this.labelPriceNetto);
            this.Controls.Add(this.labelPriceText);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxSearchingText);
            this.Controls.Add(this.labelWarehouseState);
            this.Controls.Add(this.labelWarehouseStateText);
            this.Controls.Add(this.labelBarcode);
            this.Controls.Add(this.labelProductDescription);
            this.Controls.Add(this.labelProductName);
            this.Name = "PriceCheckerView";
            this.Size = new System.Drawing.Size(240, 280);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelWarehouseState;
        private System.Windows.Forms.Label labelWarehouseStateText;
        private System.Windows.Forms.Label labelBarcode;
        private System.Windows.Forms.Label labelProductDescription;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxSearchingText;
        private CustomButton.BetterButton buttonSearch;
        public System.Windows.Forms.Label labelSlash;
        public System.Windows.Forms.Label labelPriceBrutto;
        public System.Windows.Forms.Label labelPriceNetto;
        private System.Windows.Forms.Label labelPriceText;
        private System.Windows.Forms.Label labelSymbol;
        private CustomButton.BetterButton buttonPrintLabel;
    }
}
