/*
 * Lets the user pick a contractor for the document being edited. It opens the contractor-selection
 * window as a modal dialog and reads the controller's SelectedContractor after it closes. If a
 * contractor was chosen, it writes that contractor into the EditingDocumentViewModel bound to the
 * first editing view part.
 */
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Views;
using ManagerNexoOnline.ClientApp.Data.Services.SelectingContractors;

using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels;


namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Tasks
{
    class SearchContractorTask : BaseTaskPart
    {
        #region MEMBERS

        /// <summary>
        /// Full type name used as the key for GetBindingContext. It must match the view part's type
        /// name exactly, or no view model is found.
        /// </summary>
        private readonly string _editingDocumentViewPart1Name = "ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views.EditingDocumentViewPart1";

        #endregion

        #region CONSTRUCTORS

        public SearchContractorTask()
        {
            base.TaskId = (int)EditingDocumentTasks.SearchContractor;
        }

        #endregion

        #region METOHDS

        public override void Execute(object[] parameters)
        {
            Contractor contractor = null;

            // The variable is the selection page, and it is disposed when the using block ends.
            // SelectedContractor is read inside the block, before disposal.
            using (var selectContractorTask = new SelectingContractorsMainPage())
            {
                var selectContractorController = new SelectingContractorsController(selectContractorTask, new SelectingContractorsService());
                selectContractorTask.ShowDialog();
                contractor = selectContractorController.SelectedContractor;
            }
            // SelectedContractor is set only when a contractor is chosen in the selection window.
            // If the window is closed any other way it stays null, and the document keeps its
            // current contractor.
            if (contractor != null)
            {
                var viewModel = (EditingDocumentViewModel)base.GetBindingContext(_editingDocumentViewPart1Name);
                viewModel.Contractor = contractor;
            }
        }

        public override void Init()
        {
        }

        #endregion
    }
}
