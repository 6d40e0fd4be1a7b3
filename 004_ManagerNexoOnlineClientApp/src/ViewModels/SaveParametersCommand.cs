/*
 * Saves the parameters, then brings the OS-startup registry entry in line with the StartupWithOS
 * flag read from the shared ParametersContainer.
 */
using ManagerNexoOnline.ClientApp.Configuration;
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class SaveParametersCommand : ICommand
    {
        public void Execute(object sender)
        {
            new SavingParameters().Execute();

            PutProgramInStartup();
        }

        private readonly ParametersContainer parametersContainer = ParametersContainer.Instance;

        private void PutProgramInStartup()
        {
            // True writes the key and false deletes it, so every save reapplies the setting either
            // way.
            if (parametersContainer.StartupWithOS)
            {
                new RunProgramWithOSstart().SetRegistryKey();
            }
            else
            {
                new RunProgramWithOSstart().DeleteRegistryKey();
            }
        }
    }
}
