/*
 * Lets callers set the progress value shown by the splash screen view.
 */
namespace ManagerNexoOnline.ClientApp
{
    interface ISplashScreenView
    {
        void ChangeProgressValue(int value);
    }
}
