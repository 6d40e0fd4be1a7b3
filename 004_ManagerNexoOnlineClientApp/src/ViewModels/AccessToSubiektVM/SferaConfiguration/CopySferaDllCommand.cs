namespace ManagerNexoOnline.ClientApp.ViewModels.AccessToSubiektVM.SferaConfiguration
{
    using System;
    using System.IO;

    using ClientApp.Interfaces;

    /// <summary>
    /// Commnad for copy dll files to Subiekt nexo sfera directory.
    /// </summary>
    class CopySferaDllCommand : ICommand
    {
        /// <summary>
        /// A view model of SferaConfigurationViewModel.
        /// </summary>
        private SferaConfigurationViewModel _viewModel;

        /// <summary>
        /// Subiekt nexo dll file path.
        /// </summary>
        private readonly string _insertMoriaSecurityCoreDllPath = "x86\\InsERT.Moria.Security.Core.dll";

        /// <summary>
        /// Subiekt nexo dll file.
        /// </summary>
        private readonly string _insertMoriaSecurityCoreDllFile = "InsERT.Moria.Security.Core.dll";

        /// <summary>
        /// Initializes a new instance of the CopySferaDllCommand class.
        /// </summary>
        /// <param name="viewModel">View model of SferaConfigurationViewModel class</param>
        public CopySferaDllCommand(SferaConfigurationViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// Copy sfera dll files from the x86 subdirectory to the directory 
        /// specified in the PathToNexoLibraries property.
        /// </summary>
        /// <param name="sender">Object which invoked command.</param>
        public void Execute(object sender)
        {
            // Checks run in order: empty path, missing folder, then missing source file. Each one
            // reports an error and stops before anything is copied.
            if (string.IsNullOrEmpty(_viewModel.PathToNexoLibraries))
            {
                _viewModel.DisplayInfo("Nie zdefiniowano ścieżki z bibliotekami sfery", isError: true);
                return;
            }

            if (!Directory.Exists(_viewModel.PathToNexoLibraries))
            {
                _viewModel.DisplayInfo("Podana ścieżka nie istnieje", isError: true);
                return;
            }

            CopySubiektDll();
        }

        /// <summary>
        /// Copies the subiekt DLLs.
        /// </summary>
        private void CopySubiektDll()
        {
            // Source and destination differ only by the x86 subfolder. For example,
            // "C:\Sfera\x86\InsERT.Moria.Security.Core.dll" is copied to
            // "C:\Sfera\InsERT.Moria.Security.Core.dll".
            var sourceFile = Path.Combine(_viewModel.PathToNexoLibraries, _insertMoriaSecurityCoreDllPath);
            if (!File.Exists(sourceFile))
            {
                _viewModel.DisplayInfo($"Plik {_insertMoriaSecurityCoreDllFile} nie istnieje", isError: true);
                return;
            }

            var destinationFile = Path.Combine(_viewModel.PathToNexoLibraries, _insertMoriaSecurityCoreDllFile);
            CopyFile(sourceFile, destinationFile);
        }

        /// <summary>
        /// Copies the file.
        /// </summary>
        /// <param name="sourceFile">The from path.</param>
        /// <param name="destinationFile">The to path.</param>
        private void CopyFile(string sourceFile, string destinationFile)
        {
            // Every exception from the copy becomes an error message, such as access denied, file
            // in use or destination already present.
            try
            {
                // Called without the overwrite flag, so File.Copy throws if the destination file
                // already exists. A second run reports an error and leaves the existing file as it
                // is.
                File.Copy(sourceFile, destinationFile);
                _viewModel.DisplayInfo("Skopiowano plik", isError: false);
            }
            catch (Exception ex)
            {
                var message = $"Wystąpił błąd podczas kopiowania pliku: {ex.Message}";
                _viewModel.DisplayInfo(message, isError: true);
            }
        }
    }
}
