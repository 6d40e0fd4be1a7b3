using ManagerNexoOnline.Common;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    class CommuniqueToWarehouseTransferMapper : CommuniqueToDocumentMapper
    {
        public CommuniqueToWarehouseTransferMapper()
        {
            document = new WarehouseTransfer();
        }

        public override IDocument Map(KomunikatClass communique, string userId)
        {
            // Pole03 holds the target warehouse. The issuing user is also set as the receiver.
            base.Map(communique, userId);
            ((IWarehouseTransfer)document).TargetWarehouseId = int.Parse(communique.Pole03);
            ((IWarehouseTransfer)document).ReceiverId = userId;

            return document;
        }
    }
}
