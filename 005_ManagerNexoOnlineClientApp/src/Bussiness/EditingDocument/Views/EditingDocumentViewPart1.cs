/*
 * A user control for editing a document's header: its name, its type, its warehouse and its
 * contractor. The constructor builds the designer controls, keeps the view model and then binds
 * each control to a view-model property, so the bindings exist only after InitializeComponent has
 * created the controls. The two combo boxes write their selection back as soon as it changes. The
 * contractor button runs the view model's contractor command through the shared Execute call.
 */
using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels;
using MVVMMVC;
using MVVMMVC.Views;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views
{
    public partial class EditingDocumentViewPart1 : UserControl, IView
    {
        private EditingDocumentViewModel _viewModel;

        public EditingDocumentViewPart1(EditingDocumentViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            InitControlsAndComponents();
        }

        private void InitControlsAndComponents()
        {
            #region DataBinding

            // Two-way binding that updates the view model's Name on every text change rather than
            // on validation.
            textBoxDocumentName.DataBindings.Add(new Binding("Text", _viewModel, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            
            // The list is bound before DisplayMember and ValueMember are set, and SelectedItem is
            // bound after, so the selection binding applies to an already filled list.
            comboBoxDocumentType.DataBindings.Add(new Binding("DataSource", _viewModel, "DocumentTypes", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxDocumentType.DisplayMember = "Name";
            comboBoxDocumentType.ValueMember = "Id";
            comboBoxDocumentType.DataBindings.Add(new Binding("SelectedItem", _viewModel, "Type", true, DataSourceUpdateMode.OnPropertyChanged));

            comboBoxWarehouse.DataBindings.Add(new Binding("DataSource", _viewModel, "Warehouses", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxWarehouse.DisplayMember = "Name";
            comboBoxWarehouse.ValueMember = "Id";
            comboBoxWarehouse.DataBindings.Add(new Binding("SelectedItem", _viewModel, "Warehouse", true, DataSourceUpdateMode.OnPropertyChanged));

            // The binding path goes through Contractor, so the label follows a contractor object
            // being replaced as well as its name changing.
            labelContractor.DataBindings.Add(new Binding("Text", _viewModel, "Contractor.Name", true, DataSourceUpdateMode.OnPropertyChanged));
            // One view-model flag enables or disables the label, its caption and the search button
            // together.
            labelContractor.DataBindings.Add(new Binding("Enabled", _viewModel, "ContractorPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            buttonSearchContractor.DataBindings.Add(new Binding("Enabled", _viewModel, "ContractorPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            labelContractorText.DataBindings.Add(new Binding("Enabled", _viewModel, "ContractorPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));

            #endregion

            comboBoxDocumentType.SelectedIndexChanged += comboBoxDocumentType_SelectedIndexChanged;
            // The warehouse combo reuses the document-type handler, which works for both because
            // it acts on the sender's own SelectedItem binding.
            comboBoxWarehouse.SelectedIndexChanged += comboBoxDocumentType_SelectedIndexChanged;

            // The command object is kept in the button's Tag, and the click handler passes that
            // Tag to Execute.
            buttonSearchContractor.Tag = _viewModel.SelectContractorCommand;
        }

        /// <summary>
        /// Pushes the new selection into the view model at once, without waiting for the control to
        /// lose focus.
        /// </summary>
        private void comboBoxDocumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ComboBox)sender).DataBindings["SelectedItem"].WriteValue();
        }

        private void buttonSearchContractor_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonSearchContractor.Tag, null);
        }

        #region IView

        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        public void RefreshView()
        {
            
        }

        #endregion
    }
}
