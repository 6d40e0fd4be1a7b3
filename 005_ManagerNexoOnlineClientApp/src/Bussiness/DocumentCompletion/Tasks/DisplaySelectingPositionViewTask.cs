/*
 * Shows the document positions still to be completed, and turns a barcode scan or a list choice
 * into a selected position. Init must run first. It creates the view model, sets its page size
 * from the service, hooks three events and registers the view under its full type name. Each
 * Execute reloads the uncompleted positions and the progress text from the service, displays the
 * view, clears the barcode field and refreshes. A found position goes out through the
 * task-executed event with code 0, and Return sends code 3. An unknown barcode or a null choice
 * plays a sound and shows a message.
 */
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Services;
using MVVMMVC;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    internal class DisplaySelectingPositionViewTask : BaseTaskPart
    {
        private IDocumentCompletionService _documentCompletionService;
        
        private readonly string _selectingPositionViewFullNamespace =
            "ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views.SelectingPositionView";
        //-------------------------------------------------------------------------
        public DisplaySelectingPositionViewTask(IDocumentCompletionService documentCompletionService)
        {
            TaskId = 2;
            _documentCompletionService = documentCompletionService;
        }
        //-------------------------------------------------------------------------
        public override void Execute(object[] parameters)
        {
            var selectingPositionViewModel =
                (SelectingPositionViewModel)GetBindingContext(_selectingPositionViewFullNamespace);
            // Service errors are shown to the user, but whatever the service returned is still
            // assigned to the view.
            selectingPositionViewModel.Positions = GetUncompletedPositions();
            selectingPositionViewModel.CompletionProcessInfo = GetCompletionProcessInfo();

            DisplayView(_selectingPositionViewFullNamespace);
            // Every visit to the view starts with an empty barcode field.
            selectingPositionViewModel.ClearReadedBarcode();
            RefreshView(_selectingPositionViewFullNamespace);
        }
        //-------------------------------------------------------------------------
        private string GetCompletionProcessInfo()
        {

            var serviceInfo = new ServiceInfo();
            // The ref ServiceInfo carries any error back. The caller shows it and still uses the
            // returned text.
            var completionProcessInfo = _documentCompletionService.GetCompletionProcessInfo(ref serviceInfo);
            if (serviceInfo.IsError)
            {
                DisplayInfo(serviceInfo.Error, true);
            }
            return completionProcessInfo;
        }
        //-------------------------------------------------------------------------
        private IEnumerable<Position> GetUncompletedPositions()
        {
            var serviceInfo = new ServiceInfo();
            var uncompletedPositions = _documentCompletionService.GetUncompletedPositions(ref serviceInfo);
            if (serviceInfo.IsError)
            {
                DisplayInfo(serviceInfo.Error, true);
            }
            return uncompletedPositions;
        }
        //-------------------------------------------------------------------------
        public override void Init()
        {
            CreateSelectingPositionView();
        }
        //-------------------------------------------------------------------------
        private void CreateSelectingPositionView()
        {
            var selectingPositionViewModel = new SelectingPositionViewModel();
            // The page size is copied once, at creation, so later changes to the service setting
            // do not reach this view model.
            selectingPositionViewModel.PositionsQunatityOnPage = _documentCompletionService.PositionsQuantityOnPage;
            selectingPositionViewModel.BarcodeReadedEvent += BarcodeReaded;
            selectingPositionViewModel.PositionSelected += PositionSelected;
            selectingPositionViewModel.ReturnRequestEvent += ReturnRequestEvent;

            CreateView(Assembly.GetExecutingAssembly(), _selectingPositionViewFullNamespace, selectingPositionViewModel);
        }
        //-------------------------------------------------------------------------
        private void ReturnRequestEvent()
        {
            // Code 3 is this task's return outcome. The only other code it sends is 0, which
            // carries a position.
            InvokeTaskExecutedEvent(3);
        }
        //-------------------------------------------------------------------------
        public void BarcodeReaded(string barcode)
        {
            Position position = GetPositionByBarcode(barcode);
            PositionGetted(position);
        }
        //-------------------------------------------------------------------------
        public void PositionSelected(Position position)
        {
            PositionGetted(position);
        }
        //-------------------------------------------------------------------------
        private Position GetPositionByBarcode(string barcode)
        {
            var selectingPositionViewModel =
                (SelectingPositionViewModel) GetBindingContext(_selectingPositionViewFullNamespace);
            // Searches the positions loaded on the last Execute for the first one whose product
            // barcode equals the scanned text exactly. List.Find returns null when none match. The
            // copy into a List is needed because Positions is only IEnumerable, and the List
            // constructor throws if Positions is null.
            return new List<Position>(selectingPositionViewModel.Positions).
                Find(p => p.Product.Barcode == barcode);
        }
        //-------------------------------------------------------------------------
        private void PositionGetted(Position position)
        {
            // Scan and list selection both end here, so they share the same not-found handling.
            if (position != null)
            {
                InvokeTaskExecutedEvent(0, position);
            }
            else
            {
                PositionNotExistInfo();
            }
        }
        //-------------------------------------------------------------------------
        private void PositionNotExistInfo()
        {
            PlayNoFoundSound();
            DisplayInfo("Nie znaleziono pozycji na dokumencie!", true);

            // Whether the field is cleared on a miss is a service setting. Otherwise the scanned
            // text stays in the field.
            if (CheckIfShouldClearBarcodeField())
            {
                var selectingPositionViewModel =
                    (SelectingPositionViewModel)GetBindingContext(_selectingPositionViewFullNamespace);
                selectingPositionViewModel.ClearReadedBarcode();
            }
        }
        //-------------------------------------------------------------------------
        private bool CheckIfShouldClearBarcodeField()
        {
            return _documentCompletionService.ClearBarcodeIfPositionNotFound;
        }
        //-------------------------------------------------------------------------
        private void PlayNoFoundSound()
        {
            var sound = new Sound();
            sound.NoFound();
        }

    }
}
