/*
 * Builds the column settings for document rows in the list: the document Name in bold, then
 * Contractor.Name with font size 9.
 */
using System.Collections.Generic;
using System.Drawing;

using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SelectingDocument
{
    class DocumentPropertiesToDisplay
    {
        public List<PropertyToDisplay> Get()
        {
            // Only the Value of each pair is used as the property path; the keys are empty and
            // never read. The first entry gets bold style and every later one font size 9.
            List<KeyValuePair<string, string>> propertiesSymbol_InnerText = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(string.Empty, "Name"),
                new KeyValuePair<string, string>(string.Empty, "Contractor.Name"),
            };

            List<PropertyToDisplay> result = new List<PropertyToDisplay>();

            bool firstPosition = true;

            foreach (var property in propertiesSymbol_InnerText)
            {
                PropertyToDisplay propertyToDisplay = new PropertyToDisplay();
                propertyToDisplay.PropertyName  = property.Value;
                if (firstPosition)
                {
                    firstPosition = false;
                    propertyToDisplay.ValueFontStyle = FontStyle.Bold;
                }
                else
                {
                    propertyToDisplay.ValueFontSize = 9;
                }
                result.Add(propertyToDisplay);
            }
            return result;
        }
    }
}
