/*
 * Copies the default warehouse id, the default document type id and the demo flag from Parametry
 * and Program once, when the object is constructed; later changes to those sources do not reach an
 * existing instance.
 */
namespace ManagerNexoOnline.ClientApp.Data.Parameters.AddingDocument
{
    /// <summary>
    /// Klasa odpowiedzialna za odczyt parametrow wykorzytsywanych przy dodawaniu dokumentu
    /// </summary>
    class AddingDocumentParameters
    {
        public int DefaultWarehouseId;
        public int DefaultDocumentTypeId;
        /// <summary>
        /// The constructor overwrites this initial true with Program.IsDemo.
        /// </summary>
        public bool IsDemoVersion = true;

        public AddingDocumentParameters()
        {
            this.DefaultWarehouseId = Parametry.DocumentsDefaultWarehouseId;
            this.DefaultDocumentTypeId = Parametry.DocumentsDefaultDocumentTypeId;
            this.IsDemoVersion = Program.IsDemo;
        }
    }
}
