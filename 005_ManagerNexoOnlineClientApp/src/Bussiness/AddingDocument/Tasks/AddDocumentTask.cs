/*
 * Turns the data entered on the first add-document screen into a Document and saves it through the
 * adding-document service. Execute reads the screen's view model, copies its fields into a new
 * Document, runs every validation rule and calls the service only when all of them pass; on
 * success the main page is closed, on failure the page stays open with messages shown. Validation
 * checks the name, whether a document with that name already exists (a service call), and the
 * external number, contractor and destination warehouse that the chosen document type demands.
 */
using ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.Services.AddingDocument;
using MVVMMVC;
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Tasks
{
    class AddDocumentTask : BaseTaskPart
    {
        // fields
        private IAddingDocumentService _addingDocumentService;
        /// <summary>
        /// Full type name of the first add-document view, used as the key to look up its binding
        /// context (the view model).
        /// </summary>
        private readonly string _addingDocumentViewPart1Name = "ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.Views.AddingDocumentViewPart1";
        // c-tors
        public AddDocumentTask(IAddingDocumentService addingDocumentService)
        {
            // The task registers under the AddDocument id so the task framework can route requests
            // to it.
            TaskId = (int)AddingDocumentTasks.AddDocument;
            _addingDocumentService = addingDocumentService;
        }
        // methods
        public override void Execute(object[] parameters)
        {
            AddingDocumentViewModel _viewModel = (AddingDocumentViewModel)GetBindingContext(_addingDocumentViewPart1Name);
            Document _document = CreateDocumentBasedOnViewModel(_viewModel);
            // The service is only called once every rule has passed; otherwise the user just sees
            // the messages.
            if (ValidateDocument(_document))
            {
                CreateDocument(_document);
            }
        }
        private bool ValidateDocument(Document document)
        {
            // Rules do not return early: each failing rule clears the flag and shows its own
            // message, so several messages can appear in one attempt.
            bool _validated = true;

            // The duplicate-name lookup only runs when a name exists, so an empty name never
            // reaches the service.
            if(string.IsNullOrEmpty(document.Name))
            {
                _validated = false;
                DisplayInfo("Nie zdefiniowano nazwy dokumentu!", true);
            }
            else if (CheckIfDocumentWithTheSameNameExist(document))
            {
                _validated = false;
                DisplayInfo("Dokument o takiej nazwie już istnieje!", true);
            }
            // An external number is checked only when the document type requires one; an empty or
            // null ExternalNumber then fails.
            if (CheckIfDocumentRequireExternalNumber(document) 
                && !CheckIfExternalNumberWasSelected(document))
            {
                _validated = false;
                DisplayInfo("Dokument wymaga zdefiniowania numeru obcego!", true);
            }
            // A contractor counts as missing when its IdTradingProgram is still -1.
            if (CheckIfDocumentRequireContractor(document)
                    && !CheckIfContractorWasSelected(document))
            {
                _validated = false;
                DisplayInfo("Dokument wymaga zdefiniowania kontrahenta.", true);

            }
            // A destination warehouse counts as missing when its IdTradingProgram is still -1, the
            // Warehouse constructor's default.
            if (CheckIfDocumentRequireDestinationWarehouse(document)
                    && !CheckIfDestinationWarehoseWasSelected(document))
            {
                _validated = false;
                DisplayInfo("Dokument wymaga zdefiniowania magazynu docelowego.", true);
            }

            return _validated;
        }
        private bool CheckIfDocumentWithTheSameNameExist(Document document)
        {
            ServiceInfo _serviceInfo = new ServiceInfo();
            // The service reports errors through the ref ServiceInfo; on an error the message is
            // shown but the returned flag is still passed on, so validation then decides from that
            // value.
            bool _documentExist = _addingDocumentService.CheckIfDocumentExistByName(document.Name, ref _serviceInfo);
            if (_serviceInfo.IsError)
            {
                string errorInfo = string.Format("Wystąpił błąd podczas sprawdzania nazwy dokumentu.\n{0}", _serviceInfo.Error);
                DisplayInfo(errorInfo, true);
            }
            return _documentExist;
        }
        private bool CheckIfExternalNumberWasSelected(Document document)
        {
            return !string.IsNullOrEmpty(document.ExternalNumber);
        }
        private bool CheckIfDocumentRequireExternalNumber(Document document)
        {
            return document.DocumentType.RequireExternalNumber;
        }
        private bool CheckIfDocumentRequireDestinationWarehouse(Document document)
        {
            return document.DocumentType.RequireDestinationWarehouse;
        }
        private bool CheckIfDestinationWarehoseWasSelected(Document document)
        {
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
        private void CreateDocument(Document document)
        {
            ServiceInfo _serviceInfo = new ServiceInfo();
            // Success is judged only by ServiceInfo.IsError; on an error the message is shown and
            // the page is left open for correction.
            _addingDocumentService.AddDocument(document, ref _serviceInfo);
            if (_serviceInfo.IsError)
            {
                DisplayInfo(_serviceInfo.Error, true);
                return;
            }
            // Closing the page is the last step and happens only after a successful save.
            CloseMainPage();
        }
        private Document CreateDocumentBasedOnViewModel(AddingDocumentViewModel viewModel)
        {
            // Only the listed fields are copied; Id and IdTradingProgram stay -1, Completion stays
            // false and Positions stays the empty list from the Document constructor.
            Document document = new Document
                {
                    Name = viewModel.Name,
                    Subtitle = viewModel.Subtitle,
                    Contractor = viewModel.Contractor,
                    DocumentType = viewModel.Type,
                    Warehouse = viewModel.Warehouse,
                    DestinationWarehouse = viewModel.DestinationWarehouse,
                    Comments = viewModel.Comments,
                    ExternalNumber = viewModel.ExternalNumber
                };
            return document;
        }
        public override void Init()
        { }
    }
}
