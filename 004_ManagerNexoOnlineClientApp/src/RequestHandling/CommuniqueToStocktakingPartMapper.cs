using ManagerNexoOnline.Common;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    class CommuniqueToStocktakingPartMapper : CommuniqueToDocumentMapper
    {
        public CommuniqueToStocktakingPartMapper()
        {
            document = new StocktakingPart();
        }

        public override IDocument Map(KomunikatClass communique, string userId)
        {
            // After the base mapping, StocktakingId is cleared, so the part is not tied to any
            // stocktaking.
            base.Map(communique, userId);
            ((IStocktakingPart)document).StocktakingId = null;

            return document;
        }
    }
}
