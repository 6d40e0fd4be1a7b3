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
    /// Finds documents in the Pole01 warehouse whose signature contains the ValueString text. The
    /// lookback period is coded in Pole04.
    /// </summary>
    class GetDocumentsInfoBySignatureRequest : GetDocumentsInfoRequest
    {
        private int _warehouseId;
        private string _documentSignature;
        private int _dateRange;

        public GetDocumentsInfoBySignatureRequest(string clientId, KomunikatClass communique) : base(clientId, communique.KomunikatKomenda)
        {
            _warehouseId = int.Parse(communique.Pole01);
            _documentSignature = communique.ValueString;
            _dateRange = int.Parse(communique.Pole04);
        }

        protected override IEnumerable<IDocument> GetDocuments(IUser user)
        {
            DateTime dateFrom = GetDateTimeFrom();
            // The range ends with today's last minute, as in the search by date.
            DateTime dateTo = DateTime.Today.AddDays(1).AddMinutes(-1);

            // A null type fetches all types. Warehouse and signature are then filtered in memory,
            // and Contains is case-sensitive.
            IEnumerable<IDocument> documents = new Documents().GetByDateTime(null, dateFrom, dateTo, user);
            documents = documents.Where(p => p.WarehouseId == _warehouseId && p.Signature.Contains(_documentSignature));

            return documents;
        }

        private DateTime GetDateTimeFrom()
        {
            // Range codes: 1 = from yesterday, 2 = last 7 days, 3 = last 30 days, 4 = from the
            // start of the current year, 5 = from the fixed early date. Any other value, including
            // 0, starts at today.
            DateTime dateTimeFrom = DateTime.Today;

            if (_dateRange == 1)
                dateTimeFrom = dateTimeFrom.AddDays(-1);
            if (_dateRange == 2)
                dateTimeFrom = dateTimeFrom.AddDays(-7);
            if (_dateRange == 3)
                dateTimeFrom = dateTimeFrom.AddDays(-30);
            if (_dateRange == 4)
                dateTimeFrom = new DateTime(DateTime.Now.Year, 1, 1);
            if (_dateRange == 5)
                dateTimeFrom = DateTime.Parse("1980-01-01");

            return dateTimeFrom;
        }
    }
}
