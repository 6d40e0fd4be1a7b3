/*
 * Converts an untyped source document object into an IDocument.
 */
using IDocument = TradingPrograms.Data.IDocument;

namespace SubiektNexo.Repository.Mapping.Interfaces
{
    interface IDocumentMapper
    {
        IDocument Map(object document);
    }
}
