/*
 * Contractor-choice view. Contractors arrive as plain objects, and a PropertyToDisplay list picks
 * which of their properties show.
 */
using System.Collections.Generic;
using MVVMMVC;
using MVVMMVC.Views;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.SelectingContractors
{
	public interface ISelectingContractorsView : IView
	{
		void SetContractors(List<object> contractors);

		void SetPropertiesToDisplay(List<PropertyToDisplay> PropertiesToDisplay);
	}
}
