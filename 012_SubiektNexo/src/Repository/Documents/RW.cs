/*
 * Repository for documents of type id 11. Create goes through CreatorRW. The four reads go through
 * a new GetDocuments carrying the type id and the shared context. Print takes the record from
 * InternalExpenditure and uses the TWRw template. Every helper is built on the context that the
 * base constructor opened for the operator, so calls on one instance share that session.
 */
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Repository.Documents._RW;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    class RW : SubiektNexoDocument
    {
        /// <summary>
        /// Used only as the GetDocuments argument in the four query methods.
        /// </summary>
        private readonly int _documentTypeId = 11;

        public RW(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            // The creator is built on the shared context; any id or signature it produces is left
            // to CreatorRW.
            new CreatorRW(_sferaContext).Create(document);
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
            // Looked up among internal expenditures; a missing id passes null to the printer.
            var originalDocument = _sferaContext.InternalExpenditure.GetById(document.Id)
                .Cast<InsERT.Moria.ModelDanych.Dokument>()
                .FirstOrDefault();

            new DocumentsPrinter(_sferaContext).Print(originalDocument, TypWzorcaWydruku.TWRw);
        }

        public override void Update(IDocument document)
        {
            return;
        }
    }
}
