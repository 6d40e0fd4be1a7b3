/*
 * Binds the common SubiektNexoDocument operations to the IS type id. Reads go through GetDocuments
 * with that id, which selects StocktakingParts and maps each result with StocktakingPartMapper.
 * Creation is handed to CreatorIS using the inherited _sferaContext. Printing loads the document
 * from StocktakingParts and prints it with the SpisZNazwami pattern.
 */
using SubiektNexo.Repository.Documents._IS;
using InsERT.Moria.Wydruki.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Documents
{
    internal class IS : SubiektNexoDocument
    {
        /// <summary>
        /// Set from the enum, so this equals 7 and matches the catalog entry whose Group is
        /// SpisInwentaryzacyjny.
        /// </summary>
        private readonly int _documentTypeId = (int)DocumentsTypes.Types.IS;

        public IS(IUser subiektOperator) : base(subiektOperator)
        {

        }

        public override void Create(IDocument document)
        {
            new CreatorIS(_sferaContext).Create(document);
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {

        }

        public override IEnumerable<IDocument> GetAll()
        {
            // Each call builds a new GetDocuments, which resolves the source again and maps every
            // result with the IS id.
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
            // Casting to SpisInwentaryzacyjny makes the call bind to the matching printer
            // overload. A missing id passes null on, and an element of another type makes Cast
            // throw.
            var subiektNexoDocument = _sferaContext.StocktakingParts.GetById(document.Id).Cast<SpisInwentaryzacyjny>().FirstOrDefault();
            new DocumentsPrinter(_sferaContext).Print(subiektNexoDocument, TypWzorcaWydruku.SpisZNazwami);
        }

        public override void Update(IDocument document)
        {
            
        }
    }
}
