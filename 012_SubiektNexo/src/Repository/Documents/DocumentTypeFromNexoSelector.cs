/*
 * Maps a numeric document type id onto one of the document sources held by a shared SferaContext,
 * so that callers can query documents of that kind through the common IDocumentFromNexo interface.
 * Twelve ids from DocumentsTypes.Types each have their own source. Any other value, including
 * null, falls back to the context's UnspecifedDocument source.
 */
using SubiektNexo.Sfera.Data;
using SubiektNexo.Sfera.Interfaces;
namespace SubiektNexo.Repository.Documents
{
    internal class DocumentTypeFromNexoSelector
    {
        /// <summary>
        /// The context is supplied once through the constructor, and every Select call reads its
        /// document sources from it.
        /// </summary>
        private SferaContext _sferaContext;

        public DocumentTypeFromNexoSelector(SferaContext sferaContext)
        {
            _sferaContext = sferaContext;
        }

        /// <summary>
        /// Switching on a nullable int means that null matches no case and goes to default. For
        /// example, 1 (FS) returns SalesDocuments, while 13 or null returns UnspecifedDocument.
        /// </summary>
        public IDocumentFromNexo Select(int? documentTypeId)
        {
            // This starting value is overwritten by every branch below, including default, so the
            // switch alone decides the result.
            IDocumentFromNexo docTypeFromNexo = _sferaContext.UnspecifedDocument;

            switch (documentTypeId)
            {
                case (int)DocumentsTypes.Types.FS:
                    docTypeFromNexo = _sferaContext.SalesDocuments;
                    break;
                case (int)DocumentsTypes.Types.ZK:
                    docTypeFromNexo = _sferaContext.ClientOrders;
                    break;
                case (int)DocumentsTypes.Types.PW:
                    docTypeFromNexo = _sferaContext.InternalRevenue;
                    break;
                case (int)DocumentsTypes.Types.FZ:
                    docTypeFromNexo = _sferaContext.PurchaseDocuments;
                    break;
                case (int)DocumentsTypes.Types.WZ:
                    docTypeFromNexo = _sferaContext.ExternalReleases;
                    break;
                case (int)DocumentsTypes.Types.IW: 
                    docTypeFromNexo = _sferaContext.Stocktaking;
                    break;
                case (int)DocumentsTypes.Types.IS:
                    docTypeFromNexo = _sferaContext.StocktakingParts;
                    break;
                case (int)DocumentsTypes.Types.MMW:
                    docTypeFromNexo = _sferaContext.WarehouseRealeses;
                    break;
                case (int)DocumentsTypes.Types.PZ:
                    docTypeFromNexo = _sferaContext.ExternalRevenue;
                    break;
                case (int)DocumentsTypes.Types.PA:
                    docTypeFromNexo = _sferaContext.Receipts;
                    break;
                case (int)DocumentsTypes.Types.RW:
                    docTypeFromNexo = _sferaContext.InternalExpenditure;
                    break;
                case (int)DocumentsTypes.Types.ZD:
                    docTypeFromNexo = _sferaContext.ProvidersOrders;
                    break;
                default:
                    docTypeFromNexo = _sferaContext.UnspecifedDocument;
                    break;
            }

            return docTypeFromNexo;
        }              
    }        
}
