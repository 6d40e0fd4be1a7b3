/*
 * Command that reads the view model's quantity-to-add value, parses it as a decimal and passes the
 * whole-number part to the view model's position-quantity update.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.AddingQuantity
{
    class UpdatePositionQuantityCommand : MVVMMVC.ICommand
    {
        private CompletionAddingQuantityViewModel _viewModel;

        public UpdatePositionQuantityCommand(CompletionAddingQuantityViewModel viewModel)
        {
            this._viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            decimal quantity = GetQuantity(_viewModel.QuantityToAdd);
            // The cast truncates toward zero, so an entry of 2.7 sends 2.
            _viewModel.InvokeUpdatePositionQuantity((int)quantity);
        }

        private decimal GetQuantity(object parameter)
        {
            decimal quantity = 0;

            try
            {
                // Null input or unparsable text throws here and is turned into 0; parsing follows
                // the current culture.
                quantity = decimal.Parse(parameter.ToString());
            }
            catch
            {
                quantity = 0;
            }

            return quantity;
        }
    }
}
