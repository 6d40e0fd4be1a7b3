/*
 * Repository for documents of type id 9. Create uses CreatorPZ. CreateBasedOn can build a document
 * from a base document of type 12. Queries wrap GetDocuments with the type id and the shared
 * context. Print reads the record from ExternalRevenue and prints it with TWPz. All helpers share
 * the _sferaContext that the base constructor opened for the operator.
 */
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Repository.Documents._PZ;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    class PZ : SubiektNexoDocument
    {
        /// <summary>
        /// Passed to GetDocuments in each query method below.
        /// </summary>
        private readonly int _documentTypeId = 9;

        public PZ(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            new CreatorPZ(_sferaContext).Create(document);
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {
            // 12 is the type id that ZD uses. CreatorPZbasedOnZD gets the base id in its
            // constructor and the new document in Create. A null or any other type id matches no
            // case, so the method returns without creating anything.
            switch (baseDocumentTypeId)
            {
                case 12:
                    new CreatorPZbasedOnZD(_sferaContext, baseDocumentId).Create(document);
                    break;
            }
        }

        public override IEnumerable<IDocument> GetAll()
        {
            return new GetDocuments(_documentTypeId, _sferaContext).All();
        }

        public override IEnumerable<IDocument> GetByDateTime(System.DateTime dateTimeFrom, System.DateTime dateTimeTo)
        {
            return new GetDocuments(_documentTypeId, _sferaContext).ByDateTime(dateTimeFrom, dateTimeTo);
        }

        public override IEnumerable<IDocument> GetById(int id)
        {
            return new GetDocuments(_documentTypeId, _sferaContext).ById(id);
        }

        public override IEnumerable<IDocument> GetByName(string name)
        {
            return new GetDocuments(_documentTypeId, _sferaContext).ByName(name);
        }

        public override void Print(IDocument document)
        {
            // An id not found in ExternalRevenue gives null from FirstOrDefault. A stored item
            // that is not a Dokument makes Cast throw.
            var originalDocument = _sferaContext.ExternalRevenue.GetById(document.Id)
                .Cast<InsERT.Moria.ModelDanych.Dokument>()
                .FirstOrDefault();

            new DocumentsPrinter(_sferaContext).Print(originalDocument, TypWzorcaWydruku.TWPz);
        }

        public override void Update(IDocument document)
        {
            return;
        }
    }
}
