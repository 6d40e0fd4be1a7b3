using System.Collections.Generic;

using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.ViewModels.DocumentsDetailsPositions;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.DocumentDetailsPositions;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Tasks
{
    /// <summary>
    /// Loads the document's positions once in Init; Execute only shows the view that was already
    /// built.
    /// </summary>
    class DisplayingDocumentDetailsViewTask : BaseTaskPart
    {
        private IDocumentDetailsPositionsService _documentDetailsPositionsService;

        private readonly string _documentDetailsViewName = "ManagerNexoOnline.ClientApp.Bussiness" +
                                                           ".DocumentDetailPositions.Views.DocumentDetailsView";

		public DisplayingDocumentDetailsViewTask(IDocumentDetailsPositionsService documentDetailsPositionsService)
		{
			this.TaskId = (int)DocumentDetailsPositionsTasks.DisplayDocumentDetailsView;

			_documentDetailsPositionsService = documentDetailsPositionsService;	
		}

        public override void Execute(object[] parameters)
        {
           DisplayView(_documentDetailsViewName);         
        }

        public override void Init()
        {
            ICollection<Position> positions = GetPositions();

            CreateView(System.Reflection.Assembly.GetExecutingAssembly(), 
				   _documentDetailsViewName,
                    new DocumentDetailsPositionsViewModel(positions));
        }

        private ICollection<Position> GetPositions()
        {
            var info = new ServiceInfo();

            ICollection<Position> positions = _documentDetailsPositionsService.GetPositions(ref info);

            // The error is shown, but the returned positions, possibly null, still go into the
            // view model.
            if (info.IsError)
                DisplayInfo(info.Error, true);

            return positions;
        }
    }
}
