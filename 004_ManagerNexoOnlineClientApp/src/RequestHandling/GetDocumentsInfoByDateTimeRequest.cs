using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Lists documents of one type from one calendar day in one warehouse. Pole01 is the warehouse,
    /// Pole02 the date and Pole03 the type.
    /// </summary>
    class GetDocumentsInfoByDateTimeRequest : GetDocumentsInfoRequest
    {
        private int _warehouseId;
        private DateTime _dateTime;
        private int _documentType;

        public GetDocumentsInfoByDateTimeRequest(string clientId, KomunikatClass _communique) : base(clientId, _communique.KomunikatKomenda)
        {
            _warehouseId = int.Parse(_communique.Pole01);
            _dateTime = DateTime.Parse(_communique.Pole02);
            _documentType = int.Parse(_communique.Pole03);
        }

        protected override IEnumerable<IDocument> GetDocuments(IUser user)
        {
            // The time of day is dropped. The window runs from 00:00 to 23:59, ending one minute
            // before the next midnight.
            DateTime dateFrom = new DateTime(_dateTime.Year, _dateTime.Month, _dateTime.Day);
            DateTime dateTo = dateFrom.AddDays(1).AddMinutes(-1);

            IEnumerable<IDocument> documents = new Documents().GetByDateTime(_documentType, dateFrom, dateTo, user);
            // The warehouse is filtered in memory after the fetch.
            documents = documents.Where(p => p.WarehouseId == _warehouseId);

            return documents;
        }
    }
}
