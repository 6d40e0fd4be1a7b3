/*
 * View model for the document list. It holds the documents and the selected document and exposes
 * four commands (check, edit, delete, complete), each built with this model. Setting Documents
 * converts the documents to plain objects and passes them straight to the view, so
 * SetViewReference must be called first. SelectedDocument and DocumentDetails raise
 * PropertyChanged for binding, while Documents does not.
 */
using MVVMMVC;
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using CustomListViewPanel;
using ManagerNexoOnline.ClientApp.Bussiness.Common;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList
{
    public class DocumentsListViewModel : BaseViewModel
    {
        private IEnumerable<Document> _documents;
        private Document _selectedDocument;

        private ICommand _checkDocumentCommand;
        private ICommand _editDocumentCommand;
        private ICommand _deleteDocumentCommand;
        private ICommand _completeDocumentCommand;

        private String _documentDetails;
        private IDocumentListView _view;

        /// <summary>
        /// The constructor does nothing, so the view is unset until SetViewReference is called.
        /// </summary>
        public DocumentsListViewModel() { }

        public Document SelectedDocument
        {
            get
            {
                return _selectedDocument;
            }
            set
            {
                _selectedDocument = value;
                base.OnPropertyChanged("SelectedDocument");
            }
        }

        public void SetViewReference(IDocumentListView view)
        {
            _view = view;
        }

        /// <summary>
        /// Throws if no view has been set yet.
        /// </summary>
        public void RefreshView()
        {
            _view.RefreshView();
        }

        public String DocumentDetails
        {
            get
            {
                return _documentDetails;
            }
            set
            {
                _documentDetails = value;
                base.OnPropertyChanged("DocumentDetails");
            }
        }

        /// <summary>
        /// Each command getter creates its command once, on first access, and returns that same
        /// instance afterwards.
        /// </summary>
        public ICommand CheckDocumentCommand
        {
            get
            {
                if (_checkDocumentCommand == null)
                {
                    _checkDocumentCommand = new CheckDocumentCommand(this);
                }
                return (_checkDocumentCommand);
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
                return (_editDocumentCommand);
            }
        }

        public ICommand DeleteDocumentCommand
        {
            get
            {
                if (_deleteDocumentCommand == null)
                {
                    _deleteDocumentCommand = new DeleteDocumentCommand(this);
                }
                return (_deleteDocumentCommand);
            }
        }

        public ICommand CompleteDocumentCommand
        {
            get
            {
                if (_completeDocumentCommand == null)
                {
                    _completeDocumentCommand = new CompleteDocumentCommand(this);
                }
                return (_completeDocumentCommand);
            }
        }

        public IEnumerable<Document> Documents
        {
            get
            {
                return _documents;
            }
            // The view gets a fresh object list on every assignment. No change notification is
            // raised, so bound controls rely on this direct call.
            set
            {
                _documents = value;
                var documentsAsObject = GetDocumentsAsObjects(_documents);
                _view.SetDocuments(documentsAsObject);
            }
        }

        /// <summary>
        /// Delegates to MappingToObjectsList, typed as Document, to produce the object list that
        /// the view's list control takes.
        /// </summary>
        private List<Object> GetDocumentsAsObjects(IEnumerable<Document> positions)
        {
            return new MappingToObjectsList().Map<Document>(positions);
        }
    }
}
