/*
 * Base for view models. It raises PropertyChanged for bindings, offers a lazily built
 * ReturnCommand, and exposes a ReturnRequestEvent and activation hooks that the controller uses.
 */
using System.ComponentModel;

namespace MVVMMVC
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public delegate void ReturnRequestHandler();
        public event ReturnRequestHandler ReturnRequestEvent;
        
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The sender must implement this project's ICommand, otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        public void Execute(object sender, object parameter)
        {
           ((ICommand)sender).Execute(parameter);
        }

        public void Execute(object sender)
        {
            Execute(sender, null);
        }

        private ICommand _returnCommand;
        public ICommand ReturnCommand
        {
            get
            {
                // Built on first access and reused after that.
                if (_returnCommand == null)
                    _returnCommand = new ReturnCommand(this);
                return _returnCommand;
            }
        }

        public void InvokeReturnRequestEvent()
        {
            if (ReturnRequestEvent != null)
            {
                ReturnRequestEvent();
            }
        }

        /// <summary>
        /// BaseController calls this right after this model's view is displayed; DisActivated runs
        /// before another view replaces it or the page closes.
        /// </summary>
        public virtual void Activated()
        {
        }

        public virtual void DisActivated()
        {
        }
    }
}
