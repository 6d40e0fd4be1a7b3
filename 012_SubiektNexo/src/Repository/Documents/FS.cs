/*
 * Binds the common SubiektNexoDocument operations to the FS type id. Reads go through GetDocuments
 * with that id, which selects the SalesDocuments source. Creation is handed to CreatorFS using the
 * inherited _sferaContext. Printing loads the document from SalesDocuments and prints it with the
 * SprzedazWgWzorcaVat pattern.
 */
using SubiektNexo.Repository.Documents._FS;
using InsERT.Moria.Wydruki.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Documents
{
    internal class FS : SubiektNexoDocument
    {
        /// <summary>
        /// Set from the enum, so this equals 1 and matches the catalog entry with Shortcut FS.
        /// </summary>
        private readonly int _documentTypeId = (int)DocumentsTypes.Types.FS;

        public FS(IUser subiektOperator) : base(subiektOperator)
        {

        }

        public override void Create(IDocument document)
        {
            new CreatorFS(_sferaContext).Create(document);
           
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {

        }

        public override IEnumerable<IDocument> GetAll()
        {
            // Each call builds a new GetDocuments, which resolves the source again and maps every
            // result with the FS id.
            return new GetDocuments(_documentTypeId, _sferaContext).All();
        }

        public override IEnumerable<IDocument> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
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
            // A missing id makes FirstOrDefault return null, and that null is passed to the
            // printer. Cast throws InvalidCastException if an element is not a Dokument.
            var subiektNexoDocument = _sferaContext.SalesDocuments.GetById(document.Id).Cast<Dokument>().FirstOrDefault();
            new DocumentsPrinter(_sferaContext).Print(subiektNexoDocument, TypWzorcaWydruku.SprzedazWgWzorcaVat);
        }

        public override void Update(IDocument document)
        {
            
        }
    }
}
