/*
 * View model for the documents list. It owns a return command and a realise command, creates its
 * own list panel view, and keeps a server repository for documents. The realise command calls back
 * into this class, which raises RealiseDocumentRequest for whoever subscribed.
 */
using System;
using ManagerNexoOnline.ClientApp.BazaDanych;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

using ManagerNexoOnline.ClientApp.UI;
using ManagerNexoOnline.ClientApp.Klasy;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.Views;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractor.ViewModels;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using ManagerNexoOnline.ClientApp.Bussiness.MainPage.ViewModels;

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels
{
    public class DocumentsListViewModel : BaseViewModel
    {
        /// <summary>
        /// Raised when the user asks to realise a document; the handler decides what happens next.
        /// </summary>
        public event EventHandler RealiseDocumentRequest;
        public void InvokeRealiseDocumentRequestEvent()
        {
            // The null check skips raising when nobody has subscribed.
            if (RealiseDocumentRequest != null) RealiseDocumentRequest.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The commands are created first, then the DocumentsListPanel, which receives this view
        /// model.
        /// </summary>
        public DocumentsListViewModel()
        {
            ReturnCommand = new ReturnCommand(this);
            RealiseDocumentCommand = new RealiseDocumentCommand(this);

            ViewDocument = new Documents.Views.DocumentsListPanel(this);
            DocumentsService = new DocumentsServerRepository();
        }

        #region CommandsProperties

        private ICommand _realiseDocumentCommand;
        public ICommand RealiseDocumentCommand
        {
            get { return _realiseDocumentCommand; }
            private set { _realiseDocumentCommand = value; }
        }

        #endregion

        private IView _viewDocument;
        public IView ViewDocument { get { return _viewDocument; } set { _viewDocument = value; } }

        /// <summary>
        /// The repository is held privately and created in the constructor.
        /// </summary>
        private IDocumentsServerRepository _documentsService;
        private IDocumentsServerRepository DocumentsService { get { return _documentsService; } set { _documentsService = value; } }
    }
}
