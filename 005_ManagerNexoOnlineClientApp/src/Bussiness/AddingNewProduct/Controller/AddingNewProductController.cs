/*
 * Controller for the add-product screen. It keeps the product service, builds an
 * AddingProductMainViewModel and handles that view model's add and return requests, and supplies
 * two tasks that both receive the service. The constructor stores the service, calls Init, then
 * executes task 0 with an empty parameter array. An add request executes task 1, and a return
 * request closes the main page.
 */
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Tasks;
using System.Collections.Generic;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.Main;
using ManagerNexoOnline.ClientApp.Data.Services.AddingNewProduct;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Controller
{
  public class AddingNewProductController : BaseController
  {
    #region Fields

    private IAddingNewProductService _addingNewProductService;

    #endregion Fields

    #region Constructors

    public AddingNewProductController(IMainPage mainPage, IAddingNewProductService addingNewProductService)
      : base(mainPage)
    {
      // Set first, so the service is not null if GetTasks is reached during Init or during the
      // first task.
      _addingNewProductService = addingNewProductService;
      Init();
      ExecuteTask(0, new object[] { });
    }

    #endregion Constructors

    #region Methods

    #region Protected

    protected override MainViewModel GetMainViewModel(IMainPage mainPage)
    {
      var mainViewModel = new AddingProductMainViewModel(mainPage);
      mainViewModel.AddingProductRequestEvent+=AddingProductRequestEvent;
      mainViewModel.ReturnRequestEvent+=ReturnRequestEvent;
      return mainViewModel;
    }

    private void ReturnRequestEvent()
    {
      _mainViewModel.CloseMainPage();
    }

    private void AddingProductRequestEvent()
    {
      ExecuteTask(1, new object[] { });
    }

    protected override IEnumerable<ITaskPart> GetTasks()
    {
      return new List<ITaskPart>()
            {
               new AddProductTask(_addingNewProductService),
               new DisplayAddingProductViewTask(_addingNewProductService)
            };
    }

    #endregion Protected

    #endregion Methods
  }
}
