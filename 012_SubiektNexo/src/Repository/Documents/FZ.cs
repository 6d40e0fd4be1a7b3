/*
 * Binds the common SubiektNexoDocument operations to the FZ type id. Reads go through GetDocuments
 * with that id, which selects the PurchaseDocuments source. Creation is handed to CreatorFZ using
 * the inherited _sferaContext. Printing loads the document from PurchaseDocuments and prints it
 * with the ZakupWgWzorcaVat pattern.
 */
using SubiektNexo.Repository.Documents._FZ;
using InsERT.Moria.Wydruki.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Documents
{
    internal class FZ : SubiektNexoDocument
    {
        /// <summary>
        /// Set from the enum, so this equals 4 and matches the catalog entry whose Group is
        /// DokumentDZ.
        /// </summary>
        private readonly int _documentTypeId = (int)DocumentsTypes.Types.FZ;

        public FZ(IUser subiektOperator) : base(subiektOperator)
        {

        }

        public override void Create(IDocument document)
        {
           new CreatorFZ(_sferaContext).Create(document);
            
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {

        }

        public override IEnumerable<IDocument> GetAll()
        {
            // Each call builds a new GetDocuments, which resolves the source again and maps every
            // result with the FZ id.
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
            var subiektNexoDocument = _sferaContext.PurchaseDocuments.GetById(document.Id).Cast<Dokument>().FirstOrDefault();
            new DocumentsPrinter(_sferaContext).Print(subiektNexoDocument, TypWzorcaWydruku.ZakupWgWzorcaVat);
        }

        public override void Update(IDocument document)
        {
            
        }        
    }
}
