/*
 * Main view model for document completion; it adds nothing to MainViewModel and only passes the
 * main page on.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.Main
{
    internal class CompletionDocumentsMainViewModel : MainViewModel
    {
        public CompletionDocumentsMainViewModel(IMainPage mainPage) : base(mainPage)
        {
        }
    }
}
