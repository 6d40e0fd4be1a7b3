namespace ManagerNexoOnline.ClientApp.BazaDanych.Models
{
    /// <summary>
    /// Contractor of a document; every text starts empty, because the local database stores each
    /// field of it.
    /// </summary>
    public class Contractor
    {
        // fields
        private int _id;
        private int _idTradingProgram;
        private string _symbol;
        private string _name;
        private string _fullName;
        private string _nip;
        private string _street;
        private string _city;
        private string _postalCode;
        // c-tors
        public Contractor()
        {
            // -1 means no contractor chosen.
            Id = -1;
            IdTradingProgram = -1;
            Symbol = string.Empty;
            Name = string.Empty;
            FullName = string.Empty;
            Nip = string.Empty;
            Street = string.Empty;
            City = string.Empty;
            PostalCode = string.Empty;
        }
        // properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int IdTradingProgram
        {
            get { return _idTradingProgram; }
            set { _idTradingProgram = value; }
        }
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }
        public string Nip
        {
            get { return _nip; }
            set { _nip = value; }
        }
        public string Street
        {
            get { return _street; }
            set { _street = value; }
        }
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }
    }
}
