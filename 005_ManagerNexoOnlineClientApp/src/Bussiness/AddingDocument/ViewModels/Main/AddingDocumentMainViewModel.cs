/*
 * Main view model of a multi-page document-entry wizard: it tracks the page shown and exposes
 * commands that move between pages or ask for the document to be added. Every page switch goes
 * through DisplayView. After the base class shows the view, it recomputes the enabled flags of the
 * next and previous buttons from the page's position. Each command is created lazily, one instance
 * apiece, and is given this view model. Adding a document is only signalled through
 * AddingDocumentRequestEvent; the work is done by its subscribers.
 */
using MVVMMVC;
using System.Windows.Forms;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingDocument.ViewModels.Main
{
    internal class AddingDocumentMainViewModel : MainViewModel
    {
        public delegate void AddingDocumentRequestHandler();
        /// <summary>
        /// Raised only by InvokeAddingDocumentRequestEvent. Handlers get no arguments.
        /// </summary>
        public event AddingDocumentRequestHandler AddingDocumentRequestEvent;

        private ICommand _addingDocumentCommand;
        private ICommand _moveToNextPageCommand;
        private ICommand _moveToPreviousPageCommand;
        /// <summary>
        /// Backing fields for the two enabled flags. Writing them directly skips PropertyChanged,
        /// so bound buttons would not update; set them through the properties instead.
        /// </summary>
        public bool _moveToNextPageEnabled;
        public bool _moveToPreviousPageEnabled;

        public AddingDocumentMainViewModel(IMainPage mainPage)
            : base(mainPage)
        {
        }
        //-------------------------------------------------------------------------
        public override void DisplayView(string viewName)
        {
            // The flags are recomputed after the base class switches the view. Because
            // MoveToNextPage and MoveToPreviousPage also go through here, the buttons stay in step
            // on every navigation path.
            base.DisplayView(viewName);
            ButtonsMovingPageVisibility(viewName);
        }
        //-------------------------------------------------------------------------
        public ICommand AddingDocumentCommand
        {
            get
            {
                // Created on first access and reused afterwards, so every binding sees the same
                // command instance.
                if (_addingDocumentCommand == null)
                {
                    _addingDocumentCommand = new AddingDocumentCommand(this);
                }
                return _addingDocumentCommand;
            }
        }
        //-------------------------------------------------------------------------
        public ICommand MoveToNextPageCommand
        {
            get
            {
                if (_moveToNextPageCommand == null)
                {
                    _moveToNextPageCommand = new MoveToNextPageCommand(this);
                }
                return _moveToNextPageCommand;
            }
        }
        //-------------------------------------------------------------------------
        public ICommand MoveToPreviousPageCommand
        {
            get
            {
                if (_moveToPreviousPageCommand == null)
                {
                    _moveToPreviousPageCommand = new MoveToPreviousPageCommand(this);
                }
                return _moveToPreviousPageCommand;
            }
        }
        //-------------------------------------------------------------------------
        public bool MoveToNextPageEnabled
        {
            get { return _moveToNextPageEnabled; }
            set
            {
                _moveToNextPageEnabled = value;
                // The string must match the property name exactly, or bindings will not pick up
                // the change.
                OnPropertyChanged("MoveToNextPageEnabled");
            }
        }
        //-------------------------------------------------------------------------
        public bool MoveToPreviousPageEnabled
        {
            get { return _moveToPreviousPageEnabled; }
            set
            {
                _moveToPreviousPageEnabled = value;
                OnPropertyChanged("MoveToPreviousPageEnabled");
            }
        }
        //-------------------------------------------------------------------------
        public void InvokeAddingDocumentRequestEvent()
        {
            // The null check avoids a NullReferenceException when no handler is attached; in that
            // case nothing happens.
            if (AddingDocumentRequestEvent != null)
            {
                AddingDocumentRequestEvent();
            }
        }
        //-------------------------------------------------------------------------
        public void MoveToNextPage()
        {
            // When GetNextControlKey returns null, the current view stays as it is and the button
            // flags are not touched.
            string nextViewName = GetNextControlKey();
            if (nextViewName != null)
            {
                DisplayView(nextViewName);
            }
        }
        //-------------------------------------------------------------------------
        public void MoveToPreviousPage()
        {
            // When GetPreviousControlKey returns null, the current view stays and no wrap-around
            // is attempted.
            string previousViewName = GetPreviousControlKey();
            if (previousViewName != null)
            {
                DisplayView(previousViewName);
            }
        }
        //-------------------------------------------------------------------------
        private void ButtonsMovingPageVisibility(string viewName)
        {
            // With no controls registered, both buttons are disabled. Otherwise the first page
            // enables only Next, the last only Previous, and any middle page both. For example,
            // with three pages the second enables both buttons.
            if (GetControlsCount() > 0)
            {
                // The first-page test runs before the last-page test. A view for which both checks
                // hold therefore gets Next enabled and Previous disabled.
                if (CheckIfControlIsFirst(viewName))
                {
                    MoveToNextPageEnabled = true;
                    MoveToPreviousPageEnabled = false;
                }
                else if (CheckIfControlIsLast(viewName))
                {
                    MoveToNextPageEnabled = false;
                    MoveToPreviousPageEnabled = true;
                }
                else
                {
                    MoveToNextPageEnabled = true;
                    MoveToPreviousPageEnabled = true;
                }
            }
            else
            {
                MoveToNextPageEnabled = false;
                MoveToPreviousPageEnabled = false;
            }
        }
    }
}
