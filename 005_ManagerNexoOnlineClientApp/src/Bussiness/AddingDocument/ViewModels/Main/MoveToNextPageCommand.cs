/*
 * Wraps the view model's page advance as an ICommand, so a bound control can trigger it; the
 * parameter is ignored.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels.Main
{
	class MoveToNextPageCommand : ICommand
	{
		private AddingDocumentMainViewModel _viewModel;

		public MoveToNextPageCommand(AddingDocumentMainViewModel viewModel)
		{
			_viewModel = viewModel;
		}

		public void Execute(object parameter)
		{
			_viewModel.MoveToNextPage();
		}
	}
}
