/*
 * Gives callers one object for creating, querying and printing documents of type id 6 through the
 * Sfera context. Create hands the document to CreatorIW. Each query builds a new GetDocuments from
 * the type id and the shared context. Print loads the stored record and passes it to
 * DocumentsPrinter with the TWInwentaryzacja template. Every helper gets the _sferaContext that
 * the base constructor opened for the operator.
 */
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo.Repository.Documents._IW;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    class IW : SubiektNexoDocument
    {
        /// <summary>
        /// The fixed id is given to all four GetDocuments queries and is not used anywhere else in
        /// the class.
        /// </summary>
        private readonly int _documentTypeId = 6;

        public IW(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            new CreatorIW(_sferaContext).Create(document);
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
            // Only this kind casts to Inwentaryzacja and reads from Stocktaking. A stored item of
            // another type makes Cast throw, and an unknown id gives null from FirstOrDefault,
            // which then goes to the printer.
            var originalDocument = _sferaContext.Stocktaking.GetById(document.Id)
                .Cast<InsERT.Moria.ModelDanych.Inwentaryzacja>()
                .FirstOrDefault();

            new DocumentsPrinter(_sferaContext).Print(originalDocument, TypWzorcaWydruku.TWInwentaryzacja);
        }

        public override void Update(IDocument document)
        {
            return;
        }
    }
}
