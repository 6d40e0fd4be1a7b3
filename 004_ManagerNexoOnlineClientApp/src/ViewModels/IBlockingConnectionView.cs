/*
 * View contract that shows a single message and, unlike IBaseView, has no error flag.
 */
namespace ManagerNexoOnline.ClientApp.ViewModels
{
    interface IBlockingConnectionView
    {
        void DisplayInfo(string message);
    }
}
