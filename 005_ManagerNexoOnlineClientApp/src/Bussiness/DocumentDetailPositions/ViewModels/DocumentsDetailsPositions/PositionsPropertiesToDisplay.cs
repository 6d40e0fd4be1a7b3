/*
 * Builds the list of PropertyToDisplay descriptors that tells the custom list view which position
 * properties to show and how to style them. A display setting is turned first into an ordered list
 * of enum items, then into label/property-path pairs, then into styled descriptors. The main
 * product properties come first and the extra properties after them. The extra properties get a
 * compact, vertically stacked style only when there is more than one of them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions
{
    class PositionsPropertiesToDisplay
    {
        /// <summary>
        /// Example for Symbol_Name: Product.Symbol (bold), then Product.Name (size 9), then
        /// Quantity with the grey label "Ilość:". GetOtherParametersOrder returns only Quantity, so
        /// Count is 1 and the usual branch runs.
        /// </summary>
        public List<PropertyToDisplay> Get(DisplayingProductsOnListSettings displayingProductsOnListSettings)
        {
            List<PositionItemToDisplay> mainParametersOrders = GetMainParametersOrders(displayingProductsOnListSettings);
            List<KeyValuePair<String, String>> mainParametersToDisplay = GetMainParametersToDisplay(mainParametersOrders);
            List<PropertyToDisplay> mainPositonsAsUsuall = GetMainPositionsAsUsuall(mainParametersToDisplay);

            List<PositionItemToDisplay> otherParametersOrder = GetOtherParametersOrder();
            List<KeyValuePair<String, String>> otherParametersToDisplay = GetOthersParametersToDisplay(otherParametersOrder);

            List<PropertyToDisplay> otherPosition = new List<PropertyToDisplay>();
            // With two or more extra properties, the specific layout stacks each label above its
            // value in smaller fonts, so they fit side by side.
            if (otherParametersToDisplay.Count > 1)
                otherPosition = GetOtherPositionsAsSpecific(otherParametersToDisplay);
            else
                otherPosition = GetOtherPositionsAsUsuall(otherParametersToDisplay);

            // Main properties are added before the others, so the first descriptor in the result
            // is always the bold main one whenever the setting maps to at least one item.
            List<PropertyToDisplay> result = new List<PropertyToDisplay>();
            foreach (PropertyToDisplay d in mainPositonsAsUsuall)
                result.Add(d);

            foreach (PropertyToDisplay d in otherPosition)
                result.Add(d);

            return result;
        }

        /// <summary>
        /// Turns the setting into an ordered item list; the order here decides which property is
        /// shown bold. A value that no case matches gives an empty list, and the result then holds
        /// only the extra properties.
        /// </summary>
        private List<PositionItemToDisplay> GetMainParametersOrders(DisplayingProductsOnListSettings displayingProductsOnListSettings)
        {
            List<PositionItemToDisplay> result = new List<PositionItemToDisplay>();
            switch (displayingProductsOnListSettings)
            {
                case DisplayingProductsOnListSettings.Symbol:
                    result.Add(PositionItemToDisplay.Symbol);
                    break;
                case DisplayingProductsOnListSettings.Name:
                    result.Add(PositionItemToDisplay.Name);
                    break;
                case DisplayingProductsOnListSettings.Symbol_Name:
                    result.Add(PositionItemToDisplay.Symbol);
                    result.Add(PositionItemToDisplay.Name);
                    break;
                case DisplayingProductsOnListSettings.Name_Symbol:
                    result.Add(PositionItemToDisplay.Name);
                    result.Add(PositionItemToDisplay.Symbol);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Main properties get an empty key, because they are shown without a label; the value is
        /// the property path read from each position.
        /// </summary>
        private List<KeyValuePair<string, string>> GetMainParametersToDisplay(List<PositionItemToDisplay> parameters)
        {
            List<KeyValuePair<String, String>> result = new List<KeyValuePair<string, string>>();
            foreach (PositionItemToDisplay parameter in parameters)
            {
                switch (parameter)
                {
                    case PositionItemToDisplay.Symbol:
                        result.Add(new KeyValuePair<String, String>(String.Empty,"Product.Symbol"));
                        break;
                    case PositionItemToDisplay.Name:
                        result.Add(new KeyValuePair<String, String>(String.Empty, "Product.Name"));
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// The first entry is bold at the default size and every later one is at size 9, so the
        /// leading property stands out; Text is left unset, so no label is drawn.
        /// </summary>
        private List<PropertyToDisplay> GetMainPositionsAsUsuall(List<KeyValuePair<String, String>> parameters)
        {
            List<PropertyToDisplay> result = new List<PropertyToDisplay>();
            bool idFirstPositionToDisplay = true;
            foreach (KeyValuePair<String, String> parameter in parameters)
            {
                PropertyToDisplay propertyAdd;
                propertyAdd = new PropertyToDisplay();
                propertyAdd.PropertyName = parameter.Value;
                if (idFirstPositionToDisplay)
                {
                    idFirstPositionToDisplay = false;
                    propertyAdd.ValueFontStyle = FontStyle.Bold;
                }
                else
                {
                    propertyAdd.ValueFontSize = 9;
                }
                result.Add(propertyAdd);
            }
            return result;
        }  

        /// <summary>
        /// Sets both which extra properties appear and their order; adding a second item here
        /// switches them all to the specific layout.
        /// </summary>
        private List<PositionItemToDisplay> GetOtherParametersOrder()
        {
            List<PositionItemToDisplay> parameters = new List<PositionItemToDisplay>(){ PositionItemToDisplay.Quantity};
            return parameters;
        }

        private List<KeyValuePair<string, string>> GetOthersParametersToDisplay(List<PositionItemToDisplay> parameters)
        {
            List<KeyValuePair<String, String>> result = new List<KeyValuePair<String, String>>();
            foreach (PositionItemToDisplay parameter in parameters)
            {
                switch (parameter)
                {
                    case PositionItemToDisplay.Quantity:
                        KeyValuePair<String, String> keyValuePair = GetPositionQuantity();
                        result.Add(keyValuePair);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// The key is the visible label and the value is the property path on the position.
        /// </summary>
        private KeyValuePair<String,String> GetPositionQuantity()
        {
            KeyValuePair<String, String> keyValuePair = new KeyValuePair<string, string>("Ilość:","Quantity");
            return keyValuePair;
        }

        /// <summary>
        /// Label and value share size 9; the label is dimmed with a grey of RGB 96,96,96.
        /// </summary>
        private List<PropertyToDisplay> GetOtherPositionsAsUsuall(List<KeyValuePair<String,String>> parameters)
        {
            List<PropertyToDisplay> result = new List<PropertyToDisplay>();
            foreach (KeyValuePair<String, String> parameter in parameters)
            {
                PropertyToDisplay propertyAdd;
                propertyAdd = new PropertyToDisplay();
                propertyAdd.Text = parameter.Key;
                propertyAdd.KeyFontSize = 9;
                propertyAdd.KeyForeColor = Color.FromArgb(96, 96, 96);
                propertyAdd.PropertyName = parameter.Value;
                propertyAdd.ValueFontSize = 9;
                result.Add(propertyAdd);
            }
            return result;
        }

        /// <summary>
        /// DisplayHorizontally false places the label above the value; both are centred at the top,
        /// with a 10-unit indentation and fonts of 7 and 8.
        /// </summary>
        private List<PropertyToDisplay> GetOtherPositionsAsSpecific(List<KeyValuePair<String, String>> parameters)
        {
            List<PropertyToDisplay>result = new List<PropertyToDisplay>();
            foreach (KeyValuePair<String, String> parameter in parameters)
            {
                PropertyToDisplay propertyAdd;
                propertyAdd = new PropertyToDisplay();
                propertyAdd.PropertyName = parameter.Value;
                propertyAdd.Text = parameter.Key;
                propertyAdd.DisplayHorizontally = false;
                propertyAdd.KeyFontSize = 7;
                propertyAdd.IndentationSize = 10;
                propertyAdd.ValueFontSize = 8;
                propertyAdd.ValueAligment = ContentAlignment.TopCenter;
                propertyAdd.KeyAligment = ContentAlignment.TopCenter;
                result.Add(propertyAdd);
            }
            return result;
        }

        /// <summary>
        /// Internal vocabulary that links display settings to property paths; it is never exposed
        /// outside the class.
        /// </summary>
        private enum PositionItemToDisplay
        {
            Symbol,
            Name,
            Quantity
        }
    }
}
