using ManagerNexoOnline.Common;
using System;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Chooses the search kind from ValueString.
    /// </summary>
    class SelectingDocumentsInfoRequest
    {
        public GetDocumentsInfoRequest Select(string clientId, KomunikatClass communique)
        {
            GetDocumentsInfoRequest documentsInfoRequest = null;
            // An empty ValueString means a search by date. Any text means a search by signature
            // containing that text.
            if (communique.ValueString.Equals(string.Empty))
            {
                documentsInfoRequest = new GetDocumentsInfoByDateTimeRequest(clientId, communique);
            }
            else
            {
                documentsInfoRequest = new GetDocumentsInfoBySignatureRequest(clientId, communique);
            }

            return documentsInfoRequest;
        }
    }
}
