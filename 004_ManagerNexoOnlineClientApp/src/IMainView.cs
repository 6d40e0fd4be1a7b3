/*
 * Lets other code ask the main view to maximize itself.
 */
namespace ManagerNexoOnline.ClientApp
{
    interface IMainView
    {
        void MaximizeView();
    }
}
