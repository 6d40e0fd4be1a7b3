using System;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks
{
    /// <summary>
    /// Checks the quantity text typed for a product and passes on a positive decimal quantity to
    /// adding the position.
    /// </summary>
    class ValidateQuantityTask : BaseTaskPart
    {
        public ValidateQuantityTask()
        {
            TaskId = (int)AddingPositionsToDocumentTasks.ValidationQuantity;
        }

        /// <summary>
        /// parameters[0] is the Product and parameters[1] is the raw text. An invalid value shows a
        /// message and raises no event.
        /// </summary>
        public override void Execute(object[] parameters)
        {
            var product = (Product)parameters[0];
            var quantityAsString = (string)parameters[1];
            decimal quantity;

            if (!TryParseQuantity(quantityAsString, out quantity))
            {
                DisplayInfo("Wybrana ilość ma niepoprawny format", true);
            }
            else if (quantity <= 0)
            {
                DisplayInfo("Ilość musi być większa od 0", true);
            }
            else
            {
                InvokeTaskExecutedEvent((int)AddingPositionsToDocumentTasks.AddPosition, product, quantity);
            }
        }

        /// <summary>
        /// Parses in the current culture; any parse failure, including empty text, is a format
        /// error.
        /// </summary>
        private bool TryParseQuantity(string quantityAsString, out decimal quantity)
        {
            quantity = 0;
            try
            {
                quantity = decimal.Parse(quantityAsString);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override void Init()
        {
        }
    }
}
