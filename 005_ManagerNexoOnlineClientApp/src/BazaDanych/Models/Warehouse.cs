/*
 * Identifies a warehouse by its local Id, its IdTradingProgram and its Name.
 */
namespace ManagerNexoOnline.ClientApp.BazaDanych.Models
{
    public class Warehouse
    {
        // fields
        private int _id;
        private int _idTradingProgram;
        private string _name;
        // c-tors
        public Warehouse()
        {
            // An IdTradingProgram of -1 is what AddDocumentTask tests to decide that no
            // destination warehouse was chosen.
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
