/*
 * Puts a Windows Forms form into full screen by handing it to a new FullScreenSetter on each call.
 */
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Bussiness.Common
{
  internal class SetFormToFullScreen
  {
    public void Execute(Form form)
    {
      var fullScreenSetter = new ViewSettings.FullScreenSetter();
      fullScreenSetter.StartFullScreen(form);
    }
  }
}
