/*
 * Serves IDocuments by routing every operation through DocumentFactory. The document type id picks
 * the handler class, and the call is forwarded to the new handler with the remaining arguments.
 * Operations on an existing IDocument take the type from document.DocumentTypeId, while queries
 * take it as a separate nullable argument.
 */
using System;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoDocuments : IDocuments
    {
        public void Create(IDocument document, IUser subiektOperator)
        {
            new DocumentFactory().Get(document.DocumentTypeId, subiektOperator).Create(document);
        }

        public void CreateBasedOn(IDocument document, IUser user, int baseDocumentId, int? baseDocumentTypeId)
        {
            // The handler is chosen by the new document's type. baseDocumentTypeId is only passed
            // through to the handler and plays no part in that choice.
            new DocumentFactory().Get(document.DocumentTypeId, user).CreateBasedOn(document, baseDocumentId, baseDocumentTypeId);
        }

        public IEnumerable<IDocument> GetAll(int? documentTypeId, IUser subiektOperator)
        {
            // A null documentTypeId yields UnspecifedDocument, so the result then depends on what
            // that class returns.
            return new DocumentFactory().Get(documentTypeId, subiektOperator).GetAll();
        }

        public IEnumerable<IDocument> GetByDateTime(int? documentTypeId, DateTime dateTimeFrom, DateTime dateTimeTo, IUser user)
        {
            return new DocumentFactory().Get(documentTypeId, user).GetByDateTime(dateTimeFrom, dateTimeTo);
        }

        public IEnumerable<IDocument> GetById(int? documentTypeId, int documentId, IUser user)
        {
            return new DocumentFactory().Get(documentTypeId, user).GetById(documentId);
        }

        public IEnumerable<IDocument> GetByName(int? documentTypeId, string documentName, IUser user)
        {
            return new DocumentFactory().Get(documentTypeId, user).GetByName(documentName);
        }

        public void Print(IDocument document, IUser user)
        {
            new DocumentFactory().Get(document.DocumentTypeId, user).Print(document);
        }

        public void Update(IDocument document, IUser user)
        {
            new DocumentFactory().Get(document.DocumentTypeId, user).Update(document);
        }
    }
}
