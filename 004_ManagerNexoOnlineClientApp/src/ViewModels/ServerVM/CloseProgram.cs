namespace ManagerNexoOnline.ClientApp.ViewModels.ServerVM
{
    using ManagerNexoOnline.ClientApp.Interfaces;
    using System;

    /// <summary>
    /// Closes application.
    /// </summary>
    class CloseProgram : ICommand
    {
        /// <summary>
        /// VievModel of logs for the server
        /// Gets or sets.
        /// </summary>
        public ServerLogsViewModel ViewModel
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the CloseProgram class.
        /// </summary>
        /// <param name="viewModel">From whitch was clinked command</param>
        public CloseProgram(ServerLogsViewModel viewModel)
        {
            this.ViewModel = viewModel;
        }

        /// <summary>
        /// Closes aplcation
        /// </summary>
        /// <param name="sender">Object which invoked.</param>
        public void Execute(object sender)
        {
            // Ends the whole process at once with exit code 0, from whatever thread runs the
            // command, instead of closing the main form first.
            Environment.Exit(0);
        }
    }
}
