/*
 * Loads the documents once in Init and builds the list view from them. Execute only shows that
 * view, so documents added later do not appear through this task.
 */
using System.Collections.Generic;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels.DocumentsList;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.Documents;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Tasks
{
    class DisplayingDocumentsListViewTask : BaseTaskPart
    {
        private IDocumentsService _documentsService;

        /// <summary>
        /// Full view type name, used as the key by both CreateView and DisplayView.
        /// </summary>
        private readonly string _documentsListViewName = "ManagerNexoOnline.ClientApp.Bussiness" +
                                                         ".Documents.Views.DocumentsListView";

        public DisplayingDocumentsListViewTask(IDocumentsService documentsService)
		{   
			this.TaskId = (int)DocumentsTasks.DisplayDocumentsList;

			_documentsService = documentsService;	 
		}

        public override void Execute(object[] parameters)
        {
            DisplayView(_documentsListViewName);
        }

        public override void Init()
        {
            var info = new ServiceInfo();
            // A failed load shows the error, but the view is still created with whatever sequence
            // came back, so the screen exists even after an error.
            IEnumerable<Document> documents = _documentsService.GetDocuments(ref info);
            
            if (info.IsError)
                DisplayInfo(info.Error, true);

            CreateView(System.Reflection.Assembly.GetExecutingAssembly(),
					_documentsListViewName, 
                    new DocumentsListViewModel(documents));
           
        }
    }
}
