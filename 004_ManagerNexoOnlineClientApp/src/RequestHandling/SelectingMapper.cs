using TradingPrograms.Data;
using ManagerNexoOnline.Common;
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    class SelectingMapper
    {
        /// <summary>
        /// IS gets a stocktaking part and MMW a warehouse transfer. Every other value, including
        /// one outside the enum, gets a universal document.
        /// </summary>
        public CommuniqueToDocumentMapper Select(NexoDocumentsTypes documentType)
        {
            CommuniqueToDocumentMapper mapper = null;
            // A new mapper is built on each call because a mapper holds the document it fills.
            switch (documentType)
            {
                case NexoDocumentsTypes.IS:
                    mapper = new CommuniqueToStocktakingPartMapper();
                    break;
                case NexoDocumentsTypes.MMW:
                    mapper = new CommuniqueToWarehouseTransferMapper();
                    break;
                default:
                    mapper = new CommuniqueToUniversalDocumentMapper();
                    break;
            }

            return mapper;
        }
    }
}
