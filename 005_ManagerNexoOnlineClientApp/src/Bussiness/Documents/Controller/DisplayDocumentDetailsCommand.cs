/*
 * Command that ignores its parameter and only asks the documents main view model to raise its
 * display-document-details request.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Controller
{
    class DisplayDocumentDetailsCommand : ICommand
    {
        private DocumentsMainViewModel _mainViewModel;

        public DisplayDocumentDetailsCommand(DocumentsMainViewModel mainViewModel)
        {
            _mainViewModel = mainViewModel;
        }

        public void Execute(object parameter)
        {
            _mainViewModel.InvokeDisplayDocumentDetailsRequestEvent();
        }
    }
}
