/*
 * Builds the second page of the document-adding form: a subtitle, a destination warehouse picker,
 * an external number and comments. Every control is wired to the shared AddingDocumentViewModel
 * through WinForms data bindings, so values move between screen and view model with no event
 * handlers in this class. The constructor has to create the controls before it binds them.
 */
using MVVMMVC;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels;
using ManagerNexoOnline.ClientApp.UI;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views
{
    public partial class AddingDocumentViewPart2 : UserControl, MVVMMVC.Views.IView
    {
        private AddingDocumentViewModel _viewModel;

        /// <summary>
        /// The order matters: InitializeComponent creates the controls, and _viewModel must be set
        /// before InitControlsAndComponents, because every Binding uses it as its data source.
        /// </summary>
        public AddingDocumentViewPart2(AddingDocumentViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            InitControlsAndComponents();
        }

        private void InitControlsAndComponents()
        {
            // DataSourceUpdateMode.OnPropertyChanged writes each keystroke into the view model at
            // once, rather than waiting for the box to lose focus.
            textBoxSubtitle.DataBindings.Add(new Binding("Text", _viewModel, "Subtitle", true, DataSourceUpdateMode.OnPropertyChanged));
            textBoxExternalNumber.DataBindings.Add(new Binding("Text", _viewModel, "ExternalNumber", true, DataSourceUpdateMode.OnPropertyChanged));
            textBoxComments.DataBindings.Add(new Binding("Text", _viewModel, "Comments", true, DataSourceUpdateMode.OnPropertyChanged));

            // The DataSource binding is added before the SelectedItem binding, so the list of
            // warehouses is loaded when the selected warehouse is matched against it;
            // DisplayMember and ValueMember then pick the Name and Id of each item.
            comboBoxDestinationWarehouse.DataBindings.Add(new Binding("DataSource", _viewModel, "DestinationWarehouses", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxDestinationWarehouse.DisplayMember = "Name";
            comboBoxDestinationWarehouse.ValueMember = "Id";
            comboBoxDestinationWarehouse.DataBindings.Add(new Binding("SelectedItem", _viewModel, "DestinationWarehouse", true, DataSourceUpdateMode.OnPropertyChanged));

            // The label and the combo box follow the same flag, so the caption greys out together
            // with the field; the external number pair below works the same way.
            comboBoxDestinationWarehouse.DataBindings.Add(new Binding("Enabled", _viewModel, "DestinationWarehousePropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            labelDestinationWarehouseText.DataBindings.Add(new Binding("Enabled", _viewModel, "DestinationWarehousePropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));

            labelExternalNumberText.DataBindings.Add(new Binding("Enabled", _viewModel, "ExternalNumberPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            textBoxExternalNumber.DataBindings.Add(new Binding("Enabled", _viewModel, "ExternalNumberPropertyEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        #region IView Members

        /// <summary>
        /// Lets the MVVMMVC framework reach the view model through IView.
        /// </summary>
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
