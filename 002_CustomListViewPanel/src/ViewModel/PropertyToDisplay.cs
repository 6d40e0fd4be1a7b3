using System.Drawing;
using System.Windows.Forms;
namespace CustomListViewPanel.ViewModel
{
    /// <summary>
    /// Klasa przechowująca informacje na temat właściwości klasy, która ma zostać wyświetlona.
    /// </summary>
    public class PropertyToDisplay
    {
        /// <summary>
        /// Nazwa właściwości klasy, która będzie wyświetlona.
        /// </summary>
        public string PropertyName { get; set; }
        /// <summary>
        /// Rozmiar lewego odstępu.
        /// </summary>
        public int IndentationSize { get; set; }
        /// <summary>
        /// Tekst obok właściwości klasy.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Rozmiar czcionki lewej strony.
        /// </summary>
        public int KeyFontSize { get; set; }
        /// <summary>
        /// Styl czcionki lewej strony.
        /// </summary>
        public FontStyle KeyFontStyle { get; set; }
        /// <summary>
        /// Wyrównanie lewej strony.
        /// </summary>
        public ContentAlignment KeyAligment { get; set; }
        /// <summary>
        /// Kolor czcionki lewej strony.
        /// </summary>
        public Color KeyForeColor { get; set; }
        /// <summary>
        /// Rozmiar czcionki prawej strony.
        /// </summary>
        public int ValueFontSize { get; set; }
        /// <summary>
        /// Styl czcionki prawej strony.
        /// </summary>
        public FontStyle ValueFontStyle { get; set; }
        /// <summary>
        /// Wyrównanie prawej strony.
        /// </summary>
        public ContentAlignment ValueAligment { get; set; }
        /// <summary>
        /// Kolor czcionki prawej strony.
        /// </summary>
        public Color ValueForeColor { get; set; }
        /// <summary>
        /// Określenie czy właściwość klasy będzie wyświetlana w swoim wierszu.
        /// </summary>
        public bool DisplayHorizontally { get; set; }

        #region Default values
        private string _defaultText=string.Empty;
        /// <summary>
        /// Rows built from this class use these defaults (10 points, TopLeft) rather than the
        /// 8-point TopCenter defaults of SpecificPositionComonentCreator, because
        /// PositionsViewCreator copies every style value across.
        /// </summary>
        private int _defaultFontSize = 10;
        private FontStyle _defaultFontStyle = FontStyle.Regular;
        private ContentAlignment _defaultAligment = ContentAlignment.TopLeft;
        private Color _defaultForeColor = SystemColors.ControlText;
        private int _defaultIndentationSize= 0;
        #endregion

        /// <summary>
        /// <see cref="PropertyToDisplay"/>
        /// </summary>
        public PropertyToDisplay() {
            // For grouped properties Text becomes a dictionary key, so it must stay non-null and
            // unique within the group.
            Text = _defaultText;
            KeyFontSize=_defaultFontSize;
            KeyFontStyle=_defaultFontStyle;
            KeyAligment=_defaultAligment;
            KeyForeColor=_defaultForeColor;
            // PropertyName may be a dotted path to a nested property, and a name that resolves to
            // nothing shows as empty text.
            PropertyName = _defaultText;
            ValueFontSize = _defaultFontSize;
            ValueFontStyle = _defaultFontStyle;
            ValueAligment = _defaultAligment;
            ValueForeColor = _defaultForeColor;
            IndentationSize = _defaultIndentationSize;
            // True gives the property its own row. False places it in the single shared row, whose
            // style comes from the first such property.
            DisplayHorizontally=true;
        }

    }
}
