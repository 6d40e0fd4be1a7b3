/*
 * Repository for documents of type id 5. Create calls CreatorWZ. CreateBasedOn builds a document
 * from a base of type 2 with CreatorWZbasedOnZK. Reads wrap GetDocuments with docType and the
 * shared context. Print looks the record up in ExternalReleases and prints it with TWWz. All
 * helpers share the context that the base constructor opened for the operator.
 */
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Repository.Documents._WZ;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    class WZ : SubiektNexoDocument
    {
        /// <summary>
        /// Given to GetDocuments in each of the four query methods.
        /// </summary>
        private readonly int docType = 5;

        public WZ(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            new CreatorWZ(_sferaContext).Create(document);
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {
            switch (baseDocumentTypeId)
            {
                // 2 is the type id that ZK uses. The base id goes to the creator's constructor,
                // and the new document goes to Create. A null or any other value falls through,
                // and nothing is created.
                case 2:
                    new CreatorWZbasedOnZK(_sferaContext, baseDocumentId).Create(document);
                    break;
            }
        }

        public override IEnumerable<IDocument> GetAll()
        {
            return new GetDocuments(docType, _sferaContext).All();
        }

        public override IEnumerable<IDocument> GetByDateTime(System.DateTime dateTimeFrom, System.DateTime dateTimeTo)
        {
            return new GetDocuments(docType, _sferaContext).ByDateTime(dateTimeFrom, dateTimeTo);
        }

        public override IEnumerable<IDocument> GetById(int id)
        {
            return new GetDocuments(docType, _sferaContext).ById(id);
        }

        public override IEnumerable<IDocument> GetByName(string name)
        {
            return new GetDocuments(docType, _sferaContext).ByName(name);
        }

        public override void Print(IDocument document)
        {
            // An unknown id gives null, which the printer receives. A stored item that is not a
            // Dokument makes Cast throw.
            var originalDocument = _sferaContext.ExternalReleases.GetById(document.Id)
                .Cast<InsERT.Moria.ModelDanych.Dokument>()
                .FirstOrDefault();

            new DocumentsPrinter(_sferaContext).Print(originalDocument, TypWzorcaWydruku.TWWz);
        }

        public override void Update(IDocument document)
        {
            return;
        }
    }
}
