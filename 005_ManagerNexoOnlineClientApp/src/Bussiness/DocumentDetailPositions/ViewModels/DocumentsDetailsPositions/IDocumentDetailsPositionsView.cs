/*
 * Positions view for document details. Rows arrive as plain objects, and a PropertyToDisplay list
 * selects which of their properties appear.
 */
using System.Collections.Generic;
using MVVMMVC.Views;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions
{
    public interface IDocumentDetailsPositionsView : IView
    {
        void SetPositions(List<object> positions);

        void SetPropertiesToDisplay(List<PropertyToDisplay> PropertiesToDisplay);
    }
}
