using MVVMMVC.Views;
using System;
using MVVMMVC;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Views
{
    partial class DocumentsDetailsPositionsView
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszelkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zost. zlikwidowane; Fałsz w przeciwnym wypadku.</param>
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
            this.listViewPanelPositions = new CustomListViewPanel.ListViewPanel();
            this.buttonEdit = new CustomButton.BetterButton();
            this.buttonDelete = new CustomButton.BetterButton();
            this.SuspendLayout();
            // 
            // listViewPanelPositions
            // 
            this.listViewPanelPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPanelPositions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelPositions.HighlightEachSecondItem = false;
            this.listViewPanelPositions.ItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelPositions.ItemHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.listViewPanelPositions.Location = new System.Drawing.Point(0, 0);
            this.listViewPanelPositions.Name = "listViewPanelPositions";
            this.listViewPanelPositions.PanelButtonsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelPositions.PanelPageInfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.listViewPanelPositions.PositionsCountLimit = 5;
            this.listViewPanelPositions.SecondItemColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.listViewPanelPositions.SelectedItem = null;
            this.listViewPanelPositions.ShowButtonsPanel = false;
            this.listViewPanelPositions.Size = new System.Drawing.Size(240, 230);
            this.listViewPanelPositions.TabIndex = 10;
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonEdit.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.buttonEdit.Location = new System.Drawing.Point(120, 230);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonEdit.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonEdit.NormalTextColour = System.Drawing.Color.White;
            this.buttonEdit.PushedBorderColour = System.Drawing.Color.White;
            this.buttonEdit.PushedColour = System.Drawing.Color.White;
            this.buttonEdit.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonEdit.Size = new System.Drawing.Size(120, 50);
            this.buttonEdit.TabIndex = 9;
            this.buttonEdit.Text = "Zmień";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            this.buttonEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DocumentsListView_KeyDown);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonDelete.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.buttonDelete.Location = new System.Drawing.Point(0, 230);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonDelete.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonDelete.NormalTextColour = System.Drawing.Color.White;
            this.buttonDelete.PushedBorderColour = System.Drawing.Color.White;
            this.buttonDelete.PushedColour = System.Drawing.Color.White;
            this.buttonDelete.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonDelete.Size = new System.Drawing.Size(120, 50);
            this.buttonDelete.TabIndex = 11;
            this.buttonDelete.Text = "Usuń";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // DocumentsDetailsPositionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.listViewPanelPositions);
            this.Controls.Add(this.buttonEdit);
            this.Name = "DocumentsDetailsPositionsView";
            this.Size = new System.Drawing.Size(240, 280);
            this.ResumeLayout(false);
        }
        #endregion

        private CustomListViewPanel.ListViewPanel listViewPanelPositions;
        private CustomButton.BetterButton buttonEdit;
        private CustomButton.BetterButton buttonDelete;

    }
}
