/*
 * Configurable builder for a UsuallPositionComponent: callers set the key and value text, the
 * styling and the indentation on the properties, then call Get. The constructor fills every
 * property from the private defaults, so any property left unset gives empty text, size 10,
 * regular top-left text in the system control text colour and zero indentation.
 */
using System.Drawing;

namespace CustomListViewPanel
{
    public class UsuallPositionComponentCreator
    {
        public string KeyText { get; set; }
        public int KeyFontSize { get; set; }
        public FontStyle KeyFontStyle { get; set; }
        public ContentAlignment KeyAligment { get; set; }
        public Color KeyForeColor { get; set; }

        public string ValueText { get; set; }
        public int ValueFontSize { get; set; }
        public FontStyle ValueFontStyle { get; set; }
        public ContentAlignment ValueAligment { get; set; }
        public Color ValueForeColor { get; set; }

        public int IndentationSize { get; set; }

        /// <summary>
        /// These defaults are read only by the constructor; changing them after construction has no
        /// effect on the public properties.
        /// </summary>
        private string _defaultText = string.Empty;
        private int _defaultFontSize = 10;
        private FontStyle _defaultFontStyle = FontStyle.Regular;
        private ContentAlignment _defaultAligment = ContentAlignment.TopLeft;
        private Color _defaultForeColor = SystemColors.ControlText;
        private int _defaultIndentationSize = 0;

        public UsuallPositionComponentCreator()
        {
            KeyText = _defaultText;
            KeyFontSize = _defaultFontSize;
            KeyFontStyle = _defaultFontStyle;
            KeyAligment = _defaultAligment;
            KeyForeColor = _defaultForeColor;
            ValueText = _defaultText;
            ValueFontSize = _defaultFontSize;
            ValueFontStyle = _defaultFontStyle;
            ValueAligment = _defaultAligment;
            ValueForeColor = _defaultForeColor;
            IndentationSize = _defaultIndentationSize;
        }

        /// <summary>
        /// Each call creates new key and value items from the properties as they stand now, so
        /// changing a property later affects only components built afterwards.
        /// </summary>
        public UsuallPositionComponent Get()
        {
            return new UsuallPositionComponent()
            {
                Key = new PositionComponentItem()
                {
                    Text = KeyText,
                    Aligment = KeyAligment,
                    FontSize = KeyFontSize,
                    FontStyle = KeyFontStyle,
                    ForeColor = KeyForeColor
                },
                Value = new PositionComponentItem()
                {
                    Text = ValueText,
                    Aligment = ValueAligment,
                    FontSize = ValueFontSize,
                    FontStyle = ValueFontStyle,
                    ForeColor = ValueForeColor
                },
                IndentationSize = IndentationSize
            };
        }
    }
}
