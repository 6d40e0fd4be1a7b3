using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.ClientApp.Data.Parameters.Completion
{
    /// <summary>
    /// Says which document types can be created from a given source document type id, and builds
    /// DocumentType entries for them.
    /// </summary>
    class DocumentsToRealisationBasedOn
    {
        /// <summary>
        /// Keyed by source document type id; each value lists the Nexo types that can be created
        /// from that source.
        /// </summary>
        private Dictionary<int, NexoDocumentsTypes[]> _documentsTypes;

        public DocumentsToRealisationBasedOn()
        {
            _documentsTypes = new Dictionary<int, NexoDocumentsTypes[]>();
            _documentsTypes.Add(2, new[] { NexoDocumentsTypes.WZ, NexoDocumentsTypes.MMW });
            _documentsTypes.Add(12, new[] { NexoDocumentsTypes.PZ });
        }

        public bool CheckIfDocumentCanBeRealiseAsAnother(int documentTypeId)
        {
            return _documentsTypes.ContainsKey(documentTypeId);
        }

        /// <summary>
        /// For id 2 this returns two entries, WZ and then MMW, each carrying the enum's integer
        /// value as IdTradingProgram and the enum name as Name. An id that is not in the map gives
        /// an empty list, never null.
        /// </summary>
        public List<DocumentType> GetForDocument(int documentTypeId)
        {
            List<DocumentType> availableDocuments = new List<DocumentType>();

            if (_documentsTypes.ContainsKey(documentTypeId))
            {
                NexoDocumentsTypes[] nexoDocumentsTypesAvailableToCreate = _documentsTypes[documentTypeId];
                DocumentType documentType;

                foreach (NexoDocumentsTypes nexoDocumentsTypes in nexoDocumentsTypesAvailableToCreate)
                {
                    documentType = new DocumentType{IdTradingProgram = (int) nexoDocumentsTypes, Name = nexoDocumentsTypes.ToString()};
                    availableDocuments.Add(documentType);
                }
            }

            return availableDocuments;
        }
    }
}
