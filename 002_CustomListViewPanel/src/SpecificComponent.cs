using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;


namespace CustomListViewPanel
{
    /// <summary>
    /// Wielokrotnie naśladuję przestrzeń i właściwości obiektu utworzonego na stronie. Zwykle znajduje się w nim dwie 
    /// właściwości obiektu wyświetlane w dwóch wierszach i wyśrodkowane.
    /// </summary>
    partial class SpecificComponent : UserControl
    {
        /// <summary>
        /// SpecificComponent.
        /// </summary>
        public SpecificComponent(KeyValuePair<PositionComponentItem, PositionComponentItem> item, int componentSize)
        {  
            // Width is set before the labels, and both labels take that same width, so text
            // alignment acts across the whole cell.
            InitializeComponent();         
            this.Width = componentSize;
            // The key label sits at y = 0 and the value label right under it, which gives the
            // two-line cell. Each label is taller than its font, else Mono draws no text.
            SetKey(item.Key, componentSize);           
            SetValue(item.Value, componentSize);           
            labelKey.Height = labelKey.Font.Height + 2;
            labelValue.Location = new Point(0, labelKey.Bottom);
            labelValue.Height = labelValue.Font.Height + 2;
            this.Height = labelValue.Bottom;
            // The labels take the clicks here (Mono) that pass through them to the cell on CE.
            labelKey.Click += (sender, e) => OnClick(e);
            labelValue.Click += (sender, e) => OnClick(e);
        }
        /// <summary>
        /// Ustawienie kluczu.
        /// </summary>
        /// <param name="item">Kluczy.</param>
        /// <param name="componentSize">Szerokość.</param>
        public void SetKey(PositionComponentItem item, int componentSize) {
            labelKey.Text = item.Text;
            labelKey.TextAlign = item.Aligment;
            labelKey.Width = componentSize;
            // Only size and style are configurable. The family is always Tahoma, and the size is
            // in points.
            labelKey.Font = new Font("Tahoma", item.FontSize, item.FontStyle);
            labelKey.ForeColor = item.ForeColor;   
        }
        /// <summary>
        /// Ustawienie wartości.
        /// </summary>
        /// <param name="item">Właściwości.</param>
        /// <param name="componentSize">Szerokość.</param>
        public void SetValue(PositionComponentItem item, int componentSize) {
            labelValue.Text = item.Text;
            labelValue.TextAlign = item.Aligment;
            labelValue.Width = componentSize;
            labelValue.Font = new Font("Tahoma", item.FontSize, item.FontStyle);
            labelValue.ForeColor = item.ForeColor;           
        }
        /// <summary>
        /// Ustawienie koloru.
        /// </summary>
        /// <param name="color">Kolor.</param>
        public void SetColor(Color color)
        {
            // The labels are coloured explicitly so the whole cell shows the same colour.
            this.BackColor = color;
            labelKey.BackColor = color;
            labelValue.BackColor = color;        
        }
    }
}
