/*
 * Backs a document-picking screen. The attached view receives column definitions on
 * SetViewReference and row objects on UpdateData, both built by shared helper classes.
 * SelectedDocument tracks the user's pick and raises change notification for binding, and
 * InvokeSelectDocumentRequestEvent forwards that pick to subscribers of
 * SelectDocumentRequestEvent.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SelectingDocument
{
    public class SelectingDocumentViewModel : BaseViewModel
    {
        public delegate void SelectDocumentRequestHandler(Document selectedDocument);

        public event SelectDocumentRequestHandler SelectDocumentRequestEvent;

        private ISelectingDocumentView _view;
        private ICommand _selectDocumentCommand;
        public Document _selectedDocument;
        public IEnumerable<Document> _documents;

        public void InvokeSelectDocumentRequestEvent()
        {
            if (SelectDocumentRequestEvent != null)
            {
                // Subscribers receive the current SelectedDocument, which stays null until a
                // binding or caller sets it; with no handler attached the call does nothing.
                SelectDocumentRequestEvent(SelectedDocument);
            }
        }

        public void SetViewReference(ISelectingDocumentView view)
        {
            _view = view;
            _view.SetPropertiesToDisplay(new DocumentPropertiesToDisplay().Get());
        }

        public void UpdateData(IEnumerable<Document> documents)
        {
            // Must follow SetViewReference, because _view is dereferenced without a check; the
            // documents are converted to a List of object before they reach the view.
            _view.SetDocuments(GetDocumentsAsObjects(documents));
        }

        private List<object> GetDocumentsAsObjects(IEnumerable<Document> documents)
        {
            return new MappingToObjectsList().Map<Document>(documents);
        }

        public ICommand SelectDocumentCommand
        {
            get
            {
                // Built once on first access and cached, so repeated reads return the same
                // command.
                if (_selectDocumentCommand == null)
                {
                    _selectDocumentCommand = new SelectDocumentCommand(this);
                }
                return _selectDocumentCommand;
            }
        }

        public Document SelectedDocument
        {
            get
            {
                return _selectedDocument;
            }

            set
            {
                _selectedDocument = value;
                OnPropertyChanged("SelectedDocument");
            }
        }

        public IEnumerable<Document> Documents
        {
            get
            {
                return _documents;
            }

            set
            {
                _documents = value;
                OnPropertyChanged("Documents");
            }
        }
    }
}
