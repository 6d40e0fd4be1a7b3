/*
 * Serves IDocumentsTypes from a new DocumentsTypes object on each call. The user argument is
 * accepted but not used here.
 */
using System.Collections.Generic;
using SubiektNexo.Repository.Documents;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoDocumentsTypes : IDocumentsTypes
    {
        public IEnumerable<IDocumentType> GetAll(IUser user)
        {
            return new DocumentsTypes().GetAll();
        }

        public IDocumentType GetById(int id, IUser user)
        {
            return new DocumentsTypes().GetById(id);
        }
    }
}
