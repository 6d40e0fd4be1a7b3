using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks
{
    class AddPositionTask : BaseTaskPart
    {
        #region MEMBERS

        /// <summary>
        /// Source of the target document and receiver of the new position; it is supplied once by
        /// the constructor.
        /// </summary>
        private IAddingPositionsToDocumentService _addingPositionsToDocumentService;

        #endregion
        #region CONSTRUCTORS

        public AddPositionTask(IAddingPositionsToDocumentService addingPositionsToDocumentService)
        {
            TaskId = (int)AddingPositionsToDocumentTasks.AddPosition;

            _addingPositionsToDocumentService = addingPositionsToDocumentService;
        }

        #endregion
        #region METHODS

        /// <summary>
        /// parameters[0] must be a Product and parameters[1] a boxed decimal; any other types make
        /// the casts throw before the service is called.
        /// </summary>
        public override void Execute(object[] parameters)
        {
            var product = (Product)parameters[0];
            var quantityToAdd = (decimal)parameters[1];
            var position = CreateAndGetPosition(product, quantityToAdd);
            AddPositionToDocument(position);
            // This runs whether or not the add failed, so after an error message the user still
            // returns to the search view and can try another product.
            InvokeTaskExecutedEvent((int)AddingPositionsToDocumentTasks.DisplaySearchingProductsView, true);
        }

        private void AddPositionToDocument(Position position)
        {
            var info = new ServiceInfo();
            // The service reports failure only through info, and any error text is shown to the
            // user. On success nothing is displayed.
            _addingPositionsToDocumentService.AddPositionToDocument(position, ref info);
            if (info.IsError)
            {
                DisplayInfo(info.Error, true);
            }
        }

        /// <summary>
        /// Sets both Product and ProductId from the same product, so the position carries the
        /// object and its key together.
        /// </summary>
        private Position CreateAndGetPosition(Product product, decimal quantityToAdd)
        {
            var position = new Position
            {
                Product = product,
                ProductId = product.Id,
                Quantity = quantityToAdd,
                ToDocumentId = GetDocumentId()
            };
            return position;
        }

        /// <summary>
        /// Asks the service for its document on every call, so the id always matches whatever
        /// document the service holds at that moment.
        /// </summary>
        private int GetDocumentId()
        {
            var document = _addingPositionsToDocumentService.GetDocument();
            return document.Id;
        }

        public override void Init()
        {

        }
        #endregion
    }
}
