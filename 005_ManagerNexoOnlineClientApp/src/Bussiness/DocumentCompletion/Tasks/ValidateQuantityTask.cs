using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    /// <summary>
    /// Checks the quantity to add to a picked position and passes a positive one on to updating
    /// the position.
    /// </summary>
    class ValidateQuantityTask : BaseTaskPart
    {
        public ValidateQuantityTask()
        {
            TaskId = (int)DocumentCompletionTasks.ValidateQuantity;
        }

        /// <summary>
        /// parameters[0] is the Position and parameters[1] the quantity as an int. An invalid value
        /// shows a message and raises no event.
        /// </summary>
        public override void Execute(object[] parameters)
        {
            var position = (Position)parameters[0];
            var quantity = (int)parameters[1];

            if (quantity > 0)
            {
                InvokeTaskExecutedEvent((int)DocumentCompletionTasks.UpdatingPosition, position, quantity);
            }
            else
            {
                DisplayInfo("Ilość musi być większa od 0", true);
            }
        }

        public override void Init()
        {
        }
    }
}
