/*
 * Holds the editable header of a document (its type, source and destination warehouse, contractor
 * and text fields), plus the lists the user picks from. The Type, Warehouse and
 * DestinationWarehouse setters swap the given object for the list entry with the same
 * IdTradingProgram. They fall back to the first entry, or to a new empty object when the list is
 * empty. Setting Type also switches the three enabled flags for the extra fields.
 * SelectContractorCommand and InvokeSelectContractorRequestEvent raise
 * SelectingContractorRequestEvent for whoever subscribes.
 */
using System;
using System.Collections.Generic;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels
{
    public class EditingDocumentViewModel : DocumentViewModel
    {
        public delegate void SelectingContractorRequestHandler();
        public event SelectingContractorRequestHandler SelectingContractorRequestEvent;

        /// <summary>
        /// These are the backing fields of the enabled flags. They start false and get their real
        /// values when the constructor sets Type.
        /// </summary>
        public bool _contractorPropertyEnabled = false;
        public bool _destinationWarehousePropertyEnabled = false;
        public bool _externalNumberPropertyEnabled = false;

        private List<DocumentType> _documentTypes;
        private List<Warehouse> _warehouses;
        private List<Warehouse> _destinationWarehouses;

        private ICommand _selectContractorCommand;

        public EditingDocumentViewModel(IEnumerable<Warehouse> warehouses, IEnumerable<DocumentType> documentsTypes)
        {
            // These are separate list objects built from the same warehouses, so the two lookups
            // below search different lists.
            Warehouses = new List<Warehouse>(warehouses);
            DestinationWarehouses = new List<Warehouse>(warehouses);

            DocumentTypes = new List<DocumentType>(documentsTypes);

            // The lists are set first because these setters look values up in them, and an
            // unmatched id takes the first entry.
            Type = GetDefaultDocumentType();
            Warehouse = GetDefaultWarehouse(Warehouses);
            DestinationWarehouse = GetDefaultWarehouse(DestinationWarehouses);

            Contractor = new Contractor();
            Name = string.Empty;
            Subtitle = string.Empty;
        }

        // - - - - -
        private DocumentType GetDefaultDocumentType()
        {
            // With no document types, a new DocumentType is returned that is not part of the list.
            if (DocumentTypes.Count > 0)
            {
                return DocumentTypes[0];
            }
            else
            {
                return new DocumentType();
            }
        }
        // - - - - -
        private Warehouse GetDefaultWarehouse(List<Warehouse> warehouses)
        {
            if (warehouses.Count > 0)
            {
                return warehouses[0];
            }
            else
            {
                return new Warehouse();
            }
        }
        // - - - - -
        public void UpdateData(Document document)
        {
            // Each assignment goes through the overriding setters, so the type and warehouses are
            // replaced by list entries and the flags follow the document's type. For example, a
            // document warehouse with IdTradingProgram 7 that is missing from Warehouses becomes
            // the first listed warehouse.
            Type = document.DocumentType;
            Warehouse = document.Warehouse;
            DestinationWarehouse = document.DestinationWarehouse;
            Contractor = document.Contractor;
            Name = document.Name;
            Subtitle = document.Subtitle;
            Comments = document.Comments;
            ExternalNumber = document.ExternalNumber;
        }
        // - - - - -
        private DocumentType GetDocumentType(int documentTypeId)
        {
            // Find returns the first entry whose IdTradingProgram matches, so a duplicated id
            // resolves to the earlier entry.
            DocumentType documentType = DocumentTypes.Find(p => p.IdTradingProgram == documentTypeId);
            if (documentType == null)
            {
                documentType = GetDefaultDocumentType();
            }
            return documentType;
        }
        // - - - - -
        private Warehouse GetWarehouse(int warehouseId, List<Warehouse> warehouses)
        {
            Warehouse warehouse = warehouses.Find(p => p.IdTradingProgram == warehouseId);
            if (warehouse == null)
            {
                warehouse = GetDefaultWarehouse(warehouses);
            }
            return warehouse;
        }
        // - - - - -
        #region Propertie
        public override DocumentType Type
        {
            get { return base.Type; }
            set 
            {
                base.Type = GetDocumentType(value.IdTradingProgram);
                // The flags are read from the Require values of the object passed in.
                ContractorPropertyEnabled = value.RequireContractor;
                DestinationWarehousePropertyEnabled = value.RequireDestinationWarehouse;
                ExternalNumberPropertyEnabled = value.RequireExternalNumber;
              
            }
        }
        // - - - - -
        public override Warehouse Warehouse
        {
            get { return base.Warehouse; }
            // Setting a warehouse with IdTradingProgram 3 stores the Warehouses entry with id 3,
            // or the first entry if none matches.
            set { base.Warehouse = GetWarehouse(value.IdTradingProgram, Warehouses); }
        }
        // - - - - -
        public override Warehouse DestinationWarehouse
        {
            get { return base.DestinationWarehouse; }
            set { base.DestinationWarehouse = GetWarehouse(value.IdTradingProgram, DestinationWarehouses); }
        }
        // - - - - -
        public bool ContractorPropertyEnabled
        {
            get { return _contractorPropertyEnabled; }
            // The change notification is raised on every set, even when the value stays the same.
            set { _contractorPropertyEnabled = value; OnPropertyChanged("ContractorPropertyEnabled"); }
        }
        // - - - - -
        public bool DestinationWarehousePropertyEnabled
        {
            get { return _destinationWarehousePropertyEnabled; }
            set { _destinationWarehousePropertyEnabled = value; OnPropertyChanged("DestinationWarehousePropertyEnabled"); }
        }
        // - - - - -
        public bool ExternalNumberPropertyEnabled
        {
            get { return _externalNumberPropertyEnabled; }
            set { _externalNumberPropertyEnabled = value; OnPropertyChanged("ExternalNumberPropertyEnabled"); }
        }
        // - - - - -
        public List<DocumentType> DocumentTypes
        {
            get { return _documentTypes; }
            set { _documentTypes = value; OnPropertyChanged("DocumentTypes"); }
        }
        // - - - - -
        public List<Warehouse> Warehouses
        {
            get { return _warehouses; }
            set { _warehouses = value; OnPropertyChanged("Warehouses"); }
        }
        // - - - - -
        public List<Warehouse> DestinationWarehouses
        {
            get { return _destinationWarehouses; }
            set { _destinationWarehouses = value; OnPropertyChanged("DestinationWarehouses"); }
        }

        public void InvokeSelectContractorRequestEvent()
        {
            // With no subscriber, the request is dropped without error.
            if (SelectingContractorRequestEvent != null)
            {
                SelectingContractorRequestEvent();
            }
        }

        public ICommand SelectContractorCommand
        {
            get
            {
                // The command is created on first read, and the same instance is returned on every
                // later read.
                if (_selectContractorCommand == null)
                {
                    _selectContractorCommand = new SelectingContractorCommand(this);
                }
                return _selectContractorCommand;
            }
        }
        #endregion
    }
}
