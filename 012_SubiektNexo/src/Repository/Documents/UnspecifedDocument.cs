/*
 * Serves type-independent reads. Every query passes a null type id to GetDocuments, so documents
 * come from the UnspecifedDocument source. DocumentsGetter then works out each object's own type
 * from its class name before mapping it. The Create, CreateBasedOn, Print and Update overrides
 * contain no statements, so only the read methods do anything.
 */
using SubiektNexo.Repository.Documents;
using System;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    internal class UnspecifedDocument : SubiektNexoDocument
    {
        public UnspecifedDocument(IUser subiektOperator) : base(subiektOperator)
        {
        }

        public override void Create(IDocument document)
        {
            
        }

        public override void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId)
        {
            
        }

        public override IEnumerable<IDocument> GetAll()
        {
            // A null id here leads DocumentTypeFromNexoSelector to its default branch and leads
            // DocumentsGetter to detect the type per object.
            return new GetDocuments(null, _sferaContext).All();
        }

        public override IEnumerable<IDocument> GetByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            return new GetDocuments(null, _sferaContext).ByDateTime(dateTimeFrom, dateTimeTo);
        }

        public override IEnumerable<IDocument> GetById(int id)
        {
            return new GetDocuments(null, _sferaContext).ById(id);
        }

        public override IEnumerable<IDocument> GetByName(string name)
        {
            return new GetDocuments(null, _sferaContext).ByName(name);
        }

        public override void Print(IDocument document)
        {
            
        }

        public override void Update(IDocument document)
        {
            
        }
    }
}
