/*
 * Checks that the view model's library folder path names an existing directory. If it does, this
 * runs a new SaveParametersCommand with a null argument. Otherwise it has the view model display a
 * message flagged true, and nothing is saved.
 */
using System.IO;
using ManagerNexoOnline.ClientApp.Interfaces;

namespace ManagerNexoOnline.ClientApp.ViewModels.AccessToSubiektVM.SferaConfiguration
{
    class ValidateAndSaveSferaConfigurationData : ICommand
    {
        SferaConfigurationViewModel _viewModel;

        public ValidateAndSaveSferaConfigurationData(SferaConfigurationViewModel viewModel)
        {
            _viewModel = viewModel;
        }
        public void Execute(object sender)
        {
            CheckIfPathToNexoLibrariesIsCorrect();
        }

        void CheckIfPathToNexoLibrariesIsCorrect()
        {
            if (!Directory.Exists(_viewModel.PathToNexoLibraries))
            {
                _viewModel.DisplayInfo("Podana ścieżka nie istnieje", true);
            }
            else
            {
                new SaveParametersCommand().Execute(null);
            }
        }

    }
}
