/*
 * Builds a numeric format string with the given number of decimals: accuracy 2 gives "#0.00", and
 * 0 gives "#0.".
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.Common
{
    internal class DisplayingFormat
    {
        public string Get(int accuracy)
        {
            var format = "#0.";
            for (int i = 0; i < accuracy; i++)
            {
                format += "0";
            }
            return format;
        }
    }
}
