/*
 * Builds the list of PropertyToDisplay rows that lay out one position in the completion list. The
 * main rows (product symbol and/or name) come from the Parametry.CompletionDisplayingProperties
 * setting and are styled so that the first row is bold. The extra rows (completion state,
 * warehouse state) depend on two Parametry flags. When both flags are on, the extra rows use a
 * compact vertical layout; when only one is on, they use the plain label-plus-value layout. Each
 * row pairs a label text (the KeyValuePair key) with a bound property path (the value).
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition
{
    class PositionPropertiesToDisplay
    {
        /// <summary>
        /// Internal choice of row kinds, mapped to property paths in the ToDisplay methods.
        /// </summary>
        enum CompletedPositionItemToDisplay
        {
            Symbol,
            Name,
            CompletionState,
            MagazinState
        }
        #region METHODS

        /// <summary>
        /// Example: setting Name_Symbol with both flags on gives Product.Name in bold,
        /// Product.Symbol at size 9, then "Skompletowano"/CompletionInfo and "W
        /// magazynie"/Product.WarehouseState in the vertical layout. Main rows always come before
        /// the extra rows.
        /// </summary>
        public List<PropertyToDisplay> Get()
        {
            var mainParametersOrders = GetMainParametersOrders();
            var mainPropertiesToDisplay = GetMainParametersToDisplay(mainParametersOrders);
            var mainPositions = GetMainPositionsAsUsuall(mainPropertiesToDisplay);

            var othersParameterOrder = GetOtherParametersOrder();
            var othersPropertiesToDisplay = GetOthersParametersToDisplay(othersParameterOrder);
            var otherPositions = new List<PropertyToDisplay>();
            // The count is at most 2, so the specific layout is used only when both completion
            // state and warehouse state are shown. With zero extras the usual branch simply
            // returns an empty list.
            if (othersPropertiesToDisplay.Count>1)
            {
                otherPositions = this.GetOtherPositionsAsSpecific(othersPropertiesToDisplay);
            }
            else
            {
                otherPositions = this.GetOtherPositionsAsUsuall(othersPropertiesToDisplay);
            }
            var positionsToDisplay = new List<PropertyToDisplay>();
            foreach (var positionToDisplay in mainPositions)
            {
                positionsToDisplay.Add(positionToDisplay);
            }
            foreach (var otherPositionToDisplay in otherPositions)
            {
                positionsToDisplay.Add(otherPositionToDisplay);
            }
            return positionsToDisplay;
        }

        private List<CompletedPositionItemToDisplay> GetMainParametersOrders()
        {
            var parameters = new List<CompletedPositionItemToDisplay>();
            // A setting value outside these four cases adds nothing, so the position shows no
            // symbol or name rows.
            switch ((DisplayingProductsOnListSettings)Parametry.CompletionDisplayingProperties)
            {
                case DisplayingProductsOnListSettings.Symbol:
                    parameters.Add(CompletedPositionItemToDisplay.Symbol);
                    break;
                case DisplayingProductsOnListSettings.Name:
                    parameters.Add(CompletedPositionItemToDisplay.Name);
                    break;
                case DisplayingProductsOnListSettings.Symbol_Name:
                    parameters.Add(CompletedPositionItemToDisplay.Symbol);
                    parameters.Add(CompletedPositionItemToDisplay.Name);
                    break;
                case DisplayingProductsOnListSettings.Name_Symbol:
                    parameters.Add(CompletedPositionItemToDisplay.Name);
                    parameters.Add(CompletedPositionItemToDisplay.Symbol);
                    break;
            }
            return parameters;
        }
        private List<KeyValuePair<string,string>> GetMainParametersToDisplay(List<CompletedPositionItemToDisplay> parameters)
        {
            var propertties = new List<KeyValuePair<string, string>>();
            foreach (var parameter in parameters)
            {
                switch(parameter)
                {
                    case CompletedPositionItemToDisplay.Symbol:
                        // Main rows carry an empty label, so only the bound value is shown.
                        propertties.Add(new KeyValuePair<string, string>(string.Empty, "Product.Symbol"));
                        break;
                    case CompletedPositionItemToDisplay.Name:
                        propertties.Add(new KeyValuePair<string, string>(string.Empty, "Product.Name"));
                        break;
                }
            }
            return propertties;
        }

        /// <summary>
        /// Only the first row is bold. Later rows keep the default style with font size 9, so in
        /// Symbol_Name the symbol is bold and the name is smaller.
        /// </summary>
        private List<PropertyToDisplay> GetMainPositionsAsUsuall(List<KeyValuePair<string, string>> parameters)
        {
            var positions = new List<PropertyToDisplay>();
            bool key = true;
            foreach (var parameter in parameters)
            {
                var positionToDispaly = new PropertyToDisplay();
                positionToDispaly.PropertyName = parameter.Value;
                if (key)
                {
                    key = false;
                    positionToDispaly.ValueFontStyle = System.Drawing.FontStyle.Bold;
                }
                else
                {
                    positionToDispaly.ValueFontSize = 9;
                }
                positions.Add(positionToDispaly);
            }
            return positions;
        }

        /// <summary>
        /// The order here, completion state before warehouse state, is the order the rows appear
        /// in.
        /// </summary>
        private List<CompletedPositionItemToDisplay> GetOtherParametersOrder()
         {
             var parameters = new List<CompletedPositionItemToDisplay>();
             if(Parametry.CompletionShouldDisplayCompletionState)
             {
                 parameters.Add(CompletedPositionItemToDisplay.CompletionState);
             }
             if (Parametry.CompletionWarehouseStateInfoShouldBeDisplayed)
             {
                 parameters.Add(CompletedPositionItemToDisplay.MagazinState);
             }
             return parameters;
         }

         private List<KeyValuePair<string, string>> GetOthersParametersToDisplay(List<CompletedPositionItemToDisplay> parameters)
         {
             var otherParameters = new List<KeyValuePair<string, string>>();
             foreach (var parameter in parameters)
             {
                 switch(parameter)
                 {
                     case CompletedPositionItemToDisplay.CompletionState:
                         var completionState=GetCompletionStateFromPosition();
                         otherParameters.Add(completionState);
                         break;
                     case CompletedPositionItemToDisplay.MagazinState:
                         var warehouseState=GetMagazinStateFromPosition();
                         otherParameters.Add(warehouseState);
                         break;
                 }
             }
             return otherParameters;
         }

         private KeyValuePair<string, string> GetCompletionStateFromPosition()
         {
             var text="Skompletowano";
             var propertyName = string.Empty;
             propertyName= "CompletionInfo";
             return new KeyValuePair<string, string>(text, propertyName);
         }
         private KeyValuePair<string, string> GetMagazinStateFromPosition()
         {
             var text="W magazynie";
             return new KeyValuePair<string, string>(text, "Product.WarehouseState");
         }

         /// <summary>
         /// Label on the left in grey (96, 96, 96) at size 9, with the value also at size 9.
         /// </summary>
         private List<PropertyToDisplay> GetOtherPositionsAsUsuall(List<KeyValuePair<string, string>> parameters)
         {
             var positions = new List<PropertyToDisplay>();
             foreach (var parameter in parameters)
             {
                 var positionToDispaly = new PropertyToDisplay();
                 positionToDispaly.Text = parameter.Key;
                 positionToDispaly.KeyFontSize = 9;
                 positionToDispaly.KeyForeColor = System.Drawing.Color.FromArgb(96, 96, 96);
                 positionToDispaly.PropertyName = parameter.Value;
                 positionToDispaly.ValueFontSize = 9;
                 positions.Add(positionToDispaly);
             }
             return positions;
         }
         /// <summary>
         /// Stacks the label above the value (DisplayHorizontally false), both centred, with
         /// smaller fonts and a 10-unit indent, so two extra rows take less width.
         /// </summary>
         private List<PropertyToDisplay> GetOtherPositionsAsSpecific(List<KeyValuePair<string, string>> parameters)
         {
             var positions = new List<PropertyToDisplay>();
             foreach (var parameter in parameters)
             {
                 var positionToDispaly = new PropertyToDisplay();
                 positionToDispaly.PropertyName = parameter.Value;
                 positionToDispaly.Text = parameter.Key;
                 positionToDispaly.DisplayHorizontally = false;
                 positionToDispaly.KeyFontSize = 7;
                 positionToDispaly.IndentationSize = 10;
                 positionToDispaly.ValueFontSize = 8;
                 positionToDispaly.ValueAligment = System.Drawing.ContentAlignment.TopCenter;
                 positionToDispaly.KeyAligment = System.Drawing.ContentAlignment.TopCenter;
                 positions.Add(positionToDispaly);
             }
             return positions;
         }
        #endregion
    }
}
