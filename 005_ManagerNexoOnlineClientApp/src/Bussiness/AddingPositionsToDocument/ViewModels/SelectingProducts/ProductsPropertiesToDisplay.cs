/*
 * Describes how a product list row is shown: Name first in bold, then Description at font size 9.
 * Only the Value of each pair becomes the property name, and the empty keys are not read.
 */
using System.Collections.Generic;

using CustomListViewPanel.ViewModel;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Drawing;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SelectingProducts
{
    class ProductsPropertiesToDisplay
    {
        public List<PropertyToDisplay> Get()
        {
            List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(string.Empty, "Name"),
                new KeyValuePair<string, string>(string.Empty, "Description"),
            };

            List<PropertyToDisplay> productPropertiesToDisplay = new List<PropertyToDisplay>();

            // True only for the first pair, so exactly one entry, Name, gets the bold style; every
            // later entry gets size 9 and keeps its default style.
            bool _isFirstValueToFillTheForm = true;
            PropertyToDisplay productProperty;

            foreach (var property in properties)
            {
                productProperty = new PropertyToDisplay();

                productProperty.PropertyName = property.Value;

                if (_isFirstValueToFillTheForm)
                {
                    _isFirstValueToFillTheForm = false;
                    productProperty.ValueFontStyle = FontStyle.Bold;
                }
                else
                {
                    productProperty.ValueFontSize = 9;
                }

                productPropertiesToDisplay.Add(productProperty);
            }

            return productPropertiesToDisplay;
        }
    }
}
