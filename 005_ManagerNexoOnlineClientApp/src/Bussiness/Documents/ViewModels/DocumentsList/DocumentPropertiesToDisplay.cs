/*
 * Builds the display settings the document list panel uses for each row: the document's Name
 * first, in bold, then the contractor's name at font size 9.
 */
using System.Collections.Generic;
using System.Drawing;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList
{
    class DocumentPropertiesToDisplay
    {
        public List<PropertyToDisplay> Get()
        {
            // Only the Value of each pair, a property path, is used, and the order here decides
            // which entry comes first.
            List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>> {
                new KeyValuePair<string, string>(string.Empty, "Name"),
                new KeyValuePair<string, string>(string.Empty, "Contractor.Name")};


            List<PropertyToDisplay> propertiesToDisplay = new List<PropertyToDisplay>();

            // The flag marks the first property, which alone gets bold. Every later property gets
            // the smaller font size instead.
            bool firstItem = true;

            PropertyToDisplay property;
            foreach (KeyValuePair<string, string> prop in properties)
            {
                property = new PropertyToDisplay();
                property.PropertyName = prop.Value;

                if (firstItem)
                {
                    firstItem = false;
                    property.ValueFontStyle = FontStyle.Bold;
                }
                else
                {
                    property.ValueFontSize = 9;
                }
                propertiesToDisplay.Add(property);
            }
            return propertiesToDisplay;
        }
    }
}
