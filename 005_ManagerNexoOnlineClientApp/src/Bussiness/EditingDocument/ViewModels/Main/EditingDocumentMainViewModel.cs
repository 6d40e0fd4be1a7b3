/*
 * Main view model for document editing that adds page navigation and an editing-request event to
 * MainViewModel. DisplayView shows a view through the base class and then recomputes which of the
 * next and previous buttons are enabled; MoveToNextPage and MoveToPreviousPage both go through it.
 * The three commands are created lazily, and each is given this view model. The two Enabled
 * properties raise change notifications so bound buttons update. EditingDocumentRequestEvent is
 * raised only from InvokeEditingDocumentRequestEvent, which does nothing when no handler is
 * attached.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.EditingDocument.ViewModels.Main
{
    using MVVMMVC;

    internal class EditingDocumentMainViewModel : MainViewModel
    {
        public delegate void EditingDocumentRequestHandler();

        public event EditingDocumentRequestHandler EditingDocumentRequestEvent;

        ICommand _editingDocumentCommand;
        ICommand _moveToNextPageCommand;
        ICommand _moveToPreviousPageCommand;

        public bool _moveToNextPageEnabled;
        public bool _moveToPreviousPageEnabled;

        public EditingDocumentMainViewModel(IMainPage mainPage)
            : base(mainPage)
        {
        }

        /// <summary>
        /// The base call comes first so the button states are computed for the view that is now
        /// shown.
        /// </summary>
        public override void DisplayView(string viewName)
        {
            base.DisplayView(viewName);
            this.ButtonsMovingPageVisibility(viewName);
        }

        public ICommand EditingDocumentCommand
        {
            get
            {
                // Created on first read and then reused, so every binding gets the same command
                // instance.
                if (_editingDocumentCommand == null)
                    _editingDocumentCommand = new EditingDocumentCommand(this);
                return _editingDocumentCommand;
            }
        }

        public ICommand MoveToNextPageCommand
        {
            get
            {
                if (_moveToNextPageCommand == null)
                    _moveToNextPageCommand = new MoveToNextPageCommand(this);
                return _moveToNextPageCommand;
            }
        }

        public ICommand MoveToPreviousPageCommand
        {
            get
            {
                if (_moveToPreviousPageCommand == null)
                    _moveToPreviousPageCommand = new MoveToPreviousPageCommand(this);
                return _moveToPreviousPageCommand;
            }
        }

        public bool MoveToNextPageEnabled
        {
            get { return this._moveToNextPageEnabled; }
            set
            {
                _moveToNextPageEnabled = value;
                base.OnPropertyChanged("MoveToNextPageEnabled");
            }
        }

        public bool MoveToPreviousPageEnabled
        {
            get { return this._moveToPreviousPageEnabled; }
            set
            {
                _moveToPreviousPageEnabled = value;
                base.OnPropertyChanged("MoveToPreviousPageEnabled");
            }
        }

        public void InvokeEditingDocumentRequestEvent()
        {
            if (EditingDocumentRequestEvent != null)
                this.EditingDocumentRequestEvent();
        }

        public void MoveToNextPage()
        {
            // When the base returns null, no view is shown and the button states stay as they
            // were.
            string key = base.GetNextControlKey();
            if (key != null)
                this.DisplayView(key);
        }

        public void MoveToPreviousPage()
        {
            string key = base.GetPreviousControlKey();
            if (key != null)
                this.DisplayView(key);
        }

        /// <summary>
        /// With views A, B and C registered, showing A enables only next, B enables both and C
        /// enables only previous; with no views registered, both are disabled. A view reported as
        /// both first and last takes the first branch, which leaves next enabled and previous
        /// disabled.
        /// </summary>
        private void ButtonsMovingPageVisibility(string viewName)
        {
            if (this.GetControlsCount() > 0)
            {
                if (this.CheckIfControlIsFirst(viewName))
                {
                    this.MoveToNextPageEnabled = true;
                    this.MoveToPreviousPageEnabled = false;
                    return;
                }
                else if (this.CheckIfControlIsLast(viewName))
                {
                    this.MoveToNextPageEnabled = false;
                    this.MoveToPreviousPageEnabled = true;
                    return;
                }
                else
                {
                    this.MoveToNextPageEnabled = true;
                    this.MoveToPreviousPageEnabled = true;
                    return;
                }
            }
            this.MoveToNextPageEnabled = false;
            this.MoveToPreviousPageEnabled = false;
        }
    }
}
