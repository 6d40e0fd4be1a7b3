/*
 * Product-choice view. Items arrive as plain objects, with a PropertyToDisplay list naming which
 * of their properties to show.
 */
using System.Collections.Generic;
using MVVMMVC;
using MVVMMVC.Views;
using CustomListViewPanel.ViewModel;


namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SelectingProducts
{
    public interface ISelectingProductsView : IView
    {
        void SetProducts(List<object> products);

		void SetPropertiesToDisplay(List<PropertyToDisplay> PropertiesToDisplay);
    }
}
