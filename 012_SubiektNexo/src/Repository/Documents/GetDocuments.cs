/*
 * Fetches documents of one type and maps them to IDocument. The constructor resolves the document
 * source once through DocumentTypeFromNexoSelector. Each query method asks that source and passes
 * the raw objects, with the same type id, to a new DocumentsGetter. A null id selects the
 * UnspecifedDocument source and makes DocumentsGetter detect each object's type.
 */
using SubiektNexo.Sfera.Data;
using SubiektNexo.Sfera.Interfaces;
using System;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    internal class GetDocuments
    {
        private int? _docTypeId;
        private IDocumentFromNexo _docFromNexo;


        public GetDocuments(int? docType, SferaContext sferaContext)
        {
            _docTypeId = docType;
            // The source is fixed here, so every query on this instance reads from the same
            // document source.
            _docFromNexo = new DocumentTypeFromNexoSelector(sferaContext).Select(_docTypeId);
            
        }
        public IEnumerable<IDocument> All()
        {
            var allDocsFromNexo = _docFromNexo.GetAll();
            return new DocumentsGetter().MapAndGet(allDocsFromNexo, _docTypeId);
        }

        public IEnumerable<IDocument> ById(int id)
        {
            var docById = _docFromNexo.GetById(id);
            return new DocumentsGetter().MapAndGet(docById, _docTypeId);
        }

        public IEnumerable<IDocument> ByName(string name)
        {
            var docByName = _docFromNexo.GetByName(name);
            return new DocumentsGetter().MapAndGet(docByName, _docTypeId);
        }

        public IEnumerable<IDocument> ByDateTime(DateTime dateTimeFrom, DateTime dateTimeTo)
        {
            var docByDateTime = _docFromNexo.GetByDateTime(dateTimeFrom, dateTimeTo);
            return new DocumentsGetter().MapAndGet(docByDateTime, _docTypeId);
        }
    }
}
