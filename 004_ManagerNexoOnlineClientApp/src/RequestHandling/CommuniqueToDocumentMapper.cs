using TradingPrograms.Data;
using ManagerNexoOnline.Common;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Fills the document that a subclass creates in its constructor. Mapping: Pole01 warehouse,
    /// Pole02 contractor, Pole04 type, Pole05 external number, Pole06 comments, Pole10 subtitle.
    /// </summary>
    abstract class CommuniqueToDocumentMapper
    {
        protected IDocument document;
        public virtual IDocument Map(KomunikatClass communique, string userId)
        {
            document.DocumentTypeId = int.Parse(communique.Pole04);
            document.WarehouseId = int.Parse(communique.Pole01);
            // Pole02 must be numeric, so every mapped document gets a contractor id.
            document.ContractorId = int.Parse(communique.Pole02);
            document.IssuerId = userId;
            document.Comments = communique.Pole06;
            document.Subtitle = communique.Pole10;
            document.ExternalNumber = communique.Pole05;
            document.Positions = new CommuniqueToPositionsMapper().Map(communique);

            return document;
        }
    }
}
