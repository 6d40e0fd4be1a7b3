namespace ManagerNexoOnline.ClientApp.Data.Parameters.Completion
{
    /// <summary>
    /// Klasa odpowiedzialna za odpowiedni format wyswietlania ilosci towaru
    /// </summary>
    class DisplayingFormat
    {
        /// <summary>
        /// Builds a display format with accuracy decimal places. For example, 3 gives "#0.000", so
        /// 2.5 shows as "2.500". Zero or a negative value adds no zeros.
        /// </summary>
        public string Get(int accuracy)
        {
            string displayFormat = "#0.";
            for (int i = 0; i < accuracy; i++)
            {
                displayFormat += "0";
            }

            return displayFormat;
        }
    }
}
