/*
 * Document list view. Documents arrive as plain objects, with PropertyToDisplay entries choosing
 * the displayed properties.
 */
using System.Collections.Generic;
using MVVMMVC.Views;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList
{
    public interface IDocumentsListView : IView
    {
        void SetDocuments(List<object> documents);

        void SetPropertiesToDisplay(List<PropertyToDisplay> PropertiesToDisplay);
    }
}
