/*
 * Command that ignores its parameter and asks the AddingDocumentMainViewModel passed in to raise
 * its adding-document request event.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels.Main
{
    class AddingDocumentCommand : ICommand
    {
        AddingDocumentMainViewModel _addingDocumentMainViewModel = null;
        public AddingDocumentCommand(AddingDocumentMainViewModel addingDocumentMainViewModel)
        {
            _addingDocumentMainViewModel = addingDocumentMainViewModel;
        }

        #region ICommand Members

        public void Execute(object parameter)
        {
            _addingDocumentMainViewModel.InvokeAddingDocumentRequestEvent();
        }

        #endregion

    }
}
