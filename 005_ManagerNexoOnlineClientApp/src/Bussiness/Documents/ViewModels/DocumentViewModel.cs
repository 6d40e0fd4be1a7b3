/*
 * Bindable header data of a document, such as its type, warehouses and contractor. Each setter
 * stores the value and raises PropertyChanged with the property's name, even when the new value
 * equals the old one, so bound controls refresh on every assignment. Type, Warehouse and
 * DestinationWarehouse are virtual, so a derived view model can change how they are read or set.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels
{
    public class DocumentViewModel : BaseViewModel
    {
        private DocumentType _type;
        /// <summary>
        /// Apart from _type, the backing fields are public. Writing them directly skips the change
        /// notification, so bound controls keep showing the old value.
        /// </summary>
        public Warehouse _warehouse;
        public Warehouse _destinationWarehouse;
        public Contractor _contractor;
        public string _name;
        public string _subtitle;
        public string _comments;
        public string _externalNumber;
        public virtual DocumentType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                // The notification names are literal strings and must match the property names
                // exactly for bindings to update.
                OnPropertyChanged("Type");
            }
        }
        public virtual Warehouse Warehouse
        {
            get
            {
                return _warehouse;
            }
            set
            {
                _warehouse = value;
                OnPropertyChanged("Warehouse");
            }
        }
        public virtual Warehouse DestinationWarehouse
        {
            get
            {
                return _destinationWarehouse;
            }
            set
            {
                _destinationWarehouse = value;
                OnPropertyChanged("DestinationWarehouse");
            }
        }
        public Contractor Contractor
        {
            get { return _contractor; }
            set
            {
                _contractor = value;
                OnPropertyChanged("Contractor");
            }
        }
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        public string Subtitle
        {
            get { return _subtitle; }
            set
            {
                _subtitle = value;
                OnPropertyChanged("Subtitle");
            }
        }
        public string Comments
        {
            get { return _comments; }
            set
            {
                _comments = value;
                OnPropertyChanged("Comments");
            }
        }
        public string ExternalNumber
        {
            get { return _externalNumber; }
            set
            {
                _externalNumber = value;
                OnPropertyChanged("ExternalNumber");
            }
        }
    }
}
