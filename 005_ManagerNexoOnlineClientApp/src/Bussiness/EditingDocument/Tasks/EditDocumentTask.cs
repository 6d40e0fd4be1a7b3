/*
 * Saves changes to an existing document. Execute copies the fields from the view model bound to
 * the part-1 editing view into the service's document, validates that document, and only if it is
 * valid asks the service to store it and closes the main page. Init creates nothing, so the part-1
 * view must already be registered when Execute runs.
 */
using System;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.Services.EditingDocument;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Services;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SelectingDocument;
using ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Tasks
{
    class EditDocumentTask : BaseTaskPart
    {
        private IEditingDocumentService _editingDocumentService;

        private readonly string _editingDocumentViewPart1Name = "ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.Views.EditingDocumentViewPart1";

        public EditDocumentTask(IEditingDocumentService editingDocumentService)
        {
            TaskId = 1;
            _editingDocumentService = editingDocumentService;
        }

        public override void Execute(object[] parameters)
        {
            // Fields are copied before validation, so a failed validation leaves the edited values
            // on the service's document; ValidateDocument calls GetDocument() again and sees them
            // only if the service returns the same instance.
            EditingDocumentViewModel viewModel = (EditingDocumentViewModel)GetBindingContext(_editingDocumentViewPart1Name);
            EditDocumentBasedOnViewModel(viewModel);

            if (ValidateDocument(_editingDocumentService.GetDocument()))
            {
                EditDocument();
            }
        }

        private bool ValidateDocument(Document document)
        {
            // Checks do not stop at the first failure, so each shows its own message; the
            // duplicate-name query is skipped when the name is empty. E.g. an empty name, with a
            // type that requires a contractor and a contractor whose IdTradingProgram is -1, shows
            // two messages and returns false.
            bool result = true;

            if (string.IsNullOrEmpty(document.Name))
            {
                result = false;

                DisplayInfo("Nie zdefiniowano nazwy dokumentu!", true);
            }
            else if(CheckIfDocumentWithTheSameNameExist(document))
            {
                result = false;

                DisplayInfo("Dokument o takiej nazwie już istnieje!", true);
            }

            if(CheckIfDocumentRequireExternalNumber(document) && !CheckIfExternalNumberWasSelected(document))
            {
                result = false;

                DisplayInfo("Dokument wymaga zdefiniowania numeru obcego!", true);
            }

            if (CheckIfDocumentRequireContractor(document) && !CheckIfContractorWasSelected(document))
            {
                result = false;

                DisplayInfo("Dokument wymaga zdefiniowania kontrahenta.", true);
            }

            if (CheckIfDocumentRequireDestinationWarehouse(document) && !CheckIfDestinationWarehoseWasSelected(document))
            {
                result = false;

                DisplayInfo("Dokument wymaga zdefiniowania magazynu docelowego.", true);
            }

            return result;
        }

        private bool CheckIfDocumentWithTheSameNameExist(Document document)
        {
            ServiceInfo info = new ServiceInfo();
            bool ifExist = _editingDocumentService.CheckIfDocumentExistByName(document.Name, ref info);

            // A failed query shows its error but still returns the service's answer, which decides
            // whether the name counts as taken.
            if (info.IsError)
            {
                DisplayInfo(string.Format("Wystąpił błąd podczas sprawdzania nazwy dokumentu.\n{0}", info.Error), true);
            }

            return ifExist;
        }

        private bool CheckIfExternalNumberWasSelected(Document document)
        {
            return !string.IsNullOrEmpty(document.ExternalNumber);
        }

        private bool CheckIfDocumentRequireExternalNumber(Document document)
        {
            // Reads flags from document.DocumentType, so a type must be set by this point.
            return document.DocumentType.RequireExternalNumber;
        }

        private bool CheckIfDocumentRequireDestinationWarehouse(Document document)
        {
            return document.DocumentType.RequireDestinationWarehouse;
        }

        private bool CheckIfDestinationWarehoseWasSelected(Document document)
        {
            // An IdTradingProgram of -1 marks that no destination warehouse was chosen;
            // CheckIfContractorWasSelected uses the same marker.
            return !(document.DestinationWarehouse.IdTradingProgram == -1);
        }

        private bool CheckIfDocumentRequireContractor(Document document)
        {
            return document.DocumentType.RequireContractor;
        }

        private bool CheckIfContractorWasSelected(Document document)
        {
            return !(document.Contractor.IdTradingProgram == -1);
        }

        private void EditDocument()
        {
            ServiceInfo info = new ServiceInfo();
            _editingDocumentService.EditDocument(ref info);

            // On error the page stays open with the message; CloseMainPage runs only after the
            // service reports no error.
            if (info.IsError)
            {
                DisplayInfo(info.Error, true);
                return;
            }

            CloseMainPage();
        }

        private void EditDocumentBasedOnViewModel(EditingDocumentViewModel viewModel)
        {
            // Overwrites all eight fields from the view model, empty values included, on the
            // object GetDocument returns.
            Document document = _editingDocumentService.GetDocument();
            document.Name = viewModel.Name;
            document.Subtitle = viewModel.Subtitle;
            document.Contractor = viewModel.Contractor;
            document.DocumentType = viewModel.Type;
            document.Warehouse = viewModel.Warehouse;
            document.DestinationWarehouse = viewModel.DestinationWarehouse;
            document.Comments = viewModel.Comments;
            document.ExternalNumber = viewModel.ExternalNumber;
        }

        public override void Init()
        {
        }
    }
}
