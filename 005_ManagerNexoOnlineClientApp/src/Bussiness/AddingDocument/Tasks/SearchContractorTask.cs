/*
 * Opens a modal contractor picker and, if the user picks someone, writes that contractor into the
 * view model bound to the first document-entry view. The picker form and its controller exist only
 * inside the using block. The controller's SelectedContractor is read after ShowDialog returns and
 * before the form is disposed. Execute ignores its parameters, and Init does nothing.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Views;
using ManagerNexoOnline.ClientApp.Data.Services.SelectingContractors;
using MVVMMVC;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Tasks
{
    internal class SearchContractorTask : BaseTaskPart
    {
        private readonly string _addingDocumentViewPart1Name =
            "ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views.AddingDocumentViewPart1";
        //-------------------------------------------------------------------------
        public SearchContractorTask()
        {
            TaskId = 2;
        }
        //-------------------------------------------------------------------------
        public override void Execute(object[] parameters)
        {
            Contractor selectedContractor = null;
            using (var selectingContractorsMainPage = new SelectingContractorsMainPage())
            {
                var selectingContractorsController = new SelectingContractorsController(selectingContractorsMainPage,
                    new SelectingContractorsService());
                selectingContractorsMainPage.ShowDialog();
                // The choice is read inside the using block, so it is captured before the dialog
                // form is disposed.
                selectedContractor = selectingContractorsController.SelectedContractor;
            }
            // A null result means no contractor was picked, so the document keeps its current
            // contractor instead of being cleared.
            if (selectedContractor != null)
            {
                var addingDocumentViewModel =
                    (AddingDocumentViewModel)GetBindingContext(_addingDocumentViewPart1Name);
                addingDocumentViewModel.Contractor = selectedContractor;
            }
        }
        //-------------------------------------------------------------------------
        public override void Init()
        {
           
        }
    }
}
