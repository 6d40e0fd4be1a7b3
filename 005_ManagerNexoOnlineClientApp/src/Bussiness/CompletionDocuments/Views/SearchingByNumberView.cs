/*
 * Windows Forms user control for searching documents by name within a chosen date range. It holds
 * no search logic and only binds its inputs to the SearchingDocumentViewModel passed in. The text
 * box feeds DocumentName, and the combo box lists DateRanges and writes the picked entry back to
 * DateRange. With OnPropertyChanged, each change reaches the view model as soon as the control
 * reports it.
 */
using System;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views
{
    public class SearchingByNumberView : UserControl
    {
        SearchingDocumentViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private ComboBox comboBoxDateRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard textBoxDocumentName;

        public SearchingByNumberView(SearchingDocumentViewModel viewModel)
        {
            // InitializeComponent must run before InitControls, because it creates the controls
            // that the bindings attach to.
            InitializeComponent();
            _viewModel = viewModel;
            InitControls();
        }

        private void InitControls()
        {
            this.textBoxDocumentName.DataBindings.Add(new Binding("Text", _viewModel, "DocumentName", true, DataSourceUpdateMode.OnPropertyChanged));

            // The list binding and its display and value members are set before SelectedItem is
            // bound, so the selection is matched against an already filled list.
            this.comboBoxDateRange.DataBindings.Add(new Binding("DataSource", _viewModel, "DateRanges", true, DataSourceUpdateMode.OnPropertyChanged));
            this.comboBoxDateRange.DisplayMember = "Name";
            this.comboBoxDateRange.ValueMember = "Id";
            this.comboBoxDateRange.DataBindings.Add(new Binding("SelectedItem", _viewModel, "DateRange", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Zwolnij wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">Wartość true, jeśli usunąć zarządzane zasoby; w przeciwnym wypadku — wartość false.</param>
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
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            
            this.comboBoxDateRange = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDocumentName = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.SuspendLayout();

            //
            // comboBoxDateRange
            // 
            this.comboBoxDateRange.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.comboBoxDateRange.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.comboBoxDateRange.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxDateRange.Location = new System.Drawing.Point(10, 27);
            this.comboBoxDateRange.Name = "comboBoxDateRange";
            this.comboBoxDateRange.Size = new System.Drawing.Size(224, 26);
            this.comboBoxDateRange.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.label2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(12, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 17);
            this.label2.Text = "ZakresDat";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.label1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "Nazwa";
            // 
            // textBoxDocumentName
            // 
            this.textBoxDocumentName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textBoxDocumentName.BackColor = System.Drawing.Color.White;
            this.textBoxDocumentName.Location = new System.Drawing.Point(8, 85);
            this.textBoxDocumentName.Name = "textBoxDocumentName";
            this.textBoxDocumentName.Size = new System.Drawing.Size(226, 30);
            this.textBoxDocumentName.TabIndex = 59;

            // 
            // SearchingByNumberView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(232)), ((System.Byte)(232)));
            this.Controls.Add(this.textBoxDocumentName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxDateRange);
            this.Controls.Add(this.label2);
            this.Name = "SearchingByNumberView";
            this.Size = new System.Drawing.Size(240, 120);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
