/*
 * Converts between a comma-separated list of numbers, such as "1,2,4", and an array of
 * NexoDocumentsTypes. Reading splits the text, parses each non-empty piece and keeps only numbers
 * that match one of the twelve listed document types. Writing casts each type to its number and
 * joins the numbers with commas.
 */
using System;

namespace ManagerNexoOnline.ClientApp.Common
{
    class DocumentsTypesAsString
    {
        // Format: "1,2,4"

        public NexoDocumentsTypes[] GetFromString(string documentsTypesAsString)
        {
            // A null argument throws NullReferenceException here; an empty string gives one empty
            // piece and so an empty result.
            string[] tableWithNumbers = documentsTypesAsString.Split(',');
            int[] intTypes = ConvertDocumentsTypesToIntFromStringArray(tableWithNumbers);

            return GetDocumentTypeFromIntArray(intTypes);
        }

        private int[] ConvertDocumentsTypesToIntFromStringArray(string[] documentsTypesAsStringArray)
        {
            System.Collections.Generic.List<int> documentsTypesAsIntList = new System.Collections.Generic.List<int>();

            int value;

            foreach (string stringVal in documentsTypesAsStringArray)
            {
                // Empty pieces, from "1,,4" or a trailing comma, are skipped. A non-numeric piece
                // makes Convert.ToInt32 throw FormatException, which is not caught here.
                if (!string.IsNullOrEmpty(stringVal))
                {
                    value = Convert.ToInt32(stringVal);
                    documentsTypesAsIntList.Add(value);
                }
            }

            return documentsTypesAsIntList.ToArray();
        }

        /// <summary>
        /// The only types GetFromString can return; a number not equal to any of these is dropped
        /// without error.
        /// </summary>
        private NexoDocumentsTypes[] _documentsTypesAsEnum = new NexoDocumentsTypes[] { NexoDocumentsTypes.FS, NexoDocumentsTypes.FZ, NexoDocumentsTypes.IW, NexoDocumentsTypes.MMW, NexoDocumentsTypes.PA, NexoDocumentsTypes.PW, NexoDocumentsTypes.PZ, NexoDocumentsTypes.RW, NexoDocumentsTypes.WZ, NexoDocumentsTypes.IS, NexoDocumentsTypes.ZD, NexoDocumentsTypes.ZK };

        private NexoDocumentsTypes[] GetDocumentTypeFromIntArray(int[] documentsTypesAsIntArray)
        {
            System.Collections.Generic.List<NexoDocumentsTypes> documentsTypes = new System.Collections.Generic.List<NexoDocumentsTypes>();

            // The output follows input order and keeps duplicates: "4,1,4" yields three entries if
            // both numbers match listed types.
            foreach (int intVal in documentsTypesAsIntArray)
            {
                foreach (NexoDocumentsTypes nexoDocument in _documentsTypesAsEnum)
                {
                    if (intVal == (int)nexoDocument)
                    {
                        documentsTypes.Add(nexoDocument);
                    }
                }
            }

            return documentsTypes.ToArray();
        }

        public string ConvertToString(NexoDocumentsTypes[] documentsTypes)
        {
            // pierwsza operacja - na liscie int.
            System.Collections.Generic.List<int> documentsTypesAsIntList = GetDocumentsTypesAsIntList(documentsTypes);
            return ConvertDocumentsTypesToStringFromInt(documentsTypesAsIntList);
        }

        private string ConvertDocumentsTypesToStringFromInt(System.Collections.Generic.List<int> documentsTypesAsInt)
        {
            // druga operacja na stringu.
            string result = string.Empty;

            foreach (int docType in documentsTypesAsInt)
            {
                // Example: the numbers 1 and 4 build "1,4,", and then the last comma is removed to
                // give "1,4".
                result = result + docType.ToString() + ",";
            }

            int lastIndex = result.LastIndexOf(',');

            // An empty list leaves result empty, so LastIndexOf returns -1, nothing is removed and
            // the output is "".
            if (lastIndex != -1)
            {
                result = result.Remove(lastIndex, 1);
            }

            return result;
        }

        private System.Collections.Generic.List<int> GetDocumentsTypesAsIntList(NexoDocumentsTypes[] documentsTypes)
        {
            System.Collections.Generic.List<int> documentsTypesAsIntList = new System.Collections.Generic.List<int>();

            foreach (NexoDocumentsTypes docType in documentsTypes)
            {
                documentsTypesAsIntList.Add((int)docType);
            }

            return documentsTypesAsIntList;
        }
    }
}
