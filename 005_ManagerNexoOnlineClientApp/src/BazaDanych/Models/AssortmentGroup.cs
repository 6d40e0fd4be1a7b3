namespace ManagerNexoOnline.ClientApp.BazaDanych.Models
{
    /// <summary>
    /// Assortment group of a product in the trading program.
    /// </summary>
    public class AssortmentGroup
    {
        // fields
        private int _id;
        private int _idTradingProgram;
        private string _name;
        // c-tors
        public AssortmentGroup()
        {
            Id = -1;
            IdTradingProgram = -1;
            Name = string.Empty;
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
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
