/*
 * Main view model for the documents area: it exposes three commands and three matching request
 * events that a controller or page can subscribe to. Each command property builds its command on
 * first read, passing this view model to it, and returns the same instance afterwards. Each Invoke
 * method raises its event only when a handler is attached, so calling it with no subscribers does
 * nothing.
 */
#region Using directives

using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.Controller;

#endregion

namespace ManagerNexoOnline.ClientApp.Bussiness.Documents
{
    public class DocumentsMainViewModel : MainViewModel
    {
        #region Commands

        #region DisplayDocumentsListCommand

        private ICommand _displayDocumentsListCommand;

        public ICommand DisplayDocumentsListCommand
        {
            get
            {
                // Lazy creation: the first get builds the command, and later gets return the
                // cached one.
                if (this._displayDocumentsListCommand == null)
                {
                    this._displayDocumentsListCommand = new DisplayDocumentsListCommand(this);
                }

                return this._displayDocumentsListCommand;
            }
        }

        #endregion


        #region DisplayDocumentDetailsCommand

        private ICommand _displayDocumentDetailsCommand;

        public ICommand DisplayDocumentDetailsCommand
        {
            get
            {
                if (this._displayDocumentDetailsCommand == null)
                {
                    this._displayDocumentDetailsCommand = new DisplayDocumentDetailsCommand(this);
                }

                return this._displayDocumentDetailsCommand;
            }
        }

        #endregion


        #region AddDocumentCommand

        private ICommand _addDocumentCommand;

        public ICommand AddDocumentCommand
        {
            get
            {
                if (this._addDocumentCommand == null)
                {
                    this._addDocumentCommand = new AddDocumentCommand(this);
                }

                return this._addDocumentCommand;
            }
        }

        #endregion

        #endregion



        #region DisplayDocumentsListRequestEvent

        /// <summary>
        /// Parameterless handler, so the request carries no data and a subscriber must read any
        /// state it needs from elsewhere.
        /// </summary>
        public delegate void DisplayDocumentsListRequestHandler();

        public event DisplayDocumentsListRequestHandler DisplayDocumentsListRequestEvent;


        public void InvokeDisplayDocumentsListRequestEvent()
        {
            // The null check skips raising when nobody has subscribed, which would otherwise throw
            // NullReferenceException.
            if (DisplayDocumentsListRequestEvent != null)
            {
                DisplayDocumentsListRequestEvent();
            }
        }

        #endregion


        #region DisplayDocumentDetailsRequestEvent

        public delegate void DisplayDocumentDetailsRequestHandler();

        public event DisplayDocumentDetailsRequestHandler DisplayDocumentDetailsRequestEvent;


        public void InvokeDisplayDocumentDetailsRequestEvent()
        {
            if (DisplayDocumentDetailsRequestEvent != null)
            {
                DisplayDocumentDetailsRequestEvent();
            }
        }

        #endregion


        #region AddDocument

        public delegate void AddDocumentRequestHandler();

        public event AddDocumentRequestHandler AddDocumentRequestEvent;

        /// <summary>
        /// Same pattern as the other two Invoke methods: with no subscribers, no call is made.
        /// </summary>
        public void InvokeAddDocumentRequestEvent()
        {
            if (AddDocumentRequestEvent != null)
            {
                AddDocumentRequestEvent();
            }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// The main page is handed to the MainViewModel base; no extra state is set here.
        /// </summary>
        public DocumentsMainViewModel(IMainPage mainPage)
            : base(mainPage)
        {
        }

        #endregion
    }
}
