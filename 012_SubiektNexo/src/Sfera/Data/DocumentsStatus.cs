/*
 * Wraps the document status business object from a Sfera handle. It gives access to that object's
 * default data and to status queries filtered by id or by document type. The handle is kept in a
 * field, and the business object is fetched once in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.API;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.ObiektyBiznesowe.Ograniczenia;
using InsERT.Mox.Product;

namespace SubiektNexo.Sfera.Data
{
    class DocumentsStatus
    {
        private Uchwyt _sfera;
        private IStatusyDokumentow _documentsStatus;

        public DocumentsStatus(Uchwyt sfera)
        {
            _sfera = sfera;
            _documentsStatus = _sfera.PodajObiektTypu<IStatusyDokumentow>();
        }

        public IStatusyDokumentowDaneDomyslne DefaultData()
        {
            return _documentsStatus.DaneDomyslne;
        }

        public IEnumerable<StatusDokumentu> GetAll()
        {
            return _documentsStatus.Dane.Wszystkie();
        }

        /// <summary>
        /// Unlike the single-item lookups in the other data classes, this returns a sequence, which
        /// is empty when no status has the id.
        /// </summary>
        public IEnumerable<StatusDokumentu> GetById(int id)
        {
            return _documentsStatus.Dane.Wszystkie().Where(p => p.Id == id);
        }

        /// <summary>
        /// A status is kept when its TypyDokumentow value equals any id in typeIds. An empty
        /// typeIds yields no statuses.
        /// </summary>
        public IEnumerable<StatusDokumentu> GetByDocumentType(IEnumerable<int> typeIds)
        {
            return _documentsStatus.Dane.Wszystkie().Where(p => typeIds.Any(i => i == p.TypyDokumentow));
        }
    }
}
