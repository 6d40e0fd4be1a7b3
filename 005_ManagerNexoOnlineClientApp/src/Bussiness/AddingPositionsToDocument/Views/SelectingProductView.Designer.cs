namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views
{
    partial class SelectingProductView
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
            this.buttonReturn = new CustomButton.BetterButton();
            this.buttonSelect = new CustomButton.BetterButton();
            this.listViewPanelProducts = new CustomListViewPanel.ListViewPanel();
            this.labelSelectingPositionText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonReturn
            // 
            this.buttonReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonReturn.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonReturn.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.buttonReturn.Location = new System.Drawing.Point(0, 225);
            this.buttonReturn.Name = "buttonReturn";
            this.buttonReturn.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonReturn.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonReturn.NormalTextColour = System.Drawing.Color.White;
            this.buttonReturn.PushedBorderColour = System.Drawing.Color.White;
            this.buttonReturn.PushedColour = System.Drawing.Color.White;
            this.buttonReturn.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonReturn.Size = new System.Drawing.Size(119, 55);
            this.buttonReturn.TabIndex = 2;
            this.buttonReturn.Text = "Wróć";
            this.buttonReturn.Click += new System.EventHandler(this.buttonReturn_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSelect.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.buttonSelect.Location = new System.Drawing.Point(121, 225);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSelect.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSelect.NormalTextColour = System.Drawing.Color.White;
            this.buttonSelect.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSelect.PushedColour = System.Drawing.Color.White;
            this.buttonSelect.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSelect.Size = new System.Drawing.Size(119, 55);
            this.buttonSelect.TabIndex = 3;
            this.buttonSelect.Text = "Wybierz";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            this.buttonSelect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonSelect_KeyPress);
            this.buttonSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonSelect_KeyDown);
            // 
            // listViewPanelProducts
            // 
            this.listViewPanelProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPanelProducts.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.listViewPanelProducts.HighlightEachSecondItem = false;
            this.listViewPanelProducts.ItemColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.listViewPanelProducts.ItemHighlightColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.listViewPanelProducts.Location = new System.Drawing.Point(0, 30);
            this.listViewPanelProducts.Name = "listViewPanelProducts";
            this.listViewPanelProducts.PanelButtonsColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.listViewPanelProducts.PanelPageInfoColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.listViewPanelProducts.PositionsCountLimit = 5;
            this.listViewPanelProducts.SecondItemColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.listViewPanelProducts.SelectedItem = null;
            this.listViewPanelProducts.ShowButtonsPanel = false;
            this.listViewPanelProducts.Size = new System.Drawing.Size(240, 195);
            this.listViewPanelProducts.TabIndex = 7;
            // 
            // labelSelectingPositionText
            // 
            this.labelSelectingPositionText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSelectingPositionText.BackColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.labelSelectingPositionText.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.labelSelectingPositionText.ForeColor = System.Drawing.Color.White;
            this.labelSelectingPositionText.Location = new System.Drawing.Point(0, 0);
            this.labelSelectingPositionText.Name = "labelSelectingPositionText";
            this.labelSelectingPositionText.Size = new System.Drawing.Size(240, 30);
            this.labelSelectingPositionText.Text = "Wybierz pozycje";
            this.labelSelectingPositionText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SelectingProductView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.labelSelectingPositionText);
            this.Controls.Add(this.listViewPanelProducts);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonReturn);
            this.Name = "SelectingProductView";
            this.Size = new System.Drawing.Size(240, 280);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomButton.BetterButton buttonReturn;
        private CustomButton.BetterButton buttonSelect;
        private CustomListViewPanel.ListViewPanel listViewPanelProducts;
        private System.Windows.Forms.Label labelSelectingPositionText;
    }
}
