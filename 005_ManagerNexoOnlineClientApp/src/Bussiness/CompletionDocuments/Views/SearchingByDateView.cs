/*
 * Lets the user pick a date and a document type for a search, with both controls data-bound to the
 * SearchingDocumentViewModel passed to the constructor. InitControls must run after
 * InitializeComponent, because it binds the controls that method creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views
{
    public class SearchingByDateView : UserControl
    {
        private SearchingDocumentViewModel _viewModel;
        private IContainer components;
        private DateTimePicker dateTimePickerSelectDate;
        private ComboBox comboBoxDocumentType;
        private Label label2;
        private Label label1;

        public SearchingByDateView(SearchingDocumentViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            InitControls();
        }

        private void InitControls()
        {
            // The combo's list comes from the view model's DocumentTypes, showing each item's Name
            // and using its Id as value; SelectedItem is bound to Type, so a choice updates the
            // view model as soon as it changes.
            comboBoxDocumentType.DataBindings.Add(new Binding("DataSource", _viewModel, "DocumentTypes", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxDocumentType.DisplayMember = "Name";
            comboBoxDocumentType.ValueMember = "Id";
            comboBoxDocumentType.DataBindings.Add(new Binding("SelectedItem", _viewModel, "Type", true, DataSourceUpdateMode.OnPropertyChanged));
            
            dateTimePickerSelectDate.DataBindings.Add(new Binding("Value", _viewModel, "DateTime", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dateTimePickerSelectDate = new DateTimePicker();
            comboBoxDocumentType = new ComboBox();
            label2 = new Label();
            label1 = new Label();
            SuspendLayout();

            dateTimePickerSelectDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dateTimePickerSelectDate.CustomFormat = "yyyy-MM-dd";
            dateTimePickerSelectDate.Font = new Font("Arial", 12F, FontStyle.Regular);
            dateTimePickerSelectDate.Format = DateTimePickerFormat.Custom;
            dateTimePickerSelectDate.Location = new Point(3, 24);
            dateTimePickerSelectDate.Name = "dateTimePickerSelectDate";
            dateTimePickerSelectDate.ShowUpDown = true;
            dateTimePickerSelectDate.Size = new Size(234, 26);
            dateTimePickerSelectDate.TabIndex = 16;

            comboBoxDocumentType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboBoxDocumentType.BackColor = Color.FromArgb(232, 232, 232);
            comboBoxDocumentType.Font = new Font("Segoe UI", 11F, FontStyle.Regular);
            comboBoxDocumentType.Location = new Point(7, 86);
            comboBoxDocumentType.Name = "comboBoxDocumentType";
            comboBoxDocumentType.Size = new Size(226, 26);
            comboBoxDocumentType.TabIndex = 19;

            label2.BackColor = Color.FromArgb(232, 232, 232);
            label2.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label2.Location = new Point(9, 64);
            label2.Name = "label2";
            label2.Size = new Size(38, 17);
            label2.Text = "Typ";

            label1.BackColor = Color.FromArgb(232, 232, 232);
            label1.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            label1.Location = new Point(4, 4);
            label1.Name = "label1";
            label1.Size = new Size(38, 17);
            label1.Text = "Data";

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(232, 232, 232);
            Controls.Add(label1);
            Controls.Add(comboBoxDocumentType);
            Controls.Add(label2);
            Controls.Add(dateTimePickerSelectDate);
            Name = "SearchingByDateView";
            Size = new Size(240, 120);
            ResumeLayout(false);
        }
    }
}
