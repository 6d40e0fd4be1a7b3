/*
 * Shows one document's details in a WinForms user control by binding its labels to a
 * DocumentDetailsViewModel. The constructor first builds the controls, then stores the view model,
 * then adds the bindings. Value labels show Name, Subtitle, Comments and the Name of the nested
 * Warehouse, Type and Contractor objects. Three caption labels take their Visible value from
 * TextVisible.
 */
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsDetails;
using MVVMMVC;
using MVVMMVC.Views;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Views
{
    public class DocumentDetailView : UserControl, IView
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelDocumentName;
        private Label labelDocumentSubtitle;
        private Label labelWarehouse;
        private Label labelDocumentType;
        private Label labelContractor;
        private Label labelCommentsText;
        private Label labelComments;
        private Label labelSubtitleText;
        private Label labelDocumentTypeText;
        private DocumentDetailsViewModel _viewModel;

        public DocumentDetailView(DocumentDetailsViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            // InitControls must run after InitializeComponent, because it adds bindings to label
            // fields that are null until InitializeComponent creates them.
            InitControls();
        }

        private void InitControls()
        {
            // Each binding reads the view model property named by its third argument, and
            // formatting is enabled so non-string values are turned into text.
            labelDocumentName.DataBindings.Add(
                new Binding("Text", _viewModel, "Name", true, DataSourceUpdateMode.OnPropertyChanged));

            labelDocumentSubtitle.DataBindings.Add(
                new Binding("Text", _viewModel, "Subtitle", true, DataSourceUpdateMode.OnPropertyChanged));

            labelComments.DataBindings.Add(
                new Binding("Text", _viewModel, "Comments", true, DataSourceUpdateMode.OnPropertyChanged));

            // Dotted paths such as Warehouse.Name read Name from the object held in the Warehouse
            // property.
            labelWarehouse.DataBindings.Add(
                new Binding("Text", _viewModel, "Warehouse.Name", true, DataSourceUpdateMode.OnPropertyChanged));

            labelDocumentType.DataBindings.Add(
                new Binding("Text", _viewModel, "Type.Name", true, DataSourceUpdateMode.OnPropertyChanged));

            labelContractor.DataBindings.Add(
                new Binding("Text", _viewModel, "Contractor.Name", true, DataSourceUpdateMode.OnPropertyChanged));

            // The three captions share one TextVisible flag, so they show or hide together;
            // InitializeComponent starts them hidden.
            labelSubtitleText.DataBindings.Add(
                new Binding("Visible", _viewModel, "TextVisible", true, DataSourceUpdateMode.OnPropertyChanged));

            labelDocumentTypeText.DataBindings.Add(
                new Binding("Visible", _viewModel, "TextVisible", true, DataSourceUpdateMode.OnPropertyChanged));

            labelCommentsText.DataBindings.Add(
                new Binding("Visible", _viewModel, "TextVisible", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        public BaseViewModel BaseViewModel
        {
            get
            {
                return _viewModel;
            }
        }

        /// <summary>
        /// Empty: label contents change only through the bindings set in InitControls.
        /// </summary>
        public void RefreshView()
        {
        }

        /// <summary>
        /// components is never assigned in this class and stays null, so only base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 240x250 control, with each value label placed right after its caption: the
        /// subtitle at x=70 beside its 70-wide caption, and the document type at x=116 beside its
        /// 116-wide caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDocumentName = new System.Windows.Forms.Label();
            this.labelDocumentSubtitle = new System.Windows.Forms.Label();
            this.labelWarehouse = new System.Windows.Forms.Label();
            this.labelDocumentType = new System.Windows.Forms.Label();
            this.labelContractor = new System.Windows.Forms.Label();
            this.labelCommentsText = new System.Windows.Forms.Label();
            this.labelComments = new System.Windows.Forms.Label();
            this.labelSubtitleText = new System.Windows.Forms.Label();
            this.labelDocumentTypeText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelDocumentName
            // 
            this.labelDocumentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDocumentName.BackColor = System.Drawing.Color.White;
            this.labelDocumentName.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelDocumentName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelDocumentName.Location = new System.Drawing.Point(0, 12);
            this.labelDocumentName.Name = "labelDocumentName";
            this.labelDocumentName.Size = new System.Drawing.Size(240, 20);
            this.labelDocumentName.Text = "Nazwa dokumentu";
            // 
            // labelDocumentSubtitle
            // 
            this.labelDocumentSubtitle.BackColor = System.Drawing.Color.White;
            this.labelDocumentSubtitle.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.labelDocumentSubtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.labelDocumentSubtitle.Location = new System.Drawing.Point(70, 37);
            this.labelDocumentSubtitle.Name = "labelDocumentSubtitle";
            this.labelDocumentSubtitle.Size = new System.Drawing.Size(170, 20);
            // 
            // labelWarehouse
            // 
            this.labelWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWarehouse.BackColor = System.Drawing.Color.White;
            this.labelWarehouse.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.labelWarehouse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelWarehouse.Location = new System.Drawing.Point(0, 62);
            this.labelWarehouse.Name = "labelWarehouse";
            this.labelWarehouse.Size = new System.Drawing.Size(240, 20);
            this.labelWarehouse.Text = "Magazyn";
            // 
            // labelDocumentType
            // 
            this.labelDocumentType.BackColor = System.Drawing.Color.White;
            this.labelDocumentType.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.labelDocumentType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelDocumentType.Location = new System.Drawing.Point(116, 87);
            this.labelDocumentType.Name = "labelDocumentType";
            this.labelDocumentType.Size = new System.Drawing.Size(124, 20);
            // 
            // labelContractor
            // 
            this.labelContractor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelContractor.BackColor = System.Drawing.Color.White;
            this.labelContractor.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.labelContractor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelContractor.Location = new System.Drawing.Point(0, 112);
            this.labelContractor.Name = "labelContractor";
            this.labelContractor.Size = new System.Drawing.Size(240, 20);
            this.labelContractor.Text = "Kontrahent";
            // 
            // labelCommentsText
            // 
            this.labelCommentsText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelCommentsText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.labelCommentsText.Location = new System.Drawing.Point(3, 145);
            this.labelCommentsText.Name = "labelCommentsText";
            this.labelCommentsText.Size = new System.Drawing.Size(83, 17);
            this.labelCommentsText.Text = "Uwagi:";
            this.labelCommentsText.Visible = false;
            // 
            // labelComments
            // 
            this.labelComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelComments.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular);
            this.labelComments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.labelComments.Location = new System.Drawing.Point(0, 168);
            this.labelComments.Name = "labelComments";
            this.labelComments.Size = new System.Drawing.Size(240, 82);
            // 
            // labelSubtitleText
            // 
            this.labelSubtitleText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSubtitleText.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.labelSubtitleText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelSubtitleText.Location = new System.Drawing.Point(0, 37);
            this.labelSubtitleText.Name = "labelSubtitleText";
            this.labelSubtitleText.Size = new System.Drawing.Size(70, 20);
            this.labelSubtitleText.Text = "Podtytuł:";
            this.labelSubtitleText.Visible = false;
            // 
            // labelDocumentTypeText
            // 
            this.labelDocumentTypeText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDocumentTypeText.BackColor = System.Drawing.Color.White;
            this.labelDocumentTypeText.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.labelDocumentTypeText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelDocumentTypeText.Location = new System.Drawing.Point(0, 87);
            this.labelDocumentTypeText.Name = "labelDocumentTypeText";
            this.labelDocumentTypeText.Size = new System.Drawing.Size(116, 20);
            this.labelDocumentTypeText.Text = "Typ dokumentu:";
            this.labelDocumentTypeText.Visible = false;
            // 
            // DocumentDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelDocumentTypeText);
            this.Controls.Add(this.labelSubtitleText);
            this.Controls.Add(this.labelComments);
            this.Controls.Add(this.labelCommentsText);
            this.Controls.Add(this.labelContractor);
            this.Controls.Add(this.labelDocumentType);
            this.Controls.Add(this.labelWarehouse);
            this.Controls.Add(this.labelDocumentSubtitle);
            this.Controls.Add(this.labelDocumentName);
            this.Name = "DocumentDetailView";
            this.Size = new System.Drawing.Size(240, 250);
            this.ResumeLayout(false);
        }
    }
}
