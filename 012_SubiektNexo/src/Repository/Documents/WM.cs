/*
 * Repository for documents of type id 8. Create uses CreatorWM. CreateBasedOn first sets the
 * warehouse from a client order and then runs the same CreatorWM. Queries wrap GetDocuments with
 * docType and the shared context. Print reads the record from WarehouseRealeses and uses TWWm. All
 * helpers share the _sferaContext that the base constructor opened for the operator.
 */
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Repository.Documents._WM;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    class WM : SubiektNexoDocument
    {
        /// <summary>
        /// Passed to GetDocuments in every query; the field is named docType here, where IW to RW
        /// use _documentTypeId.
        /// </summary>
        private readonly int docType = 8;

        public WM(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            new CreatorWM(_sferaContext).Create(document);
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {
            // Only base type 2 is handled, as in WZ: the order's warehouse is the source and the
            // document brings the target and the positions; other values create nothing.
            switch (baseDocumentTypeId)
            {
                case 2:
                    // First throws when no client order has baseDocumentId, and the cast throws
                    // for a type other than Dokument; in either case nothing is created. The
                    // warehouse id is written into the caller's document object, so the caller
                    // still sees it after the call.
                    document.WarehouseId = ((InsERT.Moria.ModelDanych.Dokument)_sferaContext.ClientOrders.GetById(baseDocumentId).First()).Magazyn.Id;
                    new CreatorWM(_sferaContext).Create(document);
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
            // FirstOrDefault yields null for an unknown id, and that null goes on to the printer.
            var originalDocument = _sferaContext.WarehouseRealeses.GetById(document.Id)
                .Cast<InsERT.Moria.ModelDanych.Dokument>()
                .FirstOrDefault();

            new DocumentsPrinter(_sferaContext).Print(originalDocument, TypWzorcaWydruku.TWWm);
        }

        public override void Update(IDocument document)
        {
            return;
        }
    }
}
