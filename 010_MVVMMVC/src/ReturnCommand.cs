/*
 * Executing this command makes the view model supplied at construction raise its return-request
 * event.
 */
namespace MVVMMVC
{
    class ReturnCommand : ICommand
    {
        private BaseViewModel _viewModel;
        public ReturnCommand(BaseViewModel viewModel) 
        { 
            _viewModel = viewModel;
        }

        /// <summary>
        /// The parameter is ignored.
        /// </summary>
        public void Execute(object parameter)
        {
            _viewModel.InvokeReturnRequestEvent();
        }
    }
}
