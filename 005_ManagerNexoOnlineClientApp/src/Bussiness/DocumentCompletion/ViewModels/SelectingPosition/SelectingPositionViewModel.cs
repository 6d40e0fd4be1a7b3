/*
 * View model for choosing a document position from a paged list and for reacting to scanned
 * barcodes. Positions and display properties are pushed straight to the attached view, so
 * SetViewReference must be called before either setter is used. While active, the model registers
 * with the Scanner singleton. Each scanned barcode is stored in ReadedBarcode and then passed to a
 * lazily created BarcodeReadedCommand. The bindable properties raise PropertyChanged under their
 * own names.
 */
using System;
using System.Collections.Generic;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Device;
using CustomListViewPanel;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using CustomListViewPanel.ViewModel;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition
{
    public class SelectingPositionViewModel : BaseViewModel, IScannerObserver
    {
        ISelectingPositionView _view;
        public event PositionSelectedHandler PositionSelected;
        public Position _selectedPosition;
        IEnumerable<Position> _positions;
        List<PropertyToDisplay> _propertiesToDisplay;

        public event ReadedBarcodeHandler BarcodeReadedEvent;

        public String _readedBarcode;
        /// <summary>
        /// A page starts by showing one position until PositionsQunatityOnPage is set.
        /// </summary>
        public Int32 _positionsQunatityOnPage = 1;
        private String _completionProcessInfo = String.Empty;
        private ICommand _barcodeReadedCommand;

        public SelectingPositionViewModel()
        {
            
        }

        /// <summary>
        /// Stores the view and then at once pushes the default column list from
        /// PositionPropertiesToDisplay; that push needs _view to be set already.
        /// </summary>
        public void SetViewReference(ISelectingPositionView view)
        {
            _view = view;
            PropertiesToDisplay = new PositionPropertiesToDisplay().Get();
        }

        public void RefreshView()
        {
            _view.RefreshView();
        }

        public void ClearReadedBarcode()
        {
            ReadedBarcode = String.Empty;
        }

        public Position SelectedPosition
        {
            get
            {
                return _selectedPosition;
            }
            set
            {
                _selectedPosition = value;
                base.OnPropertyChanged("SelectedPosition");
            }
        }

        public IEnumerable<Position> Positions
        {
            get
            {
                return _positions;
            }

            // Converts the positions to plain objects for the list control and hands them to the
            // view. It raises no PropertyChanged, and it throws if no view has been set.
            set
            {
                _positions = value;
                var positionsAsObjects = GetPositionsAsObjects(_positions);
                _view.SetPositions(positionsAsObjects);
            }
        }

        private List<Object> GetPositionsAsObjects(IEnumerable<Position> positions)
        {
            return new MappingToObjectsList().Map(positions);
        }

        /// <summary>
        /// Write-only; the list is only kept for the view, which receives it immediately.
        /// </summary>
        public List<PropertyToDisplay> PropertiesToDisplay
        {
            set
            {
                _propertiesToDisplay = value;
                _view.SetPropertiesToDisplay(_propertiesToDisplay);
            }
        }

        public Int32 PositionsQunatityOnPage
        {
            get
            {
                return _positionsQunatityOnPage;
            }

            set
            {
                _positionsQunatityOnPage = value;
                base.OnPropertyChanged("PositionsQunatityOnPage");
            }
        }

        public String ReadedBarcode
        {
            get
            {
                return _readedBarcode;
            }
            set
            {
                _readedBarcode = value;
                base.OnPropertyChanged("ReadedBarcode");
            }
        }

        public String CompletionProcessInfo
        {
            get
            {
                return _completionProcessInfo;
            }
            set
            {
                _completionProcessInfo = value;
                base.OnPropertyChanged("CompletionProcessInfo");
            }
        }

        /// <summary>
        /// Built on first access and then reused, so every caller gets the same command instance.
        /// </summary>
        public ICommand BarcodeReadedCommand
        {
            get
            {
                if (_barcodeReadedCommand == null)
                {
                    _barcodeReadedCommand = new BarcodeReadedCommand(this);
                }
                return _barcodeReadedCommand;
            }
        }

        /// <summary>
        /// Raises PositionSelected with the current SelectedPosition, and only when there is a
        /// subscriber.
        /// </summary>
        public void InvokePositionSelectedEvent(Int32 positionId)
        {
            if (PositionSelected != null)
                PositionSelected.Invoke(SelectedPosition);
        }

        public void InvokeBarcodeReadedEvent(String barcode)
        {
            if (BarcodeReadedEvent != null)
                BarcodeReadedEvent.Invoke(barcode);
        }

        /// <summary>
        /// Activation and deactivation must stay paired, so that only an active model receives
        /// scans from the scanner singleton.
        /// </summary>
        public override void Activated()
        {
            base.Activated();
            ManagerNexoOnline.ClientApp.Device.Scanner.GetInstance().AddObserver(this);
        }

        public override void DisActivated()
        {
            base.DisActivated();
            ManagerNexoOnline.ClientApp.Device.Scanner.GetInstance().RemoveObserver(this);
        }

        public delegate void PositionSelectedHandler(Position position);

        public delegate void ReadedBarcodeHandler(String barcode);

        /// <summary>
        /// Scanner callback. It stores the barcode first, which notifies bindings, and then runs
        /// the command with that value.
        /// </summary>
        public void BarcodeReaded(String barcode)
        {
            ReadedBarcode = barcode;
            BarcodeReadedCommand.Execute(ReadedBarcode);
        }
    }
}
