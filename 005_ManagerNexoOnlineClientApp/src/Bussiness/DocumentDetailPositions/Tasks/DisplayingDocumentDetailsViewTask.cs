/*
 * Shows a document's positions and handles the view model's edit and delete requests. An edit
 * hands the chosen position on through the task-executed event. A delete goes to the service and
 * then reruns Execute to refresh the list. A null position in either request only shows a message.
 */
using System.Collections.Generic;

using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.DocumentDetailsPositions;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Tasks
{
    /// <summary>
    /// Builds the positions view once in Init; Execute loads the document's positions again each
    /// time, because editing a position comes back here.
    /// </summary>
    class DisplayingDocumentDetailsViewTask : BaseTaskPart
    {
        private IDocumentDetailsPositionsService _documentDetailsPositionsService;

        private readonly string _documentDetailsViewName = "ManagerNexoOnline.ClientApp.Bussiness" +
                                                           ".DocumentDetailPositions.Views.DocumentsDetailsPositionsView";

		public DisplayingDocumentDetailsViewTask(IDocumentDetailsPositionsService documentDetailsPositionsService)
		{
			this.TaskId = (int)DocumentDetailsPositionsTasks.DisplayDocumentDetailsView;

			_documentDetailsPositionsService = documentDetailsPositionsService;	
		}

        public override void Execute(object[] parameters)
        {
            // The view model is fetched back from the view created in Init, so Init must run
            // first. The cast fails if a binding context of another type is registered under this
            // name.
            var viewModel = (DocumentsDetailsPositionsViewModel)GetBindingContext(_documentDetailsViewName);
            viewModel.Positions = GetPositions();

            DisplayView(_documentDetailsViewName);
            // Refreshing after display makes the already-built view redraw with the Positions just
            // assigned.
            RefreshView(_documentDetailsViewName);
        }

        public override void Init()
        {
            // The list display setting (symbol, name or a combination) is read once here, not on
            // each Execute.
            var viewModel = new DocumentsDetailsPositionsViewModel(_documentDetailsPositionsService.GetDisplayingProductsSettings());
            viewModel.EditPositionRequestEvent += EditPositionRequestEvent;
            viewModel.DeletePositionRequestEvent += DeletePositionRequestEvent;

            CreateView(System.Reflection.Assembly.GetExecutingAssembly(), 
				   _documentDetailsViewName,
                    viewModel);
        }

        private void EditPositionRequestEvent(Position position)
        {
            if (position != null)
            {
                // The position travels as the event parameter, and the EditPosition id tells the
                // listener which step follows.
                InvokeTaskExecutedEvent((int)DocumentDetailsPositionsTasks.EditPosition, position);
            }
            else
            {
                DisplayInfo("Nie wybrano pozycji", true);
            }
        }

        private void DeletePositionRequestEvent(Position position)
        {
            if (position == null)
            {
                DisplayInfo("Nie wybrano pozycji", true);
                return;
            }

            var info = new ServiceInfo();
            // On failure the list is not reloaded, and the position stays displayed.
            _documentDetailsPositionsService.DeletePosition(position, ref info);

            if (info.IsError)
            {
                DisplayInfo(info.Error, true);
                return;
            }

            // The list is loaded again so the deleted position disappears.
            Execute(null);
        }

        private ICollection<Position> GetPositions()
        {
            var info = new ServiceInfo();

            ICollection<Position> positions = _documentDetailsPositionsService.GetPositions(ref info);

            // The error is shown, but the returned positions still go into the view model.
            if (info.IsError)
                DisplayInfo(info.Error, true);

            return positions;
        }
    }
}
