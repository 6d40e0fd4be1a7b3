/*
 * Builds a numeric format string with accuracy zeros after the point: accuracy 2 gives "#0.00".
 */
namespace ManagerNexoOnline.ClientApp.Common
{
    class DisplayingFormat
    {
        public string Get(int accuracy)
        {
            string displayingFormat = "#0.";

            for (int i = 0; i < accuracy; i++)
            {
                displayingFormat += "0";
            }

            return displayingFormat;
        }
    }
}
