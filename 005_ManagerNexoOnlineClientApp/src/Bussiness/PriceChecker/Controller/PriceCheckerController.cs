/*
 * Controller for the price checker. It stores the price checker service, builds a
 * PriceCheckerMainViewModel, and supplies three tasks: the first two share the service and the
 * label-printing one takes no arguments. The constructor stores the service, calls Init, then
 * executes task 0 with an empty parameter array.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Tasks;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.ViewModels.Main;
using ManagerNexoOnline.ClientApp.Data.Services.PriceChecker;

namespace ManagerNexoOnline.ClientApp.Bussiness.PriceChecker.Controller
{
  public class PriceCheckerController : BaseController
  {
    #region Fields

    private IPriceCheckerService _priceCheckerService;

    #endregion Fields

    #region Constructors

    public PriceCheckerController(IMainPage mainPage, IPriceCheckerService priceCheckerService)
      : base(mainPage)
    {
      // Set first, so the service is not null if GetTasks is reached during Init or during the
      // first task.
      _priceCheckerService = priceCheckerService;
      Init();
      ExecuteTask(0, new object[] { });
    }

    #endregion Constructors

    #region Methods

    #region Protected

    protected override MainViewModel GetMainViewModel(IMainPage mainPage)
    {
      var mainViewModel = new PriceCheckerMainViewModel(mainPage);

      return mainViewModel;
    }

    protected override IEnumerable<ITaskPart> GetTasks()
    {
      return new List<ITaskPart>()
            {
               new DisplayPriceCheckerViewTask(_priceCheckerService),
               new SearchProductTask(_priceCheckerService),
               new PrintLabelTask()
            };
    }

    #endregion Protected

    #endregion Methods
  }
}
