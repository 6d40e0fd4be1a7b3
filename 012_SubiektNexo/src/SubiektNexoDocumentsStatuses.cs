/*
 * Serves IDocumentsStatuses by constructing one repository query object per call with the user and
 * the filter value, then returning its Get result.
 */
using System.Collections.Generic;
using SubiektNexo.Repository.DocumentsStatuses;
using TradingPrograms.Data;

namespace SubiektNexo
{
    class SubiektNexoDocumentsStatuses : IDocumentsStatuses
    {
        public IEnumerable<IDocumentStatus> GetAll(IUser user)
        {
            return new AllDocumentsStatuses(user).Get();
        }

        public IEnumerable<IDocumentStatus> GetByDocumentType(int documentTypeId, IUser user)
        {
            return new DocumentStatusByDocumentType(documentTypeId, user).Get();
        }

        /// <summary>
        /// Lookup by id returns a sequence, not a single status.
        /// </summary>
        public IEnumerable<IDocumentStatus> GetById(int id, IUser user)
        {
            return new DocumentStatusById(id, user).Get();
        }
    }
}
