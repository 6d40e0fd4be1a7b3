/*
 * View model for a form that creates a new document. The constructor copies the warehouse and
 * document-type sequences and picks a default document type, source warehouse and destination
 * warehouse by id, falling back to the first entry or to a new blank object. Assigning Type goes
 * through the override, so it also sets the three enabled flags from the type's Require* values,
 * and each setter raises a property-change notification for the view. SelectContractorCommand is
 * built once with this view model, and InvokeSelectContractorRequestEvent passes the request to
 * whoever subscribed to SelectingContractorRequestEvent.
 */
using MVVMMVC;
using System;
using System.Collections.Generic;

using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels
{
    public class AddingDocumentViewModel : DocumentViewModel
    {
        public event SelectingContractorRequestHandler SelectingContractorRequestEvent;

        /// <summary>
        /// The warehouses sequence is enumerated four times and documentsTypes twice, so both must
        /// be sequences that can be read more than once.
        /// </summary>
        public AddingDocumentViewModel(IEnumerable<Warehouse> warehouses, IEnumerable<DocumentType> documentsTypes, int defaultDocumentTypeId, int defaultWarehouseId)
        {
            Warehouses = new List<Warehouse>(warehouses);
            // A separate list instance, so the destination choices do not share the same list
            // object as Warehouses.
            DestinationWarehouses = new List<Warehouse>(warehouses);

            DocumentTypes = documentsTypes;
            // DocumentTypes is set before Type, and this assignment runs the Type override, so the
            // enabled flags are already set when construction finishes.
            Type = GetDefaultDocumentType(defaultDocumentTypeId, new List<DocumentType>(documentsTypes));
            Warehouse = GetDefaultWarehouse(defaultWarehouseId, new List<Warehouse>(warehouses));
            // The destination warehouse starts at the same default id as the source warehouse.
            DestinationWarehouse = GetDefaultWarehouse(defaultWarehouseId, new List<Warehouse>(warehouses));

            // Contractor starts as an empty object rather than null, and the text fields start as
            // empty strings.
            Contractor = new Contractor();
            Name = string.Empty;
            Subtitle = string.Empty;
            Comments = string.Empty;
            ExternalNumber = string.Empty;
        }

        /// <summary>
        /// Returns the first type whose IdTradingProgram equals the id. For example, id 5 with
        /// types [3, 7] returns type 3, and an empty list returns a new DocumentType.
        /// </summary>
        private DocumentType GetDefaultDocumentType(int defaultDocumentTypeId, List<DocumentType> documentsTypes)
        {
            DocumentType type = documentsTypes.Find(p => p.IdTradingProgram == defaultDocumentTypeId);

            if (type == null)
            {
                if (documentsTypes.Count > 0)
                {
                    type = documentsTypes[0];
                }
                else
                {
                    type = new DocumentType();
                }
            }

            return type;
        }

        /// <summary>
        /// Uses the same lookup as GetDefaultDocumentType: a match by IdTradingProgram, then the
        /// first warehouse, then a new blank Warehouse when the list is empty.
        /// </summary>
        private Warehouse GetDefaultWarehouse(int warehouseId, List<Warehouse> warehouses)
        {
            Warehouse warehouse = warehouses.Find(p => p.IdTradingProgram == warehouseId);

            if (warehouse == null)
            {
                if (warehouses.Count > 0)
                {
                    warehouse = warehouses[0];
                }
                else
                {
                    warehouse = new Warehouse();
                }
            }

            return warehouse;
        }

        public override DocumentType Type
        {
            get => base.Type;
            set
            {
                base.Type = value;

                // A null type leaves the three flags at the values set by the previous type.
                if (value != null)
                {
                    ContractorPropertyEnabled = value.RequireContractor;
                    DestinationWarehousePropertyEnabled = value.RequireDestinationWarehouse;
                    ExternalNumberPropertyEnabled = value.RequireExternalNumber;
                }
            }
        }

        private ICommand _selectContractorCommand;
        public ICommand SelectContractorCommand
        {
            get
            {
                // Created on first access. Later reads return the same instance.
                if (_selectContractorCommand == null)
                {
                    this._selectContractorCommand = new SelectingContractorCommand(this);
                }    
                
                return _selectContractorCommand;
            }
        }

        public void InvokeSelectContractorRequestEvent()
        {
            // With no subscribers the request is silently dropped.
            if (this.SelectingContractorRequestEvent != null)
            {
                SelectingContractorRequestEvent();
            }
        }

        public bool _contractorPropertyEnabled;
        public bool ContractorPropertyEnabled
        {
            get => _contractorPropertyEnabled;
            set
            {
                // Notifies even when the value has not changed.
                _contractorPropertyEnabled = value;
                OnPropertyChanged(nameof(ContractorPropertyEnabled));
            }
        }

        public bool _destinationWarehousePropertyEnabled;
        public bool DestinationWarehousePropertyEnabled
        {
            get => _destinationWarehousePropertyEnabled;
            set
            {
                _destinationWarehousePropertyEnabled = value;
                OnPropertyChanged(nameof(DestinationWarehousePropertyEnabled));
            }
        }

        public bool _externalNumberPropertyEnabled;
        public bool ExternalNumberPropertyEnabled
        {
            get => _externalNumberPropertyEnabled;
            set
            {
                _externalNumberPropertyEnabled = value;
                OnPropertyChanged(nameof(ExternalNumberPropertyEnabled));
            }
        }


        private IEnumerable<DocumentType> _documentTypes;
        public IEnumerable<DocumentType> DocumentTypes
        {
            get => _documentTypes;
            set
            {
                _documentTypes = value;
                OnPropertyChanged(nameof(DocumentTypes));
            }
        }

        private IEnumerable<Warehouse> _warehouses;
        public IEnumerable<Warehouse> Warehouses
        {
            get => _warehouses;
            set
            {
                _warehouses = value;
                OnPropertyChanged(nameof(Warehouses));
            }
        }

        private IEnumerable<Warehouse> _destinationWarehouses;
        public IEnumerable<Warehouse> DestinationWarehouses
        {
            get => _destinationWarehouses;
            set
            {
                _destinationWarehouses = value;
                OnPropertyChanged(nameof(DestinationWarehouses));
            }
        }

        /// <summary>
        /// The handler takes no arguments, so subscribers get no data about the request.
        /// </summary>
        public delegate void SelectingContractorRequestHandler();
    }
}
