/*
 * Converts raw document objects read from the trading program into IDocument instances. MapAndGet
 * walks the input and resolves a type id for each object. That id is either the one passed in or
 * one derived from the object's runtime class name, plus Symbol for DokumentDS. It then picks a
 * mapper for that id and collects the results into a list. Any exception during enumeration or
 * mapping is rethrown as a new Exception that holds only the original message.
 */
using System;
using System.Collections.Generic;
using TradingPrograms.Data;
using SubiektNexo.Repository.Mapping.Interfaces;
using SubiektNexo.Repository.Mapping;

namespace SubiektNexo.Repository.Documents
{
    internal class DocumentsGetter
    {
        /// <summary>
        /// A non-null docTypeId is applied to every object, while null makes each object's type be
        /// detected on its own. The input is enumerated eagerly, so lazy queries run here.
        /// </summary>
        public IEnumerable<IDocument> MapAndGet(IEnumerable<object> DocumentsFromNexo, int? docTypeId)
        {
            var result = new List<IDocument>();

            try
            {
                foreach (var document in DocumentsFromNexo)
                {
                    var documentMapped = MapSubiektNexoDocumentToDocument(document, docTypeId);
                    result.Add(documentMapped);
                }               
            }
            catch(Exception e) 
            {
                // The original exception is not attached as an inner exception, so only its
                // message survives and its type and stack trace are dropped.
                throw new Exception(string.Format("Błąd podczas pobierania dokumentów:\n{0}", e.Message));                                        
            }

            return result;
        }

        private IDocument MapSubiektNexoDocumentToDocument(object document, int? documentTypeId)
        {
            var documentIdResult = SetDocTypeId(document, documentTypeId);
            return SelectDocumentMapper(documentIdResult).Map(document);
        }

        /// <summary>
        /// Resolves the id used to choose a mapper. For example, with a null id, a DokumentZK
        /// object gives 2, a DokumentDS with Symbol "PA" gives 10, and an unknown class gives 0. A
        /// given id of 7 is returned as is.
        /// </summary>
        private int SetDocTypeId(object document, int? documentTypeId)
        {
            var documentId = 0;

            if (!documentTypeId.HasValue)
            {
                // This matches on the simple runtime class name, so a derived class with a
                // different name lands in default.
                var docType = document.GetType().Name;

                switch (docType)
                {
                    case "DokumentDS":
                        // FS and PA share the DokumentDS class, so the symbol tells them apart.
                        // Any other symbol leaves documentId at 0.
                        docType = ((InsERT.Moria.ModelDanych.DokumentDS)document).Symbol;
                        switch (docType)
                        {
                            case "FS":
                                documentId = (int)DocumentsTypes.Types.FS;
                                break;
                            case "PA":
                                documentId = (int)DocumentsTypes.Types.PA;
                                break;
                        }                               
                        break;
                    case "DokumentZK":
                        documentId = (int)DocumentsTypes.Types.ZK;
                        break;
                    case "DokumentPW":
                        documentId = (int)DocumentsTypes.Types.PW;
                        break;
                    case "DokumentDZ":
                        documentId = (int)DocumentsTypes.Types.FZ;
                        break;
                    case "DokumentWZ":
                        documentId = (int)DocumentsTypes.Types.WZ;
                        break;
                    case "Inwentaryzacja":
                        documentId = (int)DocumentsTypes.Types.IW;
                        break;
                    case "SpisInwentaryzacyjny":
                        documentId = (int)DocumentsTypes.Types.IS;
                        break;
                    case "DokumentMMW":
                        documentId = (int)DocumentsTypes.Types.MMW;
                        break;
                    case "DokumentPZ":
                        documentId = (int)DocumentsTypes.Types.PZ;
                        break;
                    case "DokumentRW":
                        documentId = (int)DocumentsTypes.Types.RW;
                        break;
                    case "DokumentZD":
                        documentId = (int)DocumentsTypes.Types.ZD;
                        break;
                    default:
                        // 0 matches no Types member because the enum starts at 1, so these objects
                        // reach the DocumentMapper branch with id 0.
                        documentId = 0;
                        break;
                }
            }
            else
            {
                documentId = documentTypeId.Value;
            }

            return documentId;
        }

        /// <summary>
        /// Only IS, IW and MMW get dedicated mappers. Every other id, including 0, gets a
        /// DocumentMapper built with that id.
        /// </summary>
        private IDocumentMapper SelectDocumentMapper(int documentTypeId)
        {
            IDocumentMapper mapper;

            switch (documentTypeId)
            {
                case (int)DocumentsTypes.Types.IS:
                    mapper = new StocktakingPartMapper();
                    break;
                case (int)DocumentsTypes.Types.IW:
                    mapper = new StocktakingMapper();
                    break;
                case (int)DocumentsTypes.Types.MMW:
                    mapper = new WarehouseReleasesMapper();
                    break;
                default:
                    mapper = new DocumentMapper(documentTypeId);
                    break;
            }

            return mapper;
        }
    }
}
