namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    using ManagerNexoOnline.ClientApp.Nexo;
    using ManagerNexoOnline.Common;
    using System.Collections.Generic;
    using TradingPrograms.Data;

    /// <summary>
    /// Retrieves all documents types for the client application.
    /// </summary>
    class AllDocumentsTypesRequest : DocumentsTypesRequest
    {
        /// <summary>
        /// Initializes a new instance of the AllDocumentsTypesRequest class.
        /// </summary>
        /// <param name="clientId">Client application ID.</param>
        /// <param name="communique">Communication object.</param>
        public AllDocumentsTypesRequest(string clientId, KomunikatClass communique) 
            : base(clientId, communique.KomunikatKomenda)
        {
        }

        /// <summary>
        /// Gets the documents types.
        /// </summary>
        /// <param name="user">Program user.</param>
        /// <returns>Documents types.</returns>
        protected override IEnumerable<IDocumentType> GetDocumentsTypes(IUser user)
        {
            DocumentsTypes DocumentsTypes = new DocumentsTypes();
            // No filtering: every document type GetAll returns for this user is passed on, and the
            // command is copied from the incoming message.
            return DocumentsTypes.GetAll(user);
        }
    }
}
