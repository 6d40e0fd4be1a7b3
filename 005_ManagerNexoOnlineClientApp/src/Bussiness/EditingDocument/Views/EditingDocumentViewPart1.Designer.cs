namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views
{
    partial class EditingDocumentViewPart1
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
            this.buttonSearchContractor = new CustomButton.BetterButton();
            this.label1 = new System.Windows.Forms.Label();
            this.labelContractorText = new System.Windows.Forms.Label();
            this.labelContractor = new System.Windows.Forms.Label();
            this.comboBoxDocumentType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxWarehouse = new System.Windows.Forms.ComboBox();
            this.textBoxDocumentName = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.SuspendLayout();
            // 
            // buttonSearchContractor
            // 
            this.buttonSearchContractor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearchContractor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonSearchContractor.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSearchContractor.Location = new System.Drawing.Point(196, 198);
            this.buttonSearchContractor.Name = "buttonSearchContractor";
            this.buttonSearchContractor.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonSearchContractor.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonSearchContractor.NormalTextColour = System.Drawing.Color.White;
            this.buttonSearchContractor.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSearchContractor.PushedColour = System.Drawing.Color.White;
            this.buttonSearchContractor.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonSearchContractor.Size = new System.Drawing.Size(38, 30);
            this.buttonSearchContractor.TabIndex = 43;
            this.buttonSearchContractor.Text = "...";
            this.buttonSearchContractor.Click += new System.EventHandler(this.buttonSearchContractor_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Nazwa";
            // 
            // labelContractorText
            // 
            this.labelContractorText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelContractorText.Location = new System.Drawing.Point(6, 164);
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
            this.labelContractor.Location = new System.Drawing.Point(6, 185);
            this.labelContractor.Name = "labelContractor";
            this.labelContractor.Size = new System.Drawing.Size(186, 53);
            // 
            // comboBoxDocumentType
            // 
            this.comboBoxDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDocumentType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxDocumentType.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxDocumentType.Location = new System.Drawing.Point(6, 79);
            this.comboBoxDocumentType.Name = "comboBoxDocumentType";
            this.comboBoxDocumentType.Size = new System.Drawing.Size(224, 26);
            this.comboBoxDocumentType.TabIndex = 40;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(8, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 17);
            this.label2.Text = "Typ";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(8, 110);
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
            this.comboBoxWarehouse.Location = new System.Drawing.Point(6, 131);
            this.comboBoxWarehouse.Name = "comboBoxWarehouse";
            this.comboBoxWarehouse.Size = new System.Drawing.Size(224, 26);
            this.comboBoxWarehouse.TabIndex = 41;
            this.comboBoxWarehouse.TabStop = false;
            // 
            // textBoxDocumentName
            // 
            this.textBoxDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDocumentName.BackColor = System.Drawing.Color.White;
            this.textBoxDocumentName.Location = new System.Drawing.Point(8, 25);
            this.textBoxDocumentName.Name = "textBoxDocumentName";
            this.textBoxDocumentName.Size = new System.Drawing.Size(224, 30);
            this.textBoxDocumentName.TabIndex = 49;
            // 
            // EditingDocumentViewPart1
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
            this.Name = "EditingDocumentViewPart1";
            this.Size = new System.Drawing.Size(240, 240);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomButton.BetterButton buttonSearchContractor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelContractorText;
        private System.Windows.Forms.Label labelContractor;
        private System.Windows.Forms.ComboBox comboBoxDocumentType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxWarehouse;
        private UI.TextboxWithKeyboard textBoxDocumentName;
    }
}
