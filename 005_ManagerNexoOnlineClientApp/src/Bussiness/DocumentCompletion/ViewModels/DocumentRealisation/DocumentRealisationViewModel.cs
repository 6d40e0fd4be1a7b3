/*
 * Holds the choices for realising a document: the target document type and the destination
 * warehouse. Their defaults are the first item of each list given to the constructor. Questions
 * about which fields apply are delegated outward through bool-returning events, and setting
 * DocumentType asks whether the destination warehouse should be enabled. Update, realise and exit
 * requests are exposed as lazily created commands and raised as events, with realise carrying the
 * current type and warehouse. Answers need attached subscribers; with none, the check events
 * report false.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.DocumentRealisation
{
    public class DocumentRealisationViewModel : BaseViewModel
    {
        public delegate void UpdateDocumentRequestHandler();

        public event UpdateDocumentRequestHandler UpdateDocumentRequestEvent;

        public delegate void RealiseDocumentRequestHandler(DocumentType targetDocumentType,Warehouse targetWarehouse);

        public event RealiseDocumentRequestHandler RealiseDocumentRequestEvent;

        public delegate bool CheckIfContractorPropertyIsEnabledRequestHandler(int documenTypetId);

        public event CheckIfContractorPropertyIsEnabledRequestHandler CheckIfContractorPropertyIsEnabledEvent;

        public delegate bool CheckIfDestinationWarehousePropertyIsEnabledRequestHandler(int documentTypeId);

        public event CheckIfDestinationWarehousePropertyIsEnabledRequestHandler CheckIfDestinationWarehousePropertyIsEnabledEvent;

        public delegate void ExitRequestHandler();

        public event ExitRequestHandler ExitRequestEvent;

        private DocumentType _documentType;
        private IEnumerable<DocumentType> _documentTypes;
        public Warehouse _destinationWarehouse;
        private List<Warehouse> _destinationWarehouses;
        public bool _destinationWarehousePropertyEnabled;
        private ICommand _updateDocumentCommand;
        private ICommand _realiseDocumentCommand;
        private ICommand _exitCommand;

        /// <summary>
        /// No outside handler can be subscribed while the constructor runs. Setting DocumentType
        /// here therefore stores false in DestinationWarehousePropertyEnabled until the type is set
        /// again. documentTypes is enumerated twice: once stored, once copied into a List to pick
        /// the default. An empty list leaves DocumentType or DestinationWarehouse null.
        /// </summary>
        public DocumentRealisationViewModel(IEnumerable<DocumentType> documentTypes,List<Warehouse> _warehouses)
        {
            DocumentTypes = documentTypes;
            DocumentType = GetDefaultDocumentType(new List<DocumentType>(documentTypes));
            DestinationWarehouse =GetDefaultWarehouse(_warehouses);
            DestinationWarehouses = _warehouses;
        }

        private bool GetContractorPropertyEnabledValue(int documentTypeId)
        {
            return InvokeCheckIfContractorPropertyIsEnabledEvent(documentTypeId);
        }

        private bool GetDestinationWarehousePropertyEnabledValue(int documentTypeId)
        {
            return InvokeCheckIfDestinationWarehousePropertyIsEnabledEvent(documentTypeId);
        }

        /// <summary>
        /// Returns the first warehouse, or null for an empty list; for a list of A and B it returns
        /// A.
        /// </summary>
        private Warehouse GetDefaultWarehouse(List<Warehouse> warehouses)
        {
            Warehouse targetWarehouse = null;

            if (warehouses.Count > 0)
            {
                targetWarehouse = warehouses[0];
            }

            return targetWarehouse;
        }

        private DocumentType GetDefaultDocumentType(List<DocumentType> documentTypes)
        {
            DocumentType targetDocumentType = null;

            if (documentTypes.Count > 0)
            {
                targetDocumentType = documentTypes[0];
            }

            return targetDocumentType;
        }

        public DocumentType DocumentType
        {
            get
            {
                return _documentType;
            }

            set
            {
                _documentType = value;

                // A null type skips the check and leaves DestinationWarehousePropertyEnabled at
                // its previous value. Otherwise the flag is recomputed from the type's
                // IdTradingProgram before the DocumentType notification goes out, so bindings see
                // both changes.
                if (_documentType != null)
                {
                    DestinationWarehousePropertyEnabled = GetDestinationWarehousePropertyEnabledValue(_documentType.IdTradingProgram);
                }

                OnPropertyChanged("DocumentType");
            }
        }

        public IEnumerable<DocumentType> DocumentTypes
        {
            get
            {
                return _documentTypes;
            }

            set
            {
                _documentTypes = value;

                OnPropertyChanged("DocumentTypes");
            }
        }

        public Warehouse DestinationWarehouse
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

        public List<Warehouse> DestinationWarehouses
        {
            get
            {
                return _destinationWarehouses;
            }

            set
            {
                _destinationWarehouses = value;

                OnPropertyChanged("DestinationWarehouses");
            }
        }

        public bool DestinationWarehousePropertyEnabled
        {
            get
            {
                return _destinationWarehousePropertyEnabled;
            }

            set
            {
                _destinationWarehousePropertyEnabled = value;

                OnPropertyChanged("DestinationWarehousePropertyEnabled");
            }
        }

        public ICommand UpdateDocumentCommand
        {
            get
            {
                // Each command is bound to this view model when created and then cached for later
                // reads.
                if (_updateDocumentCommand == null)
                {
                    _updateDocumentCommand = new UpdateDocumentCommand(this);
                }

                return _updateDocumentCommand;
            }
        }

        public ICommand RealiseDocumentCommand
        {
            get
            {
                if (_realiseDocumentCommand == null)
                {
                    _realiseDocumentCommand = new RealiseDocumentCommand(this);
                }

                return _realiseDocumentCommand;
            }
        }

        internal void InvokeUpdateDocumentEvent()
        {
            if (UpdateDocumentRequestEvent != null)
            {
                UpdateDocumentRequestEvent();
            }
        }

        internal void InvokeRealiseDocumentEvent()
        {
            if (RealiseDocumentRequestEvent != null)
            {
                // Sends the values as they are at call time; either may be null if the constructor
                // got an empty list.
                RealiseDocumentRequestEvent(DocumentType, DestinationWarehouse);
            }
        }

        public bool InvokeCheckIfContractorPropertyIsEnabledEvent(int documentTypeId)
        {
            // With no subscriber the answer defaults to false; with several, the multicast
            // delegate returns only the last handler's result.
            if (CheckIfContractorPropertyIsEnabledEvent != null)
            {
                return CheckIfContractorPropertyIsEnabledEvent(documentTypeId);
            }
            else
            {
                return false;
            }
        }

        public bool InvokeCheckIfDestinationWarehousePropertyIsEnabledEvent(int documentTypeId)
        {
            // Same rule as the contractor check: false when nothing is subscribed, otherwise the
            // last handler's answer decides whether the warehouse field is enabled.
            if (CheckIfDestinationWarehousePropertyIsEnabledEvent != null)
            {
                return CheckIfDestinationWarehousePropertyIsEnabledEvent(documentTypeId);
            }
            else
            {
                return false;
            }
        }

        public ICommand ExitCommand
        {
            get
            {
                // Created on first read and reused, like the other commands here.
                if (_exitCommand == null)
                {
                    _exitCommand = new ExitCommand(this);
                }

                return _exitCommand;
            }
        }

        internal void InvokeExitEvent()
        {
            // The exit request is only a notification; any closing of the screen is left to
            // subscribers.
            if (ExitRequestEvent != null)
            {
                ExitRequestEvent();
            }
        }
    }
}
