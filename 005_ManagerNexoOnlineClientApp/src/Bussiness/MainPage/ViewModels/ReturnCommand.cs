/*
 * Return command shared by several view models. It finds the view model to go back to from the
 * runtime type of its parent, makes that one the selected form, and then asks the parent to show
 * its main view.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.KontrolerAplikacji;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.Menu.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractor.ViewModels;

namespace ManagerNexoOnline.ClientApp.Bussiness.MainPage.ViewModels
{
    public class ReturnCommand : ICommand
    {
        private BaseViewModel _parent;

        public ReturnCommand(BaseViewModel parent)
        {
            _parent = parent;
        }

        public void Execute(object parameter)
        {
            // For a documents list or a menu the target is the direct ParentView. In any other
            // case the parent is treated as a SelectingContractorViewModel, and the target is two
            // levels up, through a SelectClosingDocumentFromListViewModel.
            BaseViewModel parent = _parent is DocumentsListViewModel  ? (_parent as DocumentsListViewModel).ParentView
                : _parent is MenuViewModel ?  (_parent as MenuViewModel).ParentView : ((_parent as SelectingContractorViewModel).ParentView as SelectClosingDocumentFromListViewModel).ParentView;
            // The selected form is set before DisplayMainView is called.
            FormInstanceGetter.GetInstance().SelectedForm = parent;
            _parent.DisplayMainView(this);
        }
    }
}
