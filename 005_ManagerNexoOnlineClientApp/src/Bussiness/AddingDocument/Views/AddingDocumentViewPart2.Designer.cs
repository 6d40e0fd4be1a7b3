using ManagerNexoOnline.ClientApp.UI;
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views
{
    partial class AddingDocumentViewPart2
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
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
            this.label1 = new System.Windows.Forms.Label();
            this.labelDestinationWarehouseText = new System.Windows.Forms.Label();
            this.comboBoxDestinationWarehouse = new System.Windows.Forms.ComboBox();
            this.labelExternalNumberText = new System.Windows.Forms.Label();
            this.labelCommnetsText = new System.Windows.Forms.Label();
            this.textBoxComments = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.textBoxExternalNumber = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.textBoxSubtitle = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Podtytuł:";
            // 
            // labelDestinationWarehouseText
            // 
            this.labelDestinationWarehouseText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelDestinationWarehouseText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelDestinationWarehouseText.Location = new System.Drawing.Point(8, 55);
            this.labelDestinationWarehouseText.Name = "labelDestinationWarehouseText";
            this.labelDestinationWarehouseText.Size = new System.Drawing.Size(130, 17);
            this.labelDestinationWarehouseText.Text = "Magazyn docelowy";
            // 
            // comboBoxDestinationWarehouse
            // 
            this.comboBoxDestinationWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDestinationWarehouse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxDestinationWarehouse.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxDestinationWarehouse.Location = new System.Drawing.Point(8, 79);
            this.comboBoxDestinationWarehouse.Name = "comboBoxDestinationWarehouse";
            this.comboBoxDestinationWarehouse.Size = new System.Drawing.Size(224, 26);
            this.comboBoxDestinationWarehouse.TabIndex = 29;
            // 
            // labelExternalNumberText
            // 
            this.labelExternalNumberText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelExternalNumberText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelExternalNumberText.Location = new System.Drawing.Point(8, 113);
            this.labelExternalNumberText.Name = "labelExternalNumberText";
            this.labelExternalNumberText.Size = new System.Drawing.Size(100, 20);
            this.labelExternalNumberText.Text = "Numer obcy:";
            // 
            // labelCommnetsText
            // 
            this.labelCommnetsText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelCommnetsText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelCommnetsText.Location = new System.Drawing.Point(8, 169);
            this.labelCommnetsText.Name = "labelCommnetsText";
            this.labelCommnetsText.Size = new System.Drawing.Size(100, 20);
            this.labelCommnetsText.Text = "Uwagi:";
            // 
            // textBoxComments
            // 
            this.textBoxComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxComments.BackColor = System.Drawing.Color.White;
            this.textBoxComments.Location = new System.Drawing.Point(8, 192);
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.Size = new System.Drawing.Size(224, 30);
            this.textBoxComments.TabIndex = 47;
            // 
            // textBoxExternalNumber
            // 
            this.textBoxExternalNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExternalNumber.BackColor = System.Drawing.Color.White;
            this.textBoxExternalNumber.Location = new System.Drawing.Point(8, 135);
            this.textBoxExternalNumber.Name = "textBoxExternalNumber";
            this.textBoxExternalNumber.Size = new System.Drawing.Size(224, 30);
            this.textBoxExternalNumber.TabIndex = 42;
            // 
            // textBoxSubtitle
            // 
            this.textBoxSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSubtitle.BackColor = System.Drawing.Color.White;
            this.textBoxSubtitle.Location = new System.Drawing.Point(8, 22);
            this.textBoxSubtitle.Name = "textBoxSubtitle";
            this.textBoxSubtitle.Size = new System.Drawing.Size(224, 30);
            this.textBoxSubtitle.TabIndex = 41;
            // 
            // AddingDocumentViewPart2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.textBoxComments);
            this.Controls.Add(this.textBoxExternalNumber);
            this.Controls.Add(this.textBoxSubtitle);
            this.Controls.Add(this.labelCommnetsText);
            this.Controls.Add(this.labelExternalNumberText);
            this.Controls.Add(this.labelDestinationWarehouseText);
            this.Controls.Add(this.comboBoxDestinationWarehouse);
            this.Controls.Add(this.label1);
            this.Name = "AddingDocumentViewPart2";
            this.Size = new System.Drawing.Size(240, 240);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelDestinationWarehouseText;
        private System.Windows.Forms.ComboBox comboBoxDestinationWarehouse;
        private System.Windows.Forms.Label labelExternalNumberText;
        private System.Windows.Forms.Label labelCommnetsText;
        private TextboxWithKeyboard textBoxSubtitle;
        private TextboxWithKeyboard textBoxExternalNumber;
        private TextboxWithKeyboard textBoxComments;
    }
}
