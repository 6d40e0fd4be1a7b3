/*
 * Repository for documents of type id 2. Create goes through CreatorZK. Update goes through
 * UpdaterZK, which changes a stored order in place. Queries wrap GetDocuments with docType and the
 * shared context. Print reads from ClientOrders. WZ and WM use type id 2 as the base for their
 * CreateBasedOn, so both read from this kind of record.
 */
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Repository.Documents._ZK;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    class ZK : SubiektNexoDocument
    {
        /// <summary>
        /// WZ and WM check for this same value in CreateBasedOn.
        /// </summary>
        private readonly int docType = 2;

        public ZK(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            // The creator writes the new Id and Signature back into the caller's document once the
            // save succeeds.
            new CreatorZK(_sferaContext).Create(document);
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {
            return;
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
            // Looked up among client orders and printed with the TWZk template.
            var originalDocument = _sferaContext.ClientOrders.GetById(document.Id)
                .Cast<InsERT.Moria.ModelDanych.Dokument>()
                .FirstOrDefault();

            new DocumentsPrinter(_sferaContext).Print(originalDocument, TypWzorcaWydruku.TWZk);
        }

        public override void Update(IDocument document)
        {
            // UpdaterZK loads the order by document.Id. It changes the header and the quantities
            // of positions whose ids match, but it does not add or remove positions.
            new UpdaterZK(_sferaContext).Create(document);
        }
    }
}
