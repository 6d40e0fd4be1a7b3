/*
 * User control for the first page of adding a document, with name, document type, warehouse and
 * contractor bound through WinForms data bindings to an AddingDocumentViewModel.
 * InitializeComponent must run before the bindings are added, because it creates the controls they
 * attach to. Combo box selections are written to the view model on every SelectedIndexChanged, and
 * the contractor search button keeps SelectContractorCommand in its Tag and hands it to the view
 * model's Execute when clicked.
 */
using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;
using MVVMMVC.Views;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views
{
    public partial class AddingDocumentViewPart1 : UserControl, IView
    {
        AddingDocumentViewModel _viewModel;

        public AddingDocumentViewPart1(AddingDocumentViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;               
            InitControlsAndComponents();
        }

        private void InitControlsAndComponents()
        {           
            textBoxDocumentName.DataBindings.Add(new Binding("Text", _viewModel, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            
            // The list comes from the view model's DocumentTypes and shows each item's Name;
            // SelectedItem is bound only after the list and members are set.
            comboBoxDocumentType.DataBindings.Add(new Binding("DataSource", _viewModel, "DocumentTypes", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxDocumentType.DisplayMember = "Name";
            comboBoxDocumentType.ValueMember = "Id";
            comboBoxDocumentType.DataBindings.Add(new Binding("SelectedItem", _viewModel, "Type", true, DataSourceUpdateMode.OnPropertyChanged));

            comboBoxWarehouse.DataBindings.Add(new Binding("DataSource", _viewModel, "Warehouses", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxWarehouse.DisplayMember = "Name";
            comboBoxWarehouse.ValueMember = "Id";
            comboBoxWarehouse.DataBindings.Add(new Binding("SelectedItem", _viewModel, "Warehouse", true, DataSourceUpdateMode.OnPropertyChanged));
            
            // Nested path: the label shows the Name of the view model's current Contractor.
            labelContractor.DataBindings.Add(new Binding("Text", _viewModel, "Contractor.Name", true, DataSourceUpdateMode.OnPropertyChanged));
            // The one flag ContractorPropertyEnabled enables or disables the contractor value, its
            // caption and the search button together.
            labelContractor.DataBindings.Add(new Binding("Enabled", _viewModel, "ContractorPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            buttonSearchContractor.DataBindings.Add(new Binding("Enabled", _viewModel, "ContractorPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            labelContractorText.DataBindings.Add(new Binding("Enabled", _viewModel, "ContractorPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));

            comboBoxDocumentType.SelectedIndexChanged += new EventHandler(comboBoxDocumentType_SelectedIndexChanged);
            // The warehouse combo shares this handler, which works only on the sender, so it is
            // not tied to the document type combo.
            comboBoxWarehouse.SelectedIndexChanged += new EventHandler(comboBoxDocumentType_SelectedIndexChanged);

            buttonSearchContractor.Tag = _viewModel.SelectContractorCommand;
        }

        /// <summary>
        /// WriteValue pushes the new selection into the view model at once instead of waiting for
        /// validation; it relies on the sender having a SelectedItem binding, which both combos get
        /// above.
        /// </summary>
        private void comboBoxDocumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((ComboBox)sender).DataBindings["SelectedItem"].WriteValue();
        }       

        private void buttonSearchContractor_Click(object sender, EventArgs e)
        {
            // The command object stored in Tag is executed by the view model with a null
            // parameter.
            _viewModel.Execute(buttonSearchContractor.Tag, null);
        }

        #region IView Members

        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// Nothing to do here, as the controls follow the view model through their bindings.
        /// </summary>
        public void RefreshView()
        {         
        }

        #endregion

        private void buttonAdd_Click(object sender, EventArgs e)
        {                        
        }
    }
}
