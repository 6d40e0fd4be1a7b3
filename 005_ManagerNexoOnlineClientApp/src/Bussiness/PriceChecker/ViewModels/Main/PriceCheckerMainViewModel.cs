/*
 * A main view model for the price checker that only forwards its main page to the base class.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.Main
{
    class PriceCheckerMainViewModel : MainViewModel
    {
        public PriceCheckerMainViewModel(IMainPage mainPage) : base(mainPage)
        {
        }
    }
}
