/*
 * Tells by document type id whether a document needs a contractor or a destination warehouse, by
 * looking the id up in fixed lists; an id in neither list needs neither.
 */
using System;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data
{
    class DocumentRequiredProperties
    {
        
        readonly List<int> documentsRequiredContractor = new List<int>()
        {
            1,
            4,
            9,
            5,
            12,
            2
        };

        readonly List<int> documentsRequiredDestinationWarehouse = new List<int>()
        {
            8,
        };

        public bool CheckIfDocumentRequireContractor(int documentTypeId)
        {
            return documentsRequiredContractor.Contains(documentTypeId);
        }

        public bool CheckIfDocumentRequireDestinationWarehouse(int documentTypeId)
        {
            return documentsRequiredDestinationWarehouse.Contains(documentTypeId);
        }
    }
}
