/*
 * Main view model for contractor selection; it adds nothing to MainViewModel and only passes the
 * main page to it.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.Main
{
    class SelectingContractorsMainViewModel : MainViewModel
    {
        public SelectingContractorsMainViewModel(IMainPage mainPage)
            : base(mainPage)
        { }
    }
}
