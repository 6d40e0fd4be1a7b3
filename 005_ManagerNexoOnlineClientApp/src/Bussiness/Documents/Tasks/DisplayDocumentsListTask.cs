/*
 * Task 0 of the documents screen. Init creates the list view and wires its six requests to
 * handlers here, and Execute can reload documents from the service before showing and refreshing
 * the view. Edit, scan and realise pass the chosen document on through InvokeTaskExecutedEvent
 * with ids 4, 2 and 5. Delete, delete-all and realise then rerun task 0 with true so the list
 * reloads. A null document is ignored, and service errors come back in a ServiceInfo and are shown
 * as error info.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.Views;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;
using MVVMMVC;
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Views;
using ManagerNexoOnline.ClientApp.Data.Services.DocumentDetailsPositions;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks
{
  internal class DisplayDocumentsListTask : BaseTaskPart
  {
    #region Fields

    private IDocumentsService _documentsService;
    /// <summary>
    /// Full type name used as the key for CreateView, GetBindingContext, DisplayView and
    /// RefreshView, so all four address the same view.
    /// </summary>
    private readonly string _documentsListViewName = typeof(DocumentsListView).FullName;
    #endregion Fields

    #region Constructor

    public DisplayDocumentsListTask(IDocumentsService documentsService)
    {
      TaskId = 0;
      _documentsService = documentsService;
    }

    #endregion Constructor

    #region Methods

    public override void Execute(object[] parameters)
    {
      // parameters[0] must be a bool; false skips the service call and only redisplays the view
      // with its current data.
      bool updateData = (bool)parameters[0];

      if (updateData)
      {
        var documents = GetDocuments();

        var viewModel = (DocumentsListViewModel)GetBindingContext(_documentsListViewName);
        viewModel.UpdateData(documents);
      }

      DisplayView(_documentsListViewName);
      RefreshView(_documentsListViewName);
    }

    private IEnumerable<Document> GetDocuments()
    {
      var info = new ServiceInfo();

      var documents = _documentsService.GetDocuments(ref info);

      // After an error the message is shown, but whatever the service returned is still handed
      // back to Execute.
      if (info.IsError)
        DisplayInfo(info.Error, true);

      return documents;
    }

    public override void Init()
    {
      CreateDocumentsListView();
    }

    private void CreateDocumentsListView()
    {
      var viewModel = new DocumentsListViewModel();
      viewModel.RealiseDocumentRequestEvent += RealiseDocumentRequest;
      viewModel.ScannDocumentRequestEvent += ScannDocumentRequest;
      viewModel.DeleteDocumentRequestEvent += DeleteDocumentRequestEvent;
      viewModel.DeleteAllDocumentsRequestEvent += DeleteAllDocumentsRequestEvent;
      viewModel.EditDocumentRequestEvent += EditDocumentRequestEvent;
      viewModel.DocumentsPositionsViewRequestEvent+=DocumentsPositionsViewRequestEvent;
      CreateView(Assembly.GetExecutingAssembly(), _documentsListViewName, viewModel);
    }

    private void DocumentsPositionsViewRequestEvent(Document document)
    {
      if (document != null)
      {
        // The details page gets its own controller and service for this document. ShowDialog
        // blocks until the page closes, and the using block then disposes it.
        using (var detailPositionsMainPage = new DocumentDetailsPositionsMainPage())
        {
          new DocumentDetailPositionsController(detailPositionsMainPage, new DocumentDetailsPositionsService(document));
          detailPositionsMainPage.ShowDialog();
        }
      }
    }

    public void EditDocumentRequestEvent(Document document)
    {
      if (document != null)
      {
        InvokeTaskExecutedEvent(4, new object[] { document });
      }
    }

    public void DeleteAllDocumentsRequestEvent()
    {
      var info=new ServiceInfo();

      _documentsService.DeleteAll(ref info);

      // On failure the list is not reloaded; on success task 0 runs again with true to fetch the
      // list anew.
      if (info.IsError)
      {
        DisplayInfo(info.Error, true);
        return;
      }
      InvokeTaskExecutedEvent(0, new object[] { (object)true });
    }

    public void RealiseDocumentRequest(Document document)
    {
      if (document != null)
      {
        var info = new ServiceInfo();
        _documentsService.RealiseDocument(document, ref info);
        if (info.IsError)
        {
          DisplayInfo(info.Error, true);
          return;
        }
        // After a successful realise, the document's Id is replaced by its IdTradingProgram value
        // before the document is passed on to task 5.
        document.Id = document.IdTradingProgram;

        // If Parameters holds two or more items, the number is the second item's ToString. With
        // zero or one item, the message ends with an empty string.
        var number = info.Parameters.Count >= 2 ? info.Parameters[1].ToString() : string.Empty;
        var message = string.Format("Utworzono dokument: {0}", number);
        DisplayInfo(message, false);
        InvokeTaskExecutedEvent(5, new object[] { document });
        InvokeTaskExecutedEvent(0, new object[] { (object)true });
      }
    }

    public void DeleteDocumentRequestEvent(Document document)
    {
      if (document != null)
      {
        var info = new ServiceInfo();
        _documentsService.DeleteDocument(document.Id, ref info);

        if (info.IsError)
        {
          DisplayInfo(info.Error, true);
          return;
        }

        InvokeTaskExecutedEvent(0, new object[] { (object)true });
      }
    }

    public void ScannDocumentRequest(Document document)
    {
      if (document != null)
      {
        InvokeTaskExecutedEvent(2, new object[] { document });
      }
    }

    #endregion Methods
  }
}
