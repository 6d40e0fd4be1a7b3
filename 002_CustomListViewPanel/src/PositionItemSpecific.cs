using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System;
using System.Collections.Generic;

namespace CustomListViewPanel
{
    /// <summary>
    /// Specyficzny obiekt składowy.
    /// </summary>
    partial class PositionItemSpecific : UserControl,IPositionItem
    {
        /// <summary>
        /// Odstęp od lewej krawędzi.
        /// </summary>
        private int _indentationSize;

        /// <summary>
        /// <see cref="PositionItemSpecific"/>
        /// </summary>
        public PositionItemSpecific(SpecificPositionComponent item)
        {
            // InitializeComponent sets the width to 220 before SetItems sizes the cells, so cells
            // fit 220 pixels until SetWidth is called. _indentationSize must also be set before
            // SetItems because both sizing and placement use it.
            InitializeComponent();
            // Clicks on the strip itself, including the indentation area, raise Clicked just as
            // clicks on a cell do.
            this.Click += item_Click;
            _indentationSize = item.IndentationSize;
            SetItems(item.Items);
        }
        /// <summary>
        /// Zdarzenia odpowiedzialne za naciśnięcia.
        /// </summary>
        public event EventHandler Clicked;
        public event KeyEventHandler KeyPressed;
        /// <summary>
        /// Ustawienie właściwości składowych.
        /// </summary>
        /// <param name="items">Właściwości składowe.</param>
        private void SetItems(Dictionary<PositionComponentItem, PositionComponentItem> items)
        {
            // An empty dictionary adds no cells and keeps CalculateComponentSize from dividing by
            // zero.
            if (items.Count != 0) 
            {  
                var componentSize = CalculateComponentSize(items.Count);
                foreach (var item in items)
                {
                    SetItem(item, componentSize);
                }
            } 
        }
       
        /// <summary>
        /// Obliczenie szerokości obiektu.
        /// </summary>
        /// <param name="itemsCount">Liczba składowych o równej szerokości.</param>
        /// <returns>Wyliczona szerokość</returns>
        private int CalculateComponentSize(int itemsCount)
        {
            // Cells share the width to the right of the indentation equally. For example, width
            // 220, indentation 10 and 3 cells give (220 - 10) / 3 = 70, and integer division
            // leaves the remainder unused at the right.
            var percent = (this.Width - _indentationSize);
            var componentSize = percent/ itemsCount;
            return componentSize;
        }

        /// <summary>
        /// Dodanie nowego specyficznego obiektu.
        /// </summary>
        /// <param name="item">Specyficzny obiekt.</param>
        /// <param name="componentSize">Szerokość specyficznego obiektu.</param>
        private void SetItem(KeyValuePair<PositionComponentItem, PositionComponentItem> item, int componentSize) {
            // The child count before adding is the new cell's index, so cells of width 70 with
            // indentation 10 land at x = 10, 80 and 150.
            var countItems = this.Controls.Count;
            var specificComponent = new SpecificComponent(item, componentSize);
            specificComponent.Click += item_Click;
            specificComponent.KeyDown += item_KeyDown;
            specificComponent.Location= new Point(countItems*specificComponent.Width + _indentationSize,0);
            specificComponent.BringToFront();
            this.Controls.Add(specificComponent);
            if (this.Height < specificComponent.Height)
                this.Height = specificComponent.Height;
        }
    

        /// <summary>
        /// Ustawienie koloru.
        /// </summary>
        /// <param name="color">Kolor</param>
        public void SetBackColor(Color color)
        {
            this.BackColor = color;
            // Every child must be a SpecificComponent, because the typed foreach throws
            // InvalidCastException on any other control.
            foreach (SpecificComponent item in Controls)
            {
                ((SpecificComponent)item).SetColor(color);
            }
        }

        /// <summary>
        /// Metoda, która występuje podczas naciśnięcia klawisza.
        /// </summary>
        /// <param name="sender">Obiekt.</param>
        private void item_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (KeyPressed != null)
                KeyPressed(this, e);
        }
        /// <summary>
        /// Metoda, która występuje podczas kliknięcia.
        /// </summary>
        /// <param name="sender">Obiekt.</param>
        private void item_Click(object sender, EventArgs e)
        {
            if (Clicked != null)
                Clicked(this, null);
        }
    
        /// <summary>
        /// Ustawienie szerokości.
        /// </summary>
        /// <param name="size">Szerokość.</param>
        public void SetWidth(int size)
        {
            // Width must change first because the cell size is derived from it.
            this.Width = size;
            ResizeAndRelocateControls();
        }
        /// <summary>
        /// Przesunięcie i przeskalowanie utworzonych obiektów, które występują wewnątrz kontrolki.
        /// </summary>
        private void ResizeAndRelocateControls(){
            var itemsCount = Controls.Count;
            if (itemsCount != 0)
            {               
                var componentSize = CalculateComponentSize(itemsCount);
                int index = 0;
                // Cells are placed again in the order Controls enumerates them, and their heights
                // are left as they are.
                foreach (SpecificComponent item in Controls)
                {                 
                    item.Width = componentSize;
                    item.Location=new Point(index*componentSize+ _indentationSize,0);
                    index++;
                }
            }        
        }
    }
}
