namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views
{
    partial class AddingDocumentViewPart1
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszelkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelContractorText = new System.Windows.Forms.Label();
            this.labelContractor = new System.Windows.Forms.Label();
            this.comboBoxDocumentType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSearchContractor = new CustomButton.BetterButton();
            this.textBoxDocumentName = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.SuspendLayout();
            // 
            // labelContractorText
            // 
            this.labelContractorText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelContractorText.Location = new System.Drawing.Point(6, 165);
            this.labelContractorText.Name = "labelContractorText";
            this.labelContractorText.Size = new System.Drawing.Size(83, 17);
            this.labelContractorText.Text = "Kontrahent";
            // 
            // labelContractor
            // 
            this.labelContractor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelContractor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelContractor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelContractor.Location = new System.Drawing.Point(6, 186);
            this.labelContractor.Name = "labelContractor";
            this.labelContractor.Size = new System.Drawing.Size(186, 53);
            // 
            // comboBoxDocumentType
            // 
            this.comboBoxDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDocumentType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxDocumentType.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxDocumentType.Location = new System.Drawing.Point(8, 80);
            this.comboBoxDocumentType.Name = "comboBoxDocumentType";
            this.comboBoxDocumentType.Size = new System.Drawing.Size(224, 26);
            this.comboBoxDocumentType.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(8, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 17);
            this.label2.Text = "Typ";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(8, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 17);
            this.label3.Text = "Magazyn";
            // 
            // comboBoxWarehouse
            // 
            this.comboBoxWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxWarehouse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxWarehouse.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxWarehouse.Location = new System.Drawing.Point(8, 132);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(224, 26);
            this.comboBoxWarehouse.TabIndex = 19;
            this.comboBoxWarehouse.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Nazwa";
            // 
            // buttonSearchContractor
            // 
            this.buttonSearchContractor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearchContractor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonSearchContractor.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSearchContractor.Location = new System.Drawing.Point(196, 199);
            this.buttonSearchContractor.Name = "buttonSearchContractor";
            this.buttonSearchContractor.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonSearchContractor.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonSearchContractor.NormalTextColour = System.Drawing.Color.White;
            this.buttonSearchContractor.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSearchContractor.PushedColour = System.Drawing.Color.White;
            this.buttonSearchContractor.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonSearchContractor.Size = new System.Drawing.Size(38, 30);
            this.buttonSearchContractor.TabIndex = 34;
            this.buttonSearchContractor.Text = "...";
            this.buttonSearchContractor.Click += new System.EventHandler(this.buttonSearchContractor_Click);
            // 
            // textBoxDocumentName
            // 
            this.textBoxDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDocumentName.BackColor = System.Drawing.Color.White;
            this.textBoxDocumentName.Location = new System.Drawing.Point(8, 25);
            this.textBoxDocumentName.Name = "textBoxDocumentName";
            this.textBoxDocumentName.Size = new System.Drawing.Size(224, 30);
            this.textBoxDocumentName.TabIndex = 40;
            // 
            // AddingDocumentViewPart1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.textBoxDocumentName);
            this.Controls.Add(this.buttonSearchContractor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelContractorText);
            this.Controls.Add(this.labelContractor);
            this.Controls.Add(this.comboBoxDocumentType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxWarehouse);
            this.Name = "AddingDocumentViewPart1";
            this.Size = new System.Drawing.Size(240, 240);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelContractorText;
        private System.Windows.Forms.Label labelContractor;
        private System.Windows.Forms.ComboBox comboBoxDocumentType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        private System.Windows.Forms.Label label1;
        private CustomButton.BetterButton buttonSearchContractor;
        private ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard textBoxDocumentName;


    }
}
