using System.Collections.Generic;
using TradingPrograms.Data;
using DocumentType = TradingPrograms.Data.DocumentType;

using InsERT.Moria.ModelDanych;
using SubiektNexo.Repository.Documents;

namespace SubiektNexo.Repository.DocumentsStatuses
{
    internal class DocumentStatusByDocumentType : DocumentsStatusesGetter
    {
        IDocumentType _documentType;

        public DocumentStatusByDocumentType(int documentTypeId, IUser subiektOperator) 
            : base(subiektOperator)
        {
            // The type is resolved once in the constructor; an unknown id gives null here and
            // fails on Get.
            _documentType = new DocumentsTypes().GetById(documentTypeId);
        }

        protected override IEnumerable<StatusDokumentu> GetDocumentsStatuses()
        {
            // One document type may map to several ids in the trading program, and statuses for
            // all of them are returned.
            return _sferaContext.DocumentsStatus.GetByDocumentType(_documentType.IdsInTradingProgram);
        }
    }
}
