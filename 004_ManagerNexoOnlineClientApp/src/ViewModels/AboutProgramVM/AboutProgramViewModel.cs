namespace ManagerNexoOnline.ClientApp.ViewModels.AboutProgramVM
{
    using ManagerNexoOnline.ClientApp.Common;
    using ManagerNexoOnline.ClientApp.Interfaces;

    /// <summary>
    /// The About page: the program's version and the commands that open its history, manual,
    /// licence terms, the updates page, the web site and an e-mail to the maker.
    /// </summary>
    class AboutProgramViewModel
    {
        public AboutProgramViewModel()
        {
            ProgramVersion = string.Format("v.{0}", new ApplicationInfo().GetProgramVersion());
            DisplayHistoryCommand = new DisplayHistoryCommand();
            DisplayInstructionCommand = new DisplayInstructionCommand();
            DisplayLicenseTermsCommand = new DisplayLicenseTermsCommand();
            CheckForUpdatesCommand = new CheckForUpdatesCommand();
            GoToWebsiteCommand = new GoToWebsiteCommand();
            SendEmailCommand = new SendEmailCommand();
        }

        public string ProgramVersion { get; private set; }

        public ICommand DisplayHistoryCommand { get; private set; }

        public ICommand DisplayInstructionCommand { get; private set; }

        public ICommand DisplayLicenseTermsCommand { get; private set; }

        public ICommand CheckForUpdatesCommand { get; private set; }

        public ICommand GoToWebsiteCommand { get; private set; }

        public ICommand SendEmailCommand { get; private set; }

        public void Execute(object sender, object parameter)
        {
            (sender as ICommand).Execute(parameter);
        }
    }
}
