using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System.Collections.Generic;
using System.Data;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Base for requests that answer with a list of document types, one Id/Nazwa row per type.
    /// Subclasses decide which types the given user gets.
    /// </summary>
    abstract class DocumentsTypesRequest : BaseRequest
    {
        private IEnumerable<IDocumentType> _documentsTypes;
        private Komenda _command;

        public DocumentsTypesRequest(string clientId, Komenda command) : base(clientId)
        {
            _command = command;
        }

        protected abstract IEnumerable<IDocumentType> GetDocumentsTypes(IUser user);
        
        protected override void ExecuteRequest()
        {
            // GetResponse reads this list, so ExecuteRequest must run first. A null list makes the
            // foreach in PrepareResponse throw.
            _documentsTypes = GetDocumentsTypes(User);
        }

        public override KomunikatClass GetResponse()
        {
            return PrepareResponse(_documentsTypes);
        }
        
        private KomunikatClass PrepareResponse(IEnumerable<IDocumentType> documentsTypes)
        {
            KomunikatClass response = InitResponseForDocumentsTypesRequest();
            foreach (var documentType in documentsTypes)
            {
                DataRow nextRow = response.Tabela.NewRow();
                nextRow["Id"] = documentType.Id;
                nextRow["Nazwa"] = documentType.Shortcut;
                response.Tabela.Rows.Add(nextRow);
            }

            return response;
        }

        private KomunikatClass InitResponseForDocumentsTypesRequest()
        {
            // The reply carries the command of the request, which the collector checks.
            KomunikatClass communique = new KomunikatClass(RodzajTabeli.Pusta)
            { KomunikatKomenda = _command, KomunikatTyp = RodzajKomunikatu.answer, KomunikatWymagaOdpowiedzi = Odpowiedz.NIE };

            // These names must match the keys written in PrepareResponse. Nazwa carries the type
            // shortcut.
            communique.Tabela.Columns.Add("Id", typeof(int));
            communique.Tabela.Columns.Add("Nazwa", typeof(string));            

            return communique;
        }
    }
}
