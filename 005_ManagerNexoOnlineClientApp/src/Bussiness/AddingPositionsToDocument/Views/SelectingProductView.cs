/*
 * User control for picking a product from a list and either confirming it or going back. Each
 * button keeps its view model command in Tag, and clicks, or Enter and Esc on the select button,
 * pass that command to the view model's Execute. The list's SelectedItem is bound to the view
 * model's SelectedProduct. The view model gets this control through SetViewReference, and the
 * control exposes SetProducts, SetPropertiesToDisplay and RefreshView through
 * ISelectingProductsView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SelectingProducts;
using ManagerNexoOnline.ClientApp.Klasy;
using MVVMMVC;
using MVVMMVC.Views;
using CustomListViewPanel.ViewModel;
using CustomListViewPanel;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views
{   
    public partial class SelectingProductView : UserControl, ISelectingProductsView, IView
    {
        SelectingProductsViewModel _viewModel;

        public SelectingProductView(SelectingProductsViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            // Hands this control to the view model before the controls are wired up.
            _viewModel.SetViewReference(this);

            InitControls();
        }

        private void InitControls()
        {           
            buttonSelect.Tag = _viewModel.SelectingProductCommand;
            buttonReturn.Tag = _viewModel.ReturnCommand;
            // The binding writes SelectedProduct as soon as the list reports a property change,
            // not when focus leaves the list.
            listViewPanelProducts.DataBindings.Add("SelectedItem", _viewModel, "SelectedProduct", true, DataSourceUpdateMode.OnPropertyChanged);
            // After a list item is clicked, focus goes back to the select button, because the
            // Enter, Esc and arrow key handlers are attached to that button.
            listViewPanelProducts.ComponentClicked += new ListViewPanel.ComponentClickedHandler(ListViewPanelProducts_ComponentClicked);
           
        }

        void ListViewPanelProducts_ComponentClicked()
        {
            RefreshView();
        }
        
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SelectProduct();
        }

        private void SelectProduct()
        {
            _viewModel.Execute(buttonSelect.Tag, null);
        }

        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        void SetFocusToSeelctButton()
        {
            buttonSelect.Focus();
        }

        public void RefreshView()
        {
            SetFocusToSeelctButton();
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            Return();
        }

        private void Return()
        {
            _viewModel.Execute(buttonReturn.Tag, null);
        }

        public void SetProducts(List<object> products)
        {
            listViewPanelProducts.SetItems(products);
        }

        public void SetPropertiesToDisplay(List<PropertyToDisplay> propertiesToDisplay)
        {
            listViewPanelProducts.SetPropertiesToDisplay(propertiesToDisplay);
        }

        /// <summary>
        /// Esc and Enter arrive as characters here. Arrow keys produce no character, so they are
        /// handled in buttonSelect_KeyDown instead.
        /// </summary>
        private void buttonSelect_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (CheckIfKeyEscWasPressed(e))
            {
                Return();
            }
            if (CheckIfKeyEnterWasPressed(e))
            {
                SelectProduct();
            }
        }

        private bool CheckIfKeyEscWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char)Keys.Escape;
        }

        private bool CheckIfKeyEnterWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char)Keys.Enter;
        }

        private void buttonSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the four arrow keys are forwarded to the list; every other key is ignored by
            // this handler.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                listViewPanelProducts.KeyPressed(e);
            }
        }
    }
}
