namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views
{
    partial class SelectingPositionView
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxBarcode = new System.Windows.Forms.TextBox();
            this.listViewPanelCompletedPositions = new CustomListViewPanel.ListViewPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.labelPositionsInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 21);
            this.label1.Text = "Skanuj kod kreskowy lub wybierz pozycję";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxBarcode
            // 
            this.textBoxBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBarcode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxBarcode.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.textBoxBarcode.Location = new System.Drawing.Point(3, 22);
            this.textBoxBarcode.Name = "textBoxBarcode";
            this.textBoxBarcode.Size = new System.Drawing.Size(234, 32);
            this.textBoxBarcode.TabIndex = 2;
            this.textBoxBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CompletionScanningBarcode_KeyDown);
            this.textBoxBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxBarcode_KeyPress);
            // 
            // listViewPanelCompletedPositions
            // 
            this.listViewPanelCompletedPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPanelCompletedPositions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelCompletedPositions.HighlightEachSecondItem = false;
            this.listViewPanelCompletedPositions.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelCompletedPositions.ItemHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.listViewPanelCompletedPositions.Location = new System.Drawing.Point(0, 76);
            this.listViewPanelCompletedPositions.Name = "listViewPanelCompletedPositions";
            this.listViewPanelCompletedPositions.PanelButtonsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelCompletedPositions.PanelPageInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.listViewPanelCompletedPositions.PositionsCountLimit = 5;
            this.listViewPanelCompletedPositions.SecondItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelCompletedPositions.SelectedItem = null;
            this.listViewPanelCompletedPositions.ShowButtonsPanel = false;
            this.listViewPanelCompletedPositions.Size = new System.Drawing.Size(240, 188);
            this.listViewPanelCompletedPositions.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(240, 16);
            this.label6.Text = "Lista pozostałych do kompletacji:";
            // 
            // labelPositionsInfo
            // 
            this.labelPositionsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPositionsInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.labelPositionsInfo.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
            this.labelPositionsInfo.ForeColor = System.Drawing.Color.White;
            this.labelPositionsInfo.Location = new System.Drawing.Point(0, 262);
            this.labelPositionsInfo.Name = "labelPositionsInfo";
            this.labelPositionsInfo.Size = new System.Drawing.Size(240, 18);
            this.labelPositionsInfo.Text = "Skompletowano:";
            // 
            // SelectingPositionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.labelPositionsInfo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.listViewPanelCompletedPositions);
            this.Controls.Add(this.textBoxBarcode);
            this.Controls.Add(this.label1);
            this.Name = "SelectingPositionView";
            this.Size = new System.Drawing.Size(240, 280);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxBarcode;
        private CustomListViewPanel.ListViewPanel listViewPanelCompletedPositions;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelPositionsInfo;
    }
}
