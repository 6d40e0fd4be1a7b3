/*
 * Builds the list of contractor properties shown in a list view, one PropertyToDisplay per entry.
 * The first entry's value is bold and each later entry gets font size 9. Only the Value of each
 * pair is used, as the property name, and the Key is ignored.
 */
using System.Collections.Generic;
using CustomListViewPanel.ViewModel;
using System.Drawing;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.SelectingContractors
{
    internal class ContractorsPropertiesToDisplay
    {
        public List<PropertyToDisplay> Get()
        {
            // Holds a single entry, Name, so the result is one bold item. Any entry added later
            // would be appended with a size 9 value.
            List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>() { 
                new KeyValuePair<string, string> (string.Empty, "Name")
            };

            List<PropertyToDisplay> propertiesToDisplay = new List<PropertyToDisplay>();
            // Lets the styling branch treat only the first entry as the bold one.
            bool isFirstProperty = true;
            PropertyToDisplay propertyToDisplay;

            foreach (KeyValuePair<string, string> item in properties)
            {
                propertyToDisplay = new PropertyToDisplay();
                propertyToDisplay.PropertyName = item.Value;

                if (isFirstProperty)
                {
                    isFirstProperty = false;
                    propertyToDisplay.ValueFontStyle = FontStyle.Bold;
                }
                else
                {
                    propertyToDisplay.ValueFontSize = 9;
                }

                propertiesToDisplay.Add(propertyToDisplay);
            }

            return propertiesToDisplay;
        }
    }
}
