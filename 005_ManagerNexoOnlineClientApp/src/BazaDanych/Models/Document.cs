/*
 * Holds one warehouse document as the client works with it: its identifiers, name and subtitle,
 * its type, source and destination warehouses, contractor, positions, completion flag, external
 * number and comments. The parameterless constructor fills every field with a usable default, so
 * code that reads the document before it is fully populated finds empty strings, placeholder
 * objects and an empty position list rather than nulls. AddDocumentTask builds one from the view
 * model and relies on these defaults for fields it does not copy.
 */
using System.Collections.Generic;
namespace ManagerNexoOnline.ClientApp.BazaDanych.Models
{
    public class Document
    {
        // fields
        private int _id;
        private int _idTradingProgram;
        private string _name;
        private string _subtitle;
        private DocumentType _documentType;
        private Warehouse _warehouse;
        private Warehouse _destinationWarehouse;
        private Contractor _contractor;
        private ICollection<Position> _positions;
        private bool _completion;
        private string _externalNumber;
        private string _comments;
        // c-tors
        public Document()
        {
            // Both identifiers start at -1, the value this model layer uses for "not yet saved";
            // Warehouse and Position use the same convention.
            Id = -1;
            IdTradingProgram = -1;
            Name = string.Empty;
            Subtitle = string.Empty;
            // DocumentType, Warehouse, DestinationWarehouse and Contractor get fresh placeholder
            // objects, so nested checks such as DocumentType.RequireContractor can be read before
            // anything real is assigned.
            DocumentType = new DocumentType();
            Warehouse = new Warehouse();
            DestinationWarehouse = new Warehouse();
            Contractor = new Contractor();
            // Starts as an empty List, so a new document has zero positions; AddDocumentTask does
            // not set Positions, so documents created there keep this empty list.
            Positions = new List<Position>();
            Completion = false;
            ExternalNumber = string.Empty;
            Comments = string.Empty;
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
        public string Subtitle
        {
            get { return _subtitle; }
            set { _subtitle = value; }
        }
        public DocumentType DocumentType
        {
            get { return _documentType; }
            set { _documentType = value; }
        }
        public Warehouse Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }
        public Warehouse DestinationWarehouse
        {
            get { return _destinationWarehouse; }
            set { _destinationWarehouse = value; }
        }
        public Contractor Contractor
        {
            get { return _contractor; }
            set { _contractor = value; }
        }
        public ICollection<Position> Positions
        {
            get { return _positions; }
            set { _positions = value; }
        }
        public bool Completion
        {
            get { return _completion; }
            set { _completion = value; }
        }
        public string ExternalNumber
        {
            get { return _externalNumber; }
            set { _externalNumber = value; }
        }
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }
    }
}
