/*
 * Maps a StatusDokumentu to a DocumentStatus: its Id goes into IdInTradingProgram, TypyDokumentow
 * into DocumentTypeId and Nazwa into Name.
 */
using InsERT.Moria.ModelDanych;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Mapping
{
    class DocumentStatusMapper
    {
        public IDocumentStatus Map(StatusDokumentu documentStatus)
        {
            return new DocumentStatus
            {
                IdInTradingProgram = documentStatus.Id,
                Name = documentStatus.Nazwa,
                DocumentTypeId = documentStatus.TypyDokumentow
            };
        }
    }
}
