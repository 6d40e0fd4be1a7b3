using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Loads a document by the id in ValueInt and the type in Pole01. Pole01 goes through
    /// int.Parse, so the nullable type id is never null here.
    /// </summary>
    class GetDocumentsByIdRequest : GetDocumentsRequest
    {
        private int _documentId;
        private int? _documentTypeId;

        public GetDocumentsByIdRequest(string clientId, KomunikatClass communique) : base(clientId, communique)
        {
            _documentId = communique.ValueInt;
            _documentTypeId = int.Parse(communique.Pole01);
        }

        protected override IEnumerable<IDocument> GetDocuments(IUser user)
        {
            return new Documents().GetById(_documentTypeId, _documentId, user);
        }
    }
}
