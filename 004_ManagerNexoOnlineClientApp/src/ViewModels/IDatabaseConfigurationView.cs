/*
 * Lets callers show the result text of a database connection test.
 */
namespace ManagerNexoOnline.ClientApp.ViewModels
{
    internal interface IDatabaseConfigurationView
    {
        void DisplayConnectionTestInfo(string info);
    }
}
