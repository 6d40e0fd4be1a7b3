/*
 * Command whose Execute asks the main adding-product view model to raise its adding request event;
 * the parameter is ignored.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.Main
{
    class AddProductCommand : ICommand
    {
        private AddingProductMainViewModel _addingProductMainViewModel;

        public AddProductCommand(AddingProductMainViewModel addingDocumentMainViewModel)
        {
            _addingProductMainViewModel = addingDocumentMainViewModel;
        }

        public void Execute(object parameter)
        {
            _addingProductMainViewModel.InvokeAddingDocumentRequestEvent();
        }
    }
}
