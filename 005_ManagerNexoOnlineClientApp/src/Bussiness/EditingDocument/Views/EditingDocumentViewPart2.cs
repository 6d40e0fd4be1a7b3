/*
 * Second page of the document editor: a user control with subtitle, external number and comments
 * text boxes plus a destination warehouse combo box, all bound to one EditingDocumentViewModel.
 * The bindings use OnPropertyChanged, so edits reach the view model as soon as the control's
 * property changes, and view model changes flow back through the same bindings. Flags on the view
 * model enable or disable the external number and destination warehouse fields together with their
 * labels.
 */
#region Using directives

using System.Drawing;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels;
using ManagerNexoOnline.ClientApp.UI;

#endregion

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views
{
    public class EditingDocumentViewPart2 : UserControl, MVVMMVC.Views.IView
    {
        #region Attributes

        #region Common attributes

        /// <summary>
        /// Set once in the constructor and exposed through BaseViewModel.
        /// </summary>
        private ViewModels.EditingDocumentViewModel _viewModel;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private Label labelDestinationWarehouseText;
        private ComboBox comboBoxDestinationWarehouse;
        private Label label1;
        private Label labelCommnetsText;
        private Label labelExternalNumberText;
        private TextboxWithKeyboard textBoxSubtitle;
        private TextboxWithKeyboard textBoxExternalNumber;
        private TextboxWithKeyboard textBoxComments;

        #endregion

        #endregion


        #region BaseViewModel

        public MVVMMVC.BaseViewModel BaseViewModel
        {
            get { return this._viewModel; }
        }

        #endregion


        #region Constructors

        public EditingDocumentViewPart2(ViewModels.EditingDocumentViewModel viewModel)
        {
            InitializeComponent();
            // Controls exist only after InitializeComponent, and the view model must be set before
            // the bindings are added, so this order is required.
            _viewModel = viewModel;
            InitControlsAndComponents();
        }

        private void InitControlsAndComponents()
        {
            //TextBox
            textBoxSubtitle.DataBindings.Add("Text", _viewModel, "Subtitle", true, DataSourceUpdateMode.OnPropertyChanged);
            textBoxExternalNumber.DataBindings.Add("Text", _viewModel, "ExternalNumber", true, DataSourceUpdateMode.OnPropertyChanged);
            textBoxComments.DataBindings.Add("Text", _viewModel, "Comments", true, DataSourceUpdateMode.OnPropertyChanged);
            
            //Warehouse
            comboBoxDestinationWarehouse.DataBindings.Add("DataSource", _viewModel, "DestinationWarehouses", true, DataSourceUpdateMode.OnPropertyChanged);
            // DataSource is bound first, and then the display and value members name the
            // warehouse's Name and Id; the SelectedItem binding comes after so it has a list to
            // select from.
            comboBoxDestinationWarehouse.DisplayMember = "Name";
            comboBoxDestinationWarehouse.ValueMember = "Id";
            comboBoxDestinationWarehouse.DataBindings.Add("SelectedItem", _viewModel, "DestinationWarehouse", true, DataSourceUpdateMode.OnPropertyChanged);
            // One flag drives both the combo box and its label, so they are enabled or disabled
            // together.
            comboBoxDestinationWarehouse.DataBindings.Add("Enabled", _viewModel, "DestinationWarehousePropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
            labelDestinationWarehouseText.DataBindings.Add("Enabled", _viewModel, "DestinationWarehousePropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

            //External number
            labelExternalNumberText.DataBindings.Add("Enabled", _viewModel, "ExternalNumberPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
            // Same pairing for the external number: the label and the text box share
            // ExternalNumberPropertyEnabled.
            textBoxExternalNumber.DataBindings.Add("Enabled", _viewModel, "ExternalNumberPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion



        #region IView Members

        /// <summary>
        /// Left empty; the data bindings keep the controls in step with the view model.
        /// </summary>
        public void RefreshView()
        {
        }

        #endregion


        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelDestinationWarehouseText = new Label();
            this.comboBoxDestinationWarehouse = new ComboBox();
            this.label1 = new Label();
            this.labelCommnetsText = new Label();
            this.labelExternalNumberText = new Label();
            this.textBoxSubtitle = new TextboxWithKeyboard();
            this.textBoxExternalNumber = new TextboxWithKeyboard();
            this.textBoxComments = new TextboxWithKeyboard();
            this.SuspendLayout();
            // 
            // labelDestinationWarehouseText
            // 
            this.labelDestinationWarehouseText.BackColor = Color.FromArgb(232, 232, 232);
            this.labelDestinationWarehouseText.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.labelDestinationWarehouseText.Location = new Point(9, 59);
            this.labelDestinationWarehouseText.Name = "labelDestinationWarehouseText";
            this.labelDestinationWarehouseText.Size = new Size(130, 17);
            this.labelDestinationWarehouseText.Text = "Magazyn docelowy";
            // 
            // comboBoxDestinationWarehouse
            // 
            this.comboBoxDestinationWarehouse.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxDestinationWarehouse.BackColor = Color.FromArgb(232, 232, 232);
            this.comboBoxDestinationWarehouse.Font = new Font("Segoe UI", 11F, FontStyle.Regular);
            this.comboBoxDestinationWarehouse.Location = new Point(7, 81);
            this.comboBoxDestinationWarehouse.Name = "comboBoxDestinationWarehouse";
            this.comboBoxDestinationWarehouse.Size = new Size(224, 26);
            this.comboBoxDestinationWarehouse.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.BackColor = Color.FromArgb(232, 232, 232);
            this.label1.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.label1.Location = new Point(9, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 20);
            this.label1.Text = "Podtytuł:";
            // 
            // labelCommnetsText
            // 
            this.labelCommnetsText.BackColor = Color.FromArgb(232, 232, 232);
            this.labelCommnetsText.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.labelCommnetsText.Location = new Point(9, 170);
            this.labelCommnetsText.Name = "labelCommnetsText";
            this.labelCommnetsText.Size = new Size(100, 20);
            this.labelCommnetsText.Text = "Uwagi:";
            // 
            // labelExternalNumberText
            // 
            this.labelExternalNumberText.BackColor = Color.FromArgb(232, 232, 232);
            this.labelExternalNumberText.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.labelExternalNumberText.Location = new Point(9, 114);
            this.labelExternalNumberText.Name = "labelExternalNumberText";
            this.labelExternalNumberText.Size = new Size(100, 20);
            this.labelExternalNumberText.Text = "Numer obcy:";
            // 
            // textBoxSubtitle
            // 
            this.textBoxSubtitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxSubtitle.BackColor = Color.White;
            this.textBoxSubtitle.Location = new Point(8, 25);
            this.textBoxSubtitle.Name = "textBoxSubtitle";
            this.textBoxSubtitle.Size = new Size(224, 30);
            this.textBoxSubtitle.TabIndex = 42;
            // 
            // textBoxExternalNumber
            // 
            this.textBoxExternalNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxExternalNumber.BackColor = Color.White;
            this.textBoxExternalNumber.Location = new Point(9, 136);
            this.textBoxExternalNumber.Name = "textBoxExternalNumber";
            this.textBoxExternalNumber.Size = new Size(224, 30);
            this.textBoxExternalNumber.TabIndex = 43;
            // 
            // textBoxComments
            // 
            this.textBoxComments.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxComments.BackColor = Color.White;
            this.textBoxComments.Location = new Point(8, 192);
            this.textBoxComments.Name = "textBoxComments";
            this.textBoxComments.Size = new Size(224, 30);
            this.textBoxComments.TabIndex = 48;
            // 
            // EditingDocumentViewPart2
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.textBoxComments);
            this.Controls.Add(this.textBoxExternalNumber);
            this.Controls.Add(this.textBoxSubtitle);
            this.Controls.Add(this.labelCommnetsText);
            this.Controls.Add(this.labelExternalNumberText);
            this.Controls.Add(this.labelDestinationWarehouseText);
            this.Controls.Add(this.comboBoxDestinationWarehouse);
            this.Controls.Add(this.label1);
            this.Name = "EditingDocumentViewPart2";
            this.Size = new Size(240, 240);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
