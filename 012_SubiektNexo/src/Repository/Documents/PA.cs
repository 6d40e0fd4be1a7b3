/*
 * Repository for documents of type id 10. Create delegates to CreatorPA. The four queries wrap a
 * GetDocuments built from that id and the shared Sfera context. Print reads the stored Dokument
 * from the context's Receipts set and prints it with the TWPa template. A new helper object is
 * made for each call, and all of them reuse the one context the base class opened for the
 * operator.
 */
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Repository.Documents._PA;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    class PA : SubiektNexoDocument
    {
        /// <summary>
        /// Passed to every GetDocuments query, so a change here changes which records all four
        /// queries work on.
        /// </summary>
        private readonly int _documentTypeId = 10;

        public PA(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            // CreatorPA receives the shared context, so the document is written within the
            // operator's session.
            new CreatorPA(_sferaContext).Create(document);
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {
            return;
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
            // Looked up among receipts; a missing id gives null, which then goes to the
            // printer.
            var originalDocument = _sferaContext.Receipts.GetById(document.Id)
                .Cast<InsERT.Moria.ModelDanych.Dokument>()
                .FirstOrDefault();

            // A new printer is made on each call, with the same context the lookup used.
            new DocumentsPrinter(_sferaContext).Print(originalDocument, TypWzorcaWydruku.TWPa);
        }

        public override void Update(IDocument document)
        {
            return;
        }
    }
}
