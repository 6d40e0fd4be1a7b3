/*
 * Holds one line of a document: which product it is for, the document it belongs to, the quantity
 * ordered and the quantity already completed. The constructor marks every identifier as -1 and
 * gives the line a placeholder Product. CompletionInfo derives a short progress text from the two
 * quantities for display.
 */
namespace ManagerNexoOnline.ClientApp.BazaDanych.Models
{
    public class Position
    {
        // fields
        private int _id;
        private int _idTradingProgram;
        private int _toDocumentId;
        private int _productId;
        private Product _product;
        private decimal _quantity;
        private decimal _quantityAlreadyCompleted;
        // c-tors
        public Position()
        {            
            Id = -1;
            IdTradingProgram = -1;
            ToDocumentId = -1;
            ProductId = -1;
            Product = new Product();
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
        public int ToDocumentId
        {
            get { return _toDocumentId; }
            set { _toDocumentId = value; }
        }
        public int ProductId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        public Product Product
        {
            get { return _product; }
            set { _product = value; }
        }
        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public decimal QuantityAlreadyCompleted
        {
            get { return _quantityAlreadyCompleted; }
            set { _quantityAlreadyCompleted = value; }
        }
        // for additional purpose
        public string CompletionInfo
        {
            get { return string.Format("{0}/{1}",
                                        QuantityAlreadyCompleted.ToString("#0."),
                                        Quantity.ToString("#0.")); }
        }
    }
}
