using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomListViewPanel
{
    /// <summary>
    /// Klasa odpowiweidzialana za przechowywanie informacji o obiekcie w widoku listy.
    /// </summary>
    public partial class PositionView : UserControl
    {
        /// <summary>
        /// Zdarzenie związane z kliknieciem widoku.
        /// </summary>
        public EventHandler Clicked;
        /// <summary>
        /// Zdarzenie związane z naciśnieciem klawisza.
        /// </summary>
        public KeyEventHandler KeyPressed;       
        /// <summary>
        /// _defaultColor is what TurnOffHighlight restores. MakeBorder overwrites it with
        /// _borderColor, so a bordered view returns to the border colour after highlighting, not to
        /// white.
        /// </summary>
        public Color _defaultColor { get; set; }
        public Color _highlightColor { get; set; }
        public Color _borderColor { get; set; }
        /// <summary>
        /// Identyfikator widoku.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// <see cref="PositionView"/>
        /// </summary>
        /// <param name="Items">Obiekty składowe do wyświetlenia w obiekcie widoku.</param>
        public PositionView(IEnumerable<IPositionComponent> Items)
        {
            // The designer sets Height to 0, and SetItems stacks children from the current Height,
            // so InitializeComponent must run first.
            InitializeComponent();
            SetControlsColors();
            SetItems(Items);               
            
        }
        /// <summary>
        /// Ustawienie koloru widoku.
        /// </summary>
        private void SetControlsColors()
        {
            // These colours are only stored here. Nothing is painted with them until MakeBorder or
            // a highlight method calls SetColor.
            _defaultColor = Color.FromArgb(255, 255, 255);
            _highlightColor = Color.FromArgb(224, 224, 224);
            _borderColor=Color.FromArgb(255,255, 204 );

        }

        /// <summary>
        /// Ustawienie obiektów składowych.
        /// </summary>
        /// <param name="Items">Kolekcja obiektów składowych.</param>
        private void SetItems(IEnumerable<IPositionComponent> Items)
        {
            PositionItemUsuall usualItem;
            PositionItemSpecific specificItem;
            // Types are compared exactly, so subclasses of the two component types and any other
            // IPositionComponent are skipped without error.
            foreach (var item in Items)
            {    
                //Jeżeli jest to zwykły obiekt składowy.
                if (item.GetType()==typeof(UsuallPositionComponent))
                {               
                    usualItem = new PositionItemUsuall((UsuallPositionComponent)item);
                    AddItem(usualItem);
                }
                //Jeżeli jest to specyficzny obiekt składowy.
                else if (item.GetType() == typeof(SpecificPositionComponent)) { 
                    specificItem = new PositionItemSpecific((SpecificPositionComponent)item);
                    AddItem(specificItem);
                }
             }          
        }
        /// <summary>
        /// Dodanie obiektu składowego do obiektu widoku.
        /// </summary>
        /// <param name="itemq">obiekt składowy do dodania.</param>
        private void AddItem(IPositionItem itemq)
        {         
            // Every item must be a UserControl as well as an IPositionItem, otherwise this cast
            // throws InvalidCastException.
            UserControl item = (UserControl)itemq;
            var countControls = Controls.Count;
            // Items are stacked top to bottom. With two 28-pixel items, the second is placed at y
            // = 28 and the view ends 56 pixels high.
            item.Location = new Point(0, Height);
            Height +=item.Height;
            // Child clicks and key presses are raised again with this view as sender, so
            // subscribers see the row rather than the inner item.
            itemq.Clicked += item_Click;
            itemq.KeyPressed += item_KeyDown;
            Controls.Add(item);
        }
        
        /// <summary>
        /// Zdarzenie wywoływane podczas naciśnięcia klawisza.
        /// </summary>
        private void item_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (KeyPressed != null)
                KeyPressed(this,e);
        }

        /// <summary>
        /// Zdarzenie występujące podczas kliknięcia widoku.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            // Clicked is raised with null EventArgs, so handlers must not read e.
            if (Clicked != null)
                Clicked(this, null);
        }

        #region Sposoby wyświetlania się widoku.
        /// <summary>
        /// Ustawienie widoku z obramowaniem.
        /// </summary>
        public void MakeBorder() { 
            // This replaces the default colour for good, and later TurnOffHighlight calls use the
            // border colour.
            _defaultColor = _borderColor;
            SetColor(_defaultColor);
        }
        /// <summary>
        /// Podświetlenie widoku.
        /// </summary>
        public void TurnOnHighlight()
        {
            SetColor(_highlightColor);
        }
        /// <summary>
        /// Wyłączenie podświetlenia widoku.
        /// </summary>
        public void TurnOffHighlight() {        
           SetColor(_defaultColor);        
        }
        /// <summary>
        /// Ustawienie koloru widoku i jego obiektów składowych.
        /// </summary>
        /// <param name="color">Kolor.</param>
        private void SetColor(Color color) {           
            this.BackColor = color;
            // Every child control is cast to IPositionItem, so adding any other control to this
            // view makes SetColor and SetWidth throw.
            foreach (var item in Controls)
            {
                ((IPositionItem)item).SetBackColor(color);
            }
        }
        #endregion


        /// <summary>
        /// Ustawienie szerokości widoku.
        /// </summary>
        /// <param name="width">Szerokość.</param>
        public void SetWidth(int width) {
            Width = width;
            foreach (var item in Controls)
            {
                ((IPositionItem)item).SetWidth(width);
            }       
        }

        /// <summary>
        /// Zdarzenie występujące podczas kliknięcia widoku.
        /// </summary>
        private void PositionView_Click(object sender, EventArgs e)
        {
            // Clicks on the view's own surface raise the same Clicked event as clicks on its
            // items.
            if (Clicked != null)
                Clicked(this, null);
        }
    }
}
