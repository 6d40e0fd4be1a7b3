using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Plain Document with only the base mapping. Used for every type without a special mapper.
    /// </summary>
    class CommuniqueToUniversalDocumentMapper : CommuniqueToDocumentMapper
    {
        public CommuniqueToUniversalDocumentMapper()
        {
            document = new Document();
        }
    }
}
