/*
 * Holds a copy of Parametry.DocumentsDisplayingProductsSettings taken at construction; later
 * changes to that setting do not reach it.
 */
namespace ManagerNexoOnline.ClientApp.Data.Parameters.DocumentDetailsPositions
{
    class DocumentDetailsPositionsParameters
    {
        public int DisplayingProductsSetting;

        public DocumentDetailsPositionsParameters()
        {
            DisplayingProductsSetting = Parametry.DocumentsDisplayingProductsSettings;
        }
    }
}
