/*
 * Sets the operations that every document kind must implement: create, create from a base
 * document, update, the four queries and print. The constructor stores the operator and opens the
 * SferaContext that subclasses pass to their creators, queries and printers.
 */
using SubiektNexo.Sfera.Data;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    abstract class SubiektNexoDocument
    {
        protected IUser SubiektOperator;
        /// <summary>
        /// Made once per repository object, so every helper a subclass creates works in the same
        /// operator session.
        /// </summary>
        protected SferaContext _sferaContext;

        public abstract void Create(IDocument document);
        public abstract void CreateBasedOn(IDocument document, int baseDocumentId, int? baseDocumentTypeId);
        public abstract void Update(IDocument document);
        public abstract IEnumerable<IDocument> GetAll();
        public abstract IEnumerable<IDocument> GetById(int id);
        public abstract IEnumerable<IDocument> GetByName(string name);
        public abstract IEnumerable<IDocument> GetByDateTime(System.DateTime dateTimeFrom, System.DateTime dateTimeTo);
        public abstract void Print(IDocument document);

        public SubiektNexoDocument(IUser subiektOperator)
        {
            SubiektOperator = subiektOperator;
            // The context is built from the same operator that is kept in SubiektOperator.
            _sferaContext = new SferaContext(subiektOperator);
        }
    }
}
