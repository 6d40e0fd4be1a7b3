/*
 * Drives the list of a document's positions. The view must be attached through SetViewReference
 * before Positions is assigned, because the Positions setter pushes the mapped rows straight into
 * that view. Delete and edit requests leave through DeletePositionRequestEvent and
 * EditPositionRequestEvent, each carrying the currently selected position, so the subscribers
 * decide what to do with it.
 */
using System.Collections.Generic;

using MVVMMVC;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.Common;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions
{
    public class DocumentsDetailsPositionsViewModel : BaseViewModel
    {
        public delegate void DeletePositionRequestHandler(Position position);
        public event DeletePositionRequestHandler DeletePositionRequestEvent;

        public delegate void EditPositionRequestHandler(Position position);
        public event EditPositionRequestHandler EditPositionRequestEvent;

        /// <summary>
        /// Settings that decide which position properties the list shows; they are applied once,
        /// when the view is attached.
        /// </summary>
        private DisplayingProductsOnListSettings _displayingProductsOnListSettings;
        private IDocumentDetailsPositionsView _view;

        public Position _selectedPosition;
        private IEnumerable<Position> _positions;

        private ICommand _deleteDocumentCommand;
        private ICommand _editDocumentCommand;

        public DocumentsDetailsPositionsViewModel(DisplayingProductsOnListSettings displayingProductsOnListSettings)
        {
            _displayingProductsOnListSettings = displayingProductsOnListSettings;
        }

        /// <summary>
        /// Also tells the view which properties to display, built from the settings given to the
        /// constructor; call this before assigning Positions.
        /// </summary>
        public void SetViewReference(IDocumentDetailsPositionsView view)
        {
            _view = view;
            _view.SetPropertiesToDisplay(new PositionsPropertiesToDisplay().Get(_displayingProductsOnListSettings));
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
                OnPropertyChanged("SelectedPosition");
            }
        }

        public IEnumerable<Position> Positions
        {
            get
            {
                return _positions;
            }
            // Unlike the other properties this raises no change notification and updates the view
            // directly. While no view is set, _view is null and the call below throws
            // NullReferenceException.
            set
            {
                _positions = value;
                
                List<object> positionsAsObjects = GetPositionsAsObjects(_positions);
                _view.SetPositions(positionsAsObjects);
            }
        }

        private List<object> GetPositionsAsObjects(IEnumerable<Position> positions)
        {
            return new MappingToObjectsList().Map<Position>(positions);
        }

        public ICommand DeleteDocumentCommand
        {
            get
            {
                if (_deleteDocumentCommand == null)
                {
                    _deleteDocumentCommand = new DeleteDocumentCommand(this);
                }

                return _deleteDocumentCommand;
            }
        }

        public ICommand EditDocumentCommand
        {
            get
            {
                if (_editDocumentCommand == null)
                {
                    _editDocumentCommand = new EditDocumentCommand(this);
                }

                return _editDocumentCommand;
            }
        }

        /// <summary>
        /// Sends SelectedPosition as it is, which is null when nothing is selected, so handlers
        /// must allow for that. With no subscribers nothing happens.
        /// </summary>
        public void InvokeDeletePositionRequestEvent()
        {
            if (DeletePositionRequestEvent != null)
            {
                DeletePositionRequestEvent(SelectedPosition);
            }
        }

        /// <summary>
        /// Same pattern as the delete request, for editing the selected position.
        /// </summary>
        public void InvokeEditPositionRequestEvent()
        {
            if (EditPositionRequestEvent != null)
            {
                EditPositionRequestEvent(SelectedPosition);
            }
        }
    }
}
