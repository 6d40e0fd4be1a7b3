/*
 * Main view model for the document positions screen; it only forwards the page to MainViewModel.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.Main
{
    class DocumentDetailsPositionsMainViewModel : MainViewModel
    {
        public DocumentDetailsPositionsMainViewModel(IMainPage mainPage)
            : base(mainPage)
        {           
        }
    }
}
