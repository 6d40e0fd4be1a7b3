using System.Collections.Generic;
using System.Data;
using TradingPrograms.Data;
using ManagerNexoOnline.Common;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Turns each table row into a position. The casts unbox, so the columns must hold exactly int
    /// and decimal values or an InvalidCastException is thrown.
    /// </summary>
    class CommuniqueToPositionsMapper
    {
        public IEnumerable<IPosition> Map(KomunikatClass communique)
        {
            List<IPosition> positions = new List<IPosition>();

            foreach (DataRow row in  communique.Tabela.Rows)
            {
                Position position = new Position()
                {
                    Id = (int)row["PositionSubiektId"],
                    ProductId = (int)row["ProductSubiektId"],
                    Quantity = (decimal)row["ilosc"],
                    PriceNetto = (decimal)row["CenaNetto"],
                    IsDiscount = CheckIsDiscount(row)
                };

                positions.Add(position);
            }
            return positions;
        }

        private bool CheckIsDiscount(DataRow row)
        {
            int discountValue = (int)row["Rabat"];
            bool isDiscount = false;

            // Any non-zero Rabat marks the position as discounted. The discount amount itself is
            // not kept.
            if (discountValue != 0)
            {
                isDiscount = true;
            }
            return isDiscount;
        }
    }
}
