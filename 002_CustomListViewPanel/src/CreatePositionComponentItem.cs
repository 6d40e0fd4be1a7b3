/*
 * Builds a PositionComponentItem from the given text, font size, font style, alignment and fore
 * colour, copying each argument into the matching property.
 */
using System.Drawing;
using CustomListViewPanel;

namespace CustomListViewPanel
{
    class CreatePositionComponentItem
    {
        public PositionComponentItem Get(string Text, int FontSize, FontStyle FontStyle, ContentAlignment Alignment, Color ForeColor)
        {
            return new PositionComponentItem()
            {
                Text = Text,
                Aligment = Alignment,
                FontSize = FontSize,
                FontStyle = FontStyle,
                ForeColor = ForeColor
            };
        }
    }
}
