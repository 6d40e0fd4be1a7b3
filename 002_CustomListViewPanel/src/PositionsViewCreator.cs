using CustomListViewPanel.ViewModel;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CustomListViewPanel
{
    /// <summary>
    /// Builds one PositionView for one data object. Each property with DisplayHorizontally set gets
    /// its own row, and all the others share a single row placed last.
    /// </summary>
    class PositionsViewCreator
    {
        /// <summary>
        /// Właściwości sklasyfikowane jako takie, które mają być wyświetlane w osobnych wierszach 
        /// </summary>
        private List<PropertyToDisplay> _objectHorizontallyPropertiesToDisplay;

        /// <summary>
        /// Właściwości sklasyfikowane jako takie, które mają być wyświetlane w jednym wierszu.
        /// </summary>        
        private List<PropertyToDisplay> _objectVerticallyPropertiesToDisplay;
        /// <summary>
        /// Obiekt z danymi do wyświetlenia.
        /// </summary>
        private Object _position;

        /// <summary>
        /// Identyfikator obiektu.
        /// </summary>
        private int _objectId;

        /// <summary>
        /// <see cref "PositionsViewCreator"/>
        /// </summary>
        /// <param name="objectPropertiesToDisplay">Właściwości klasy do wyświetlenia.</param>
        /// <param name="position">Obiekt z danymi do wyświetlenia.</param>
        /// <param name="objectId">Identyfikator obiektu.</param>
        public PositionsViewCreator(List<PropertyToDisplay> objectPropertiesToDisplay, Object position, int objectId) {
            _position = position;
            _objectId =objectId;
            // FindAll keeps input order and the two predicates are complementary, so every
            // property lands in exactly one list.
            _objectHorizontallyPropertiesToDisplay = GetHorizontallyProperties(objectPropertiesToDisplay);
            _objectVerticallyPropertiesToDisplay = GetVerticallyProperties(objectPropertiesToDisplay);
        }

        /// <summary>
        /// Określenie właściwości, które mają być wyświetlane w jednym wierszu niezależnie od pozostałych właściwości.
        /// </summary>
        /// <param name="objectPropertiesToDisplay">Właściwości klasy do wyświetlenia.</param>
        /// <returns>Właściwości klasy do wyświetlenia w jednym wierszu.</returns>
        private List<PropertyToDisplay> GetVerticallyProperties(List<PropertyToDisplay> objectPropertiesToDisplay)
        {
            return objectPropertiesToDisplay.FindAll(p => !p.DisplayHorizontally);
        }

        /// <summary>
        /// Określenie właściwości, które mają być wyświetlane każda w innym wierszu.
        /// </summary>
        /// <param name="objectPropertiesToDisplay">Właściwości klasy do wyświetlenia.</param>
        /// <returns>Właściwości klasy do wyświetlenia w osobnych wierszach.</returns>
        private List<PropertyToDisplay> GetHorizontallyProperties(List<PropertyToDisplay> objectPropertiesToDisplay)
        {
            return objectPropertiesToDisplay.FindAll(p => p.DisplayHorizontally);
        }

        /// <summary>
        /// Utworzenie widoku.
        /// </summary>
        /// <returns>Kontrolka.</returns>
        public PositionView Execute()
        {
            List<IPositionComponent> positionComponents = new List<IPositionComponent>();
            IPositionComponent positionComponent;
            // Separate rows appear top to bottom in the order the properties were given.
            foreach (var property in _objectHorizontallyPropertiesToDisplay)
            {
                positionComponent= CreateHorizontalPositionComponent(property);
                positionComponents.Add(positionComponent);
            }            

            IPositionComponent positionComponent2;
            // The shared row is built only when it has at least one property, and
            // CreateVerticallyPositionComponent reads element 0 relying on this.
            if (_objectVerticallyPropertiesToDisplay.Count > 0)
            {
                positionComponent2 = CreateVerticallyPositionComponent(_objectVerticallyPropertiesToDisplay);
                positionComponents.Add(positionComponent2);
            }

            // Id is assigned after the PositionView constructor has finished, so it is 0 while the
            // items are being built.
            return new PositionView(positionComponents)
            {
                Id = _objectId
            };
        }
        /// <summary>
        /// Utworzenie obiektu poszczególnej właściwości obiektu, która ma być wyświetlana w osobnym wierszu. 
        /// </summary>
        /// <param name="propertyToDisplay">Właściwość klasy do wyświetlenia.</param>
        /// <returns>Utworzona klasa</returns>
        private IPositionComponent CreateHorizontalPositionComponent(PropertyToDisplay propertyToDisplay) 
        {    
            // Text becomes the label, and ValueText is the property value read by reflection from
            // the data object.
            return new UsuallPositionComponentCreator()
            {
                IndentationSize = propertyToDisplay.IndentationSize,
                KeyAligment = propertyToDisplay.KeyAligment,
                KeyFontSize = propertyToDisplay.KeyFontSize,
                KeyFontStyle = propertyToDisplay.KeyFontStyle,
                KeyForeColor = propertyToDisplay.KeyForeColor,
                KeyText=propertyToDisplay.Text,
                ValueAligment= propertyToDisplay.ValueAligment,
                ValueFontSize= propertyToDisplay.ValueFontSize,
                ValueFontStyle=propertyToDisplay.ValueFontStyle,
                ValueForeColor=propertyToDisplay.ValueForeColor,
                ValueText= GetValueFromPositionProperty(_position, propertyToDisplay.PropertyName)
            }.Get();      
         
        }

        /// <summary>
        /// Utworzenie obiektu, który zawiera określone właściwości klasy, które mają być wyświetlane w jednym wierszu. 
        /// Liczba zależy od liczby właściwości do wyświetlenia.
        /// </summary>
        /// <param name="propertiesToDisplay">Właściwości do wyświetlenia.</param>
        /// <returns>Utworzony obiekt</returns>
        private IPositionComponent CreateVerticallyPositionComponent(List<PropertyToDisplay> propertiesToDisplay)
        {
            IPositionComponent result = null;
          
            Dictionary<string, string> items = new Dictionary<string, string>();
            foreach (var item in propertiesToDisplay)
            {
                // Text is the dictionary key here. Two grouped properties with the same Text throw
                // ArgumentException, and a null Text throws ArgumentNullException.
                items.Add(item.Text,
                    GetValueFromPositionProperty(_position,item.PropertyName));
            }
            // The whole shared row takes its indentation and styling from the first property only.
            // Style settings on the other grouped properties are ignored.
            result = new SpecificPositionComonentCreator()
            {
                Items = items,
                IndentationSize= propertiesToDisplay[0].IndentationSize,
                KeyAligment = propertiesToDisplay[0].KeyAligment,
                KeyFontSize = propertiesToDisplay[0].KeyFontSize,
                KeyFontStyle = propertiesToDisplay[0].KeyFontStyle,
                KeyForeColor = propertiesToDisplay[0].KeyForeColor,
                ValueAligment = propertiesToDisplay[0].ValueAligment,
                ValueFontSize = propertiesToDisplay[0].ValueFontSize,
                ValueFontStyle = propertiesToDisplay[0].ValueFontStyle,
                ValueForeColor = propertiesToDisplay[0].ValueForeColor
            }.Get();        
            return result;
        }

        /// <summary>
        /// Znalezienie wartości właściwości wewnątrz obiektu.
        /// </summary>
        /// <param name="obj">Obiekt w którym będzie znajdowana właściwość.</param>
        /// <param name="propertyName">Nazwa właściwości.</param>
        /// <returns>Wartość właściwości.</returns>
        private string GetValueFromPositionProperty(object obj, string propertyName)
        {
            // A dotted name walks nested properties. For example, "Customer.Address.City" reads
            // Customer, then its Address, then its City.
            string[] names = propertyName.Split('.');
            for (int i = 0; i < names.Length; i++)
            {
                // Once a step yields null or names no property, obj stays null for the remaining
                // steps, and the method returns an empty string instead of throwing.
                if(obj!=null){                  
                    // GetProperty matches public properties by exact, case-sensitive name.
                    PropertyInfo info = obj.GetType().GetProperty(names[i]);
                    if (info != null)
                        obj = info.GetValue(obj, null);
                    else
                        obj = null;     
                }

            }
            // The final value is shown through its ToString, so formatting follows that type's
            // default.
            return obj != null ? obj.ToString() : string.Empty;
        }
    }
}
