/*
 * Repository for documents of type id 12. Create uses CreatorZD and Update uses UpdaterZD. The
 * queries wrap GetDocuments with docType and the shared context. Print reads the record from
 * ProvidersOrders. Every helper is built on the single context that the base constructor opened
 * for the operator.
 */
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Repository.Documents._ZD;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    class ZD : SubiektNexoDocument
    {
        /// <summary>
        /// Passed to each GetDocuments query. PZ tests for the same value in CreateBasedOn.
        /// </summary>
        private readonly int docType = 12;

        public ZD(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            // CreatorZD gets the shared context, so creation runs in the operator's session.
            new CreatorZD(_sferaContext).Create(document);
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
            // Looked up among supplier orders and printed with the TWZkObcy template.
            var originalDocument =  _sferaContext.ProvidersOrders.GetById(document.Id)
                .Cast<InsERT.Moria.ModelDanych.Dokument>()
                .FirstOrDefault();

            // FirstOrDefault leaves null for an unknown id, and that null is handed straight to
            // the printer.
            new DocumentsPrinter(_sferaContext).Print(originalDocument, TypWzorcaWydruku.TWZkObcy);
        }

        public override void Update(IDocument document)
        {
            // UpdaterZD's entry point is called Create, like the creators', but this path is used
            // for updates.
            new UpdaterZD(_sferaContext).Create(document);
        }
    }
}
