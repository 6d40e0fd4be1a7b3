/*
 * Builds a two-column DataTable (Id as int, Nazwa as string) of the document types parsed from the
 * Parametry.DocumentsTypes setting string. Each NexoDocumentsTypes value becomes one row, in the
 * order the parser returns the values.
 */
using ManagerNexoOnline.ClientApp.BazaDanych;
using ManagerNexoOnline.ClientApp.Common;
using System.Data;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    class DocumentsTypes
    {
        public DataTable GetAsDataTable()
        {
            NexoDocumentsTypes[] documentsTypesArray = GetDocumentsTypesFromSettings();
            return GetDataTableWithDocumentsTypes(documentsTypesArray);
        }

        private NexoDocumentsTypes[] GetDocumentsTypesFromSettings()
        {
            NexoDocumentsTypes[] documentsTypes = new DocumentsTypesAsString().GetFromString(Parametry.DocumentsTypes);
            return documentsTypes;
        }

        private DataTable GetDataTableWithDocumentsTypes(NexoDocumentsTypes[] documentsTypes)
        {
            DataTable dataTable = InitAndGetDataTable();
            foreach (NexoDocumentsTypes item in documentsTypes)
            {
                // The cast gives the enum's underlying number, and ToString gives its member name,
                // or the number as text for an undefined value.
                dataTable.Rows.Add(new object[] { (int)item, item.ToString() });
            }
            return dataTable;
        }

        private DataTable InitAndGetDataTable()
        {
            // Rows.Add fills values by position, so Id must stay the first column and Nazwa the
            // second.
            DataTable dataTable = new DataTable
            {
                Columns =
                {
                    {"Id", typeof(int) },
                    {"Nazwa", typeof(string) }
                }
            };
            return dataTable;
        }
    }
}
