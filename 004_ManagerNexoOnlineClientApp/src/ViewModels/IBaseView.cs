/*
 * View contract for showing a message marked as either an error or normal information.
 */
namespace ManagerNexoOnline.ClientApp.ViewModels
{
    public interface IBaseView
    {
        void DisplayInfo(string message, bool isError);
    }
}
