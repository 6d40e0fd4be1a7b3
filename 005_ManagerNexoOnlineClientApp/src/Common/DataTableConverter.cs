/*
 * Turns collections into DataTables. One method is generic and builds columns from a type's public
 * properties; the other two produce a fixed five-column position layout. The two position methods
 * differ only in which quantity they put in the "ilosc" column.
 */
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Common
{
    class DataTableConverter
    {
        /// <summary>
        /// Adds one column per public instance property, using the property's name and type, then
        /// one row per item with the values in that same column order. An empty sequence gives a
        /// table with columns and no rows.
        /// </summary>
        public DataTable ToDataTable<T>(IEnumerable<T> items)
        {
            DataTable dataTable = new DataTable(typeof(T).Name);
            PropertyInfo[] Props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (PropertyInfo propertyInfo in Props)
            {
                dataTable.Columns.Add(propertyInfo.Name, propertyInfo.PropertyType);
            }

            object[] itemValues;
            int index;

            foreach (T item in items)
            {
                // A fresh array for each row, because DataRowCollection.Add(object[]) takes its
                // values from the array passed in.
                itemValues = new object[Props.Length];

                for (index = 0; index < Props.Length; index++)
                {
                    itemValues[index] = Props[index].GetValue(item, null);
                }

                dataTable.Rows.Add(itemValues);
            }

            return dataTable;
        }

        /// <summary>
        /// Builds one row for each position. "ilosc" holds the ordered Quantity, the price is the
        /// product's net price, and "Rabat" is always 0.
        /// </summary>
        public DataTable GetDataTableWithPositions(ICollection<Position> positions)
        {
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("PositionSubiektId", typeof(int));
            dataTable.Columns.Add("ProductSubiektId", typeof(int));
            dataTable.Columns.Add("ilosc", typeof(decimal));
            dataTable.Columns.Add("CenaNetto", typeof(decimal));
            dataTable.Columns.Add("Rabat", typeof(int));

            DataRow dataRow;

            foreach (Position position in positions)
            {
                dataRow = dataTable.NewRow();
                dataRow["PositionSubiektId"] = position.IdTradingProgram;
                dataRow["ProductSubiektId"] = position.Product.IdTradingProgram;
                dataRow["ilosc"] = position.Quantity;
                dataRow["CenaNetto"] = position.Product.PriceNetto;
                dataRow["Rabat"] = 0;
                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }
        /// <summary>
        /// Same layout, but "ilosc" holds QuantityAlreadyCompleted: for a position with Quantity 5
        /// of which 3 are completed, this method writes 3 where the method above writes 5.
        /// </summary>
        public DataTable GetDataTableWithPositionsForCompletionDocument(ICollection<Position> positions)
        {
            DataTable dataTable = new DataTable();

            dataTable.Columns.Add("PositionSubiektId", typeof(int));
            dataTable.Columns.Add("ProductSubiektId", typeof(int));
            dataTable.Columns.Add("ilosc", typeof(decimal));
            dataTable.Columns.Add("CenaNetto", typeof(decimal));
            dataTable.Columns.Add("Rabat", typeof(int));

            DataRow dataRow;

            foreach (Position position in positions)
            {
                dataRow = dataTable.NewRow();
                dataRow["PositionSubiektId"] = position.IdTradingProgram;
                dataRow["ProductSubiektId"] = position.Product.IdTradingProgram;
                dataRow["ilosc"] = position.QuantityAlreadyCompleted;
                dataRow["CenaNetto"] = position.Product.PriceNetto;
                dataRow["Rabat"] = 0;
                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }
    }
}
