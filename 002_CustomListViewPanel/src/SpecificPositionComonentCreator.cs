/*
 * Turns a map of label text to value text into a SpecificPositionComponent whose entries become
 * key/value cell pairs. Callers usually set the public properties through an object initializer,
 * which runs after the constructor has filled in the defaults, and then call Get. Every key gets
 * the same Key styling and every value the same Value styling, so all cells in the row look alike.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomListViewPanel
{
    public class SpecificPositionComonentCreator
    {
        /// <summary>
        /// Kolekcja obiektów składowych.
        /// </summary>
        public Dictionary<string, string> Items { get; set; }
        /// <summary>
        /// Font settings for the key labels; the Value properties below are the same settings for
        /// the value labels.
        /// </summary>
        public int KeyFontSize { get; set; }
        public FontStyle KeyFontStyle { get; set; }
        public ContentAlignment KeyAligment { get; set; }
        public Color KeyForeColor { get; set; }
        public int ValueFontSize { get; set; }
        public FontStyle ValueFontStyle { get; set; }
        public ContentAlignment ValueAligment { get; set; }
        public Color ValueForeColor { get; set; }      
        /// <summary>
        /// Odstęp pomiędzy obiektami składowymi na lewej krawędzi.
        /// </summary>
        public int IndentationSize { get; set; }
        
     
        #region Default values

        /// <summary>
        /// Zwykły tekst.
        /// </summary>
        private string _defaultText=string.Empty;
        /// <summary>
        /// These defaults differ from those in PropertyToDisplay, but a caller that copies every
        /// styling field from a PropertyToDisplay overrides all of them.
        /// </summary>
        private int _defaultFontSize = 8;
        private FontStyle _defaultFontStyle = FontStyle.Regular;
        private ContentAlignment _defaultAligment = ContentAlignment.TopCenter;
        private Color _defaultForeColor = SystemColors.ControlText;
       
        /// <summary>
        /// Odstęp pomiędzy obiektami składowymi na lewej krawędzi.
        /// </summary>
        private int _defaultIndentationSize= 0;
        #endregion

        /// <summary>
        /// <see cref "SpecificPositionComonentCreator"/>
        /// </summary>
        public SpecificPositionComonentCreator()
        {
            // Items starts empty, so Get still works when it is never set. An empty map gives a
            // component with no entries, and PositionItemSpecific then adds no cells.
            Items = new Dictionary<string, string>();
            KeyFontSize = _defaultFontSize;
            KeyFontStyle = _defaultFontStyle;
            KeyAligment = _defaultAligment;
            KeyForeColor = _defaultForeColor;
            ValueFontSize = _defaultFontSize;
            ValueFontStyle = _defaultFontStyle;
            ValueAligment = _defaultAligment;
            ValueForeColor = _defaultForeColor;
            IndentationSize = _defaultIndentationSize;
        }
        /// <summary>
        /// Utworzenie klasy.
        /// </summary>
        /// <returns></returns>
        public SpecificPositionComponent Get()
        {
            // A new PositionComponentItem pair is built for each entry, so no two cells share a
            // styling object.
            var items = new Dictionary<PositionComponentItem, PositionComponentItem>();
            PositionComponentItem key, value;
            foreach (var item in Items)
            {
                key = new PositionComponentItem()
                {
                    Text = item.Key,
                    Aligment = KeyAligment,
                    FontSize = KeyFontSize,
                    FontStyle = KeyFontStyle,
                    ForeColor=KeyForeColor                                      
                };
                value = new PositionComponentItem()
                {
                    Text =item.Value,
                    Aligment = ValueAligment,
                    FontSize = ValueFontSize,
                    FontStyle = ValueFontStyle,
                    ForeColor = ValueForeColor  
                };
                items.Add(key, value);
            }
            // The indentation is applied once to the whole row. PositionItemSpecific splits the
            // remaining width evenly: a width of 220, an indentation of 10 and three entries give
            // cells 70 wide.
            return new SpecificPositionComponent()
            {
                IndentationSize=IndentationSize, 
                Items = items
            };
        }
    }
}
