/*
 * View model behind the documents list. It holds the selected item in Document and the list in
 * Documents, exposes six lazily created commands that each receive this view model, and turns user
 * actions into six events through its Invoke methods. The Invoke methods pass Document cast with
 * as, so a selection that is not a Document arrives as null. SetViewReference must run before
 * Documents is assigned, because the Documents setter writes straight to the view instead of
 * raising OnPropertyChanged.
 */
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using CustomListViewPanel.ViewModel;
using MVVMMVC;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels
{
  public class DocumentsListViewModel : BaseViewModel
  {
    public delegate void DeleteAllDocumentsRequestHandler();

    public delegate void DeleteDocumentRequestHandler(Document document);

    public delegate void DocumentsPositionsViewRequestHandler(Document document);

    public delegate void EditDocumentRequestHandler(Document document);

    public delegate void RealiseDocumentRequestHandler(Document document);

    public delegate void ScannDocumentRequestHandler(Document document);

    #region Events

    public event ScannDocumentRequestHandler ScannDocumentRequestEvent;
    public event RealiseDocumentRequestHandler RealiseDocumentRequestEvent;
    public event DeleteDocumentRequestHandler DeleteDocumentRequestEvent;
    public event DeleteAllDocumentsRequestHandler DeleteAllDocumentsRequestEvent;
    public event EditDocumentRequestHandler EditDocumentRequestEvent;

    public event DocumentsPositionsViewRequestHandler DocumentsPositionsViewRequestEvent;

    #endregion Events

    #region Constructors

    public DocumentsListViewModel()
    {
    }

    #endregion Constructors

    #region Methods

    #region Public

    public void InvokeScannDocumentRequestEvent()
    {
      // Each Invoke method checks for subscribers first; if none are attached, the request is
      // dropped.
      if (ScannDocumentRequestEvent != null)
      {
        ScannDocumentRequestEvent(Document as Document);
      }
    }

    public void InvokeRealiseDocumentRequestEvent()
    {
      if (RealiseDocumentRequestEvent != null)
      {
        RealiseDocumentRequestEvent(Document as Document);
      }
    }

    public void InvokeDeleteDocumentRequestEvent()
    {
      if (DeleteDocumentRequestEvent != null)
      {
        DeleteDocumentRequestEvent(Document as Document);
      }
    }

    /// <summary>
    /// Carries no document, so it fires even when nothing is selected.
    /// </summary>
    public void InvokeDeleteAllDocumentsRequestEvent()
    {
      if (DeleteAllDocumentsRequestEvent != null)
      {
        DeleteAllDocumentsRequestEvent();
      }
    }

    public void InvokeEditDocumentRequestEvent()
    {
      if (EditDocumentRequestEvent != null)
      {
        EditDocumentRequestEvent(Document as Document);
      }
    }

    public void InvokePositionsDocumentViewRequestEvent()
    {
      if (DocumentsPositionsViewRequestEvent != null)
      {
        DocumentsPositionsViewRequestEvent(Document as Document);
      }
    }

    public void SetViewReference(IDocumentsListView view)
    {
      _view = view;
      // The view also receives the list of document properties to show, built fresh by
      // DocumentPropertiesToDisplay.
      _view.SetPropertiesToDisplay(new DocumentPropertiesToDisplay().Get());
    }

    public void UpdateData(IEnumerable<Document> documents)
    {
      // Clearing the selection first means a document from the old list is not left selected
      // against the new one.
      Document = null;
      Documents = MapDocumentsToObjectsList(documents);
    }

    #endregion Public

    #region Commands

    /// <summary>
    /// Copies each Document, in order, into a new List&lt;object&gt;. An empty input gives an empty
    /// list, and a null argument makes the foreach throw NullReferenceException.
    /// </summary>
    private List<object> MapDocumentsToObjectsList(IEnumerable<Document> documents)
    {
      var objects = new List<object>();

      foreach (var d in documents)
      {
        objects.Add(d);
      }

      return objects;
    }

    #endregion Commands

    #endregion Methods

    #region Properties

    /// <summary>
    /// Typed as object; setting it raises OnPropertyChanged("Document") even when the value is
    /// unchanged.
    /// </summary>
    public object Document
    {
      get { return _document; }
      set
      {
        _document = value;
        OnPropertyChanged("Document");
      }
    }

    public IEnumerable<object> Documents
    {
      get { return _documents; }
      set
      {
        _documents = value;
        // The view gets a new list copied from the value, so it does not share the caller's list.
        // A null value throws here, because the List constructor rejects null.
        _view.SetDocuments(new List<object>(_documents));
      }
    }

    public List<PropertyToDisplay> PropertiesToDisplay
    {
      get { return _propertiesToDisplay; }
      set
      {
        _propertiesToDisplay = value;
        OnPropertyChanged("PropertiesToDisplay");
      }
    }

    public ICommand ScannDocumentCommand
    {
      get
      {
        // Each command is created on first read and reused afterwards, so every read returns one
        // instance per view model.
        if (_scannDocumentCommand == null)
        {
          _scannDocumentCommand = new ScannDocumentCommand(this);
        }

        return _scannDocumentCommand;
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
    public ICommand DeleteAllDocumentsCommand
    {
      get
      {
        if (_deleteAllDocumentsCommand == null)
        {
          _deleteAllDocumentsCommand = new DeleteAllDocumentsCommand(this);
        }

        return _deleteAllDocumentsCommand;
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

    public ICommand PositionsViewCommand
    {
      get
      {
        if (_positionsViewCommand == null)
        {
          _positionsViewCommand = new PositionsViewCommand(this);
        }

        return _positionsViewCommand;
      }
    }

    #endregion Properties

    #region Fields

      public object _document;
    private IEnumerable<object> _documents;
    private ICommand _deleteAllDocumentsCommand;
    private ICommand _deleteDocumentCommand;
    private ICommand _editDocumentCommand;
    /// <summary>
    /// Assigned only in SetViewReference, and null until that method runs.
    /// </summary>
    private IDocumentsListView _view;
    private ICommand _positionsViewCommand;
    private List<PropertyToDisplay> _propertiesToDisplay;
    private ICommand _realiseDocumentCommand;
    private ICommand _scannDocumentCommand;

    #endregion Fields
  }
}
