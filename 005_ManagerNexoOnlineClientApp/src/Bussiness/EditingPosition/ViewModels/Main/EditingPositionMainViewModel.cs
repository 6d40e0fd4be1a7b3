/*
 * Main view model for the position-editing screen; it only passes the main page on to the
 * MainViewModel base.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.ViewModels.Main
{
  internal class EditingPositionMainViewModel : MainViewModel
  {
    #region Constructors

    public EditingPositionMainViewModel(IMainPage mainPage)
      : base(mainPage)
    { }

    #endregion Constructors
  }
}
