/*
 * Converts the product-list display setting between its enum value and an int. GetSettingFromInt
 * scans the four listed values and falls back to Name when none matches.
 */
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp
{
    class DisplayingProductsSettings
    {
        /// <summary>
        /// Only these four values can be returned by GetSettingFromInt. Any other enum value is
        /// never matched.
        /// </summary>
        private DisplayingProductsOnListSettings[] _displayingProductsOnListSettings = new DisplayingProductsOnListSettings[] 
            { DisplayingProductsOnListSettings.Symbol, 
            DisplayingProductsOnListSettings.Name, 
            DisplayingProductsOnListSettings.Symbol_Name,
            DisplayingProductsOnListSettings.Name_Symbol    
            };

        public int ConvertSettingToInt(DisplayingProductsOnListSettings setting)
        {
            return (int)setting;
        }

        public DisplayingProductsOnListSettings GetSettingFromInt(int settingAsInt)
        {
            // Default result. An int matching none of the four values, for example one read from
            // an older saved setting, yields Name.
            DisplayingProductsOnListSettings dispayingProduct = DisplayingProductsOnListSettings.Name;

            foreach (var setting in _displayingProductsOnListSettings)
            {
                if ((int)setting == settingAsInt)
                {
                    dispayingProduct = setting;
                    break;
                }
            } 

            return dispayingProduct;
        }
    }
}
