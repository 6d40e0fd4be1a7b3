/*
 * Position-choice view. Positions are passed as plain objects, and a PropertyToDisplay list
 * chooses which of their properties are displayed.
 */
using System.Collections.Generic;
using MVVMMVC;
using MVVMMVC.Views;
using CustomListViewPanel.ViewModel;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition
{
    public interface ISelectingPositionView : IView
    {
        void SetPositions(List<object> positions);

        void SetPropertiesToDisplay(List<PropertyToDisplay> PropertiesToDisplay);
    }
}
