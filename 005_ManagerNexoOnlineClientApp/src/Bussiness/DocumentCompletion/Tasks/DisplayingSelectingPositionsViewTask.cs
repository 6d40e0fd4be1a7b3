/*
 * Creates the position-selection view in Init from the document's uncompleted positions and shows
 * it on Execute. The positions are read once, at Init; Execute does not reload them.
 */
using System.Collections.Generic;
using System.Linq;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Services;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    class DisplayingSelectingPositionsViewTask : BaseTaskPart
    {
        private IDocumentCompletionService _documentCompletionService;

        private readonly string _selectingPositionsViewName = "ManagerNexoOnline.ClientApp.Bussiness" +
                                                              ".DocumentCompletion.Views.SelectingPositionsView";

        public DisplayingSelectingPositionsViewTask(IDocumentCompletionService documentCompletionService)
        {
            // DisplaySelectingPositionsView is the third enum member, so this task's id is 2.
            this.TaskId = (int) DocumentCompletionTasks.DisplaySelectingPositionsView;
            _documentCompletionService = documentCompletionService;
        }

        public override void Execute(object[] parameters)
        {
            DisplayView(_selectingPositionsViewName);
        }

        public override void Init()
        {            
            // ToList materializes the service's sequence, so the view model holds a fixed list
            // rather than a query that runs again on each enumeration.
            CreateView(System.Reflection.Assembly.GetExecutingAssembly(),                
                        _selectingPositionsViewName, 
                        new SelectingPositionsViewModel(GetUncompletedPositions().ToList()));
        }

        private IEnumerable<Position> GetUncompletedPositions()
        {
            var info = new ServiceInfo();
            IEnumerable<Position> information = _documentCompletionService.GetUncompletedPositions(ref info);

            // An error is shown, but the returned sequence is still passed on to ToList in Init.
            if (info.IsError)
                DisplayInfo(info.Error, true);

            return information;
        }
    }
}
