/*
 * Backs the position-editing view. Setting Position copies its Product and its Quantity, as text,
 * into the bound properties. The edit command forwards the position together with the edited
 * quantity string through EditingPositionQuantityRequestEvent. Quantity stays a string here, so
 * parsing it is left to whoever handles the event.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.ViewModels.EditingPosition
{
    /// <summary>
    /// ViewModel do edytowania pozycji
    /// </summary>
    public class EditingPositionViewModel : BaseViewModel
    {
        #region eventy

        public delegate void EditingPositionQuantityRequestHandler(BazaDanych.Models.Position position, string newQuantity);
        public event EditingPositionQuantityRequestHandler EditingPositionQuantityRequestEvent;

        #endregion

        #region pola

        public BazaDanych.Models.Position _position;
        public BazaDanych.Models.Product _product;
        public string _quantity;

        private ICommand _editPositionQuantityCommand;

        #endregion


        public EditingPositionViewModel()
            :base()
        {
            // Product starts as an empty Product, so bindings have an object before any Position
            // is assigned.
            Product = new Product();
        }

        #region metody publiczne

        /// <summary>
        /// Passes the Position and the current Quantity text. Nothing is raised when no handler is
        /// subscribed.
        /// </summary>
        public void InvokeEditPositionQuantityRequestEvent()
        {
            if (EditingPositionQuantityRequestEvent != null)
            {
                EditingPositionQuantityRequestEvent(Position, Quantity);
            }
        }

        #endregion

        #region dostęp do danych

        public BazaDanych.Models.Position Position
        {
            get { return _position; }
            // Setting Position to null throws NullReferenceException, because Product and Quantity
            // are read from it first. For example, a position with quantity 3 sets Quantity to "3"
            // and raises notifications for Product, Quantity, then Position, in that order.
            set
            {
                _position = value;
                Product = _position.Product;
                Quantity = _position.Quantity.ToString();
                OnPropertyChanged("Position");
            }
        }

        public BazaDanych.Models.Product Product
        {
            get { return _product; }
            set
            {
                _product = value;
                OnPropertyChanged("Product");
            }
        }
        public string Quantity
        {
            get { return _quantity; }
            set
            {
                _quantity = value;
                OnPropertyChanged("Quantity");
            }
        }

        #endregion

        #region komendy

        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public ICommand EditPositionQuantityCommand
        {
            get
            {
                if (_editPositionQuantityCommand == null)
                {
                    _editPositionQuantityCommand = new EditPositionCommand(this);
                }

                return _editPositionQuantityCommand;
            }
        }

        #endregion
    }
}
