/*
 * Drives a paged screen for adding a product. It lazily creates its three commands and moves
 * between pages using the base class ordering of registered controls. Each time a page is
 * displayed through DisplayView, it recomputes whether Next and Previous are enabled. The
 * page-moving methods go through that override, so the button state follows the shown page. An add
 * request is passed on to subscribers through AddingProductRequestEvent.
 */
using MVVMMVC;
using System.Data.SqlServerCe;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.Main
{
    internal class AddingProductMainViewModel : MainViewModel
    {
        public delegate void AddingProductRequestHandler();
        public event AddingProductRequestHandler AddingProductRequestEvent;

        private ICommand _addingDocumentCommand;
        private ICommand _moveToNextPageCommand;
        private ICommand _moveToPreviousPageCommand;
        public bool _moveToNextPageEnabled;
        public bool _moveToPreviousPageEnabled;

        public AddingProductMainViewModel(IMainPage mainPage)
            : base(mainPage)
        {
        }

        public override void DisplayView(string viewName)
        {
            base.DisplayView(viewName);
            ButtonsMovingPageVisibility(viewName);
        }

        #region ViewModelCommands

        public ICommand AddingProductCommand
        {
            // Each command is built on first read and then reused. It receives this view model so
            // it can call back into it.
            get
            {
                if (_addingDocumentCommand == null)
                {
                    _addingDocumentCommand = new AddProductCommand(this);
                }
                return _addingDocumentCommand;
            }
        }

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

        #endregion

        #region ViewModelProperties

        public bool MoveToNextPageEnabled
        {
            get { return _moveToNextPageEnabled; }
            set
            {
                _moveToNextPageEnabled = value;
                // The string must match the property name exactly or bound controls will not
                // refresh.
                OnPropertyChanged("MoveToNextPageEnabled");
            }
        }

        public bool MoveToPreviousPageEnabled
        {
            get { return _moveToPreviousPageEnabled; }
            set
            {
                _moveToPreviousPageEnabled = value;
                OnPropertyChanged("MoveToPreviousPageEnabled");
            }
        }

        #endregion

        public void InvokeAddingDocumentRequestEvent()
        {
            // Checking for null avoids an exception when nothing has subscribed.
            if (AddingProductRequestEvent != null)
            {
                AddingProductRequestEvent();
            }
        }

        public void MoveToNextPage()
        {
            string nextViewKey = base.GetNextControlKey();
            // A null key means there is no page beyond the current one, and then nothing changes.
            if (nextViewKey != null)
            {
                DisplayView(nextViewKey);
            }       
        }

        public void MoveToPreviousPage()
        {
            string previousViewKey = base.GetPreviousControlKey();
            if (previousViewKey != null)
            {
                DisplayView(previousViewKey);
            }       
        }

        private void ButtonsMovingPageVisibility(string viewName)
        {
            // With no registered pages both buttons are off. Otherwise the first-page check runs
            // before the last-page check, so it takes precedence. For three pages A, B, C: A gives
            // Next on and Previous off, B gives both on, and C gives Next off and Previous on.
            if (base.GetControlsCount() > 0)
            {
                if (base.CheckIfControlIsFirst(viewName))
                {
                    MoveToNextPageEnabled = true;
                    MoveToPreviousPageEnabled = false;
                }

                else if (base.CheckIfControlIsLast(viewName))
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
