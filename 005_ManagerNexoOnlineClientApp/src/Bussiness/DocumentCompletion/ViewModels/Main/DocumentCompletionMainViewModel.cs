/*
 * Main view model of the document-completion screen. It holds the bound title and a flag for
 * whether the document may be realised, and its two commands lead to the
 * RealiseDocumentRequestEvent and ExitRequestEvent events for whoever subscribes.
 */
using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.Main
{
    public class DocumentCompletionMainViewModel : MainViewModel
    {
        public delegate void RealiseDocumentRequestHandler();
        public event RealiseDocumentRequestHandler RealiseDocumentRequestEvent;

        public delegate void ExitRequestHandler();
        public event ExitRequestHandler ExitRequestEvent;

        public string _title;
        public bool _documentCanBeRealise;

        private ICommand _realiseDocumentCommand;
        private ICommand _exitCommand;

        public DocumentCompletionMainViewModel(IMainPage mainPage) : base(mainPage)
        {
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// The setter raises a change notification even when the value is unchanged, so bound
        /// controls refresh on each assignment.
        /// </summary>
        public bool DocumentCanBeRealise
        {
            get
            {
                return _documentCanBeRealise;
            }
            set
            {
                _documentCanBeRealise = value;
                OnPropertyChanged("DocumentCanBeRealise");
            }
        }

        /// <summary>
        /// Created on first read and reused; the command receives this instance so that it can
        /// reach this view model.
        /// </summary>
        public ICommand RealiseDocumentCommand
        {
            get
            {
                if (_realiseDocumentCommand == null)
                {
                    _realiseDocumentCommand = new RealiseDocumentCommand(this);
                }

                return _realiseDocumentCommand;
            }
        }

        public ICommand ExitCommand
        {
            get
            {
                if (_exitCommand == null)
                {
                    _exitCommand = new ExitCommand(this);
                }

                return _exitCommand;
            }
        }

        /// <summary>
        /// Raises the event only when at least one handler is attached; otherwise the request is
        /// dropped without notice.
        /// </summary>
        internal void InvokeRealiseDocumentEvent()
        {
            if (RealiseDocumentRequestEvent != null)
                RealiseDocumentRequestEvent();
        }

        internal void InvokeExitEvent()
        {
            if (ExitRequestEvent != null)
                ExitRequestEvent();
        }
    }
}
