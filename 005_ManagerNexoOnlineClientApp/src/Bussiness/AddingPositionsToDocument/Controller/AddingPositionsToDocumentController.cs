/*
 * Controller for adding positions to a document. It builds an
 * AddingPositionsToDocumentMainViewModel, gives it the document name read from the service, and
 * supplies seven tasks: showing the quantity, search and selection views, searching and selecting
 * products, adding a position, and validating quantity. Four of the tasks receive the shared
 * service and the other three take no arguments. The constructor keeps a fixed order: store the
 * service, push the title, call Init, then execute task 0 with a single true parameter.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Tasks;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels;
using ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Controller
{
  public class AddingPositionsToDocumentController : BaseController
  {
    #region Fields

    private IAddingPositionsToDocumentService _addingPositionsToDocumentService;

    #endregion Fields

    #region Constructors

    public AddingPositionsToDocumentController(IMainPage mainPage,
      IAddingPositionsToDocumentService addingPositionsToDocumentService)
      : base(mainPage)
    {
      _addingPositionsToDocumentService = addingPositionsToDocumentService;

      UpdateMainViewModelData();
      Init();
      ExecuteTask(0, new object[] { true });
    }

    #endregion Constructors

    #region Methods

    #region Private

    /// <summary>
    /// Casts _mainViewModel to the type created in GetMainViewModel; any other type there would
    /// throw InvalidCastException.
    /// </summary>
    private void UpdateMainViewModelData()
    {
      ((AddingPositionsToDocumentMainViewModel)_mainViewModel).UpdateData(GetDocumentTitle());
    }

    #endregion Private

    #region Protected

    protected override MainViewModel GetMainViewModel(IMainPage mainPage)
    {
      var mainViewModel = new AddingPositionsToDocumentMainViewModel(mainPage);

      return mainViewModel;
    }

    private string GetDocumentTitle()
    {
      return _addingPositionsToDocumentService.DocumentName;
    }

    protected override IEnumerable<ITaskPart> GetTasks()
    {
      return new List<ITaskPart>()
      {
        new DisplayAddingProductQuantityViewTask(_addingPositionsToDocumentService),
        new DisplaySearchingProductsViewTask(),
        new DisplaySelectingProductViewTask(),
        new SearchProductTask(_addingPositionsToDocumentService),
        new SelectingProductTask(_addingPositionsToDocumentService),
        new AddPositionTask(_addingPositionsToDocumentService),
        new ValidateQuantityTask(),
      };
    }

    #endregion Protected

    #endregion Methods
  }
}
