using System;

namespace ManagerNexoOnline.ClientApp
{
    class SplashScreenViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        private System.Threading.Timer _timer = null;
        ISplashScreenView _view;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private string _programVersion = string.Empty;

        public SplashScreenViewModel(ISplashScreenView view)
        {
            _view = view;
            ProgramVersion = string.Format("v.{0}", GetProgramVersion());

            _timer = new System.Threading.Timer(new System.Threading.TimerCallback(TimerTick), null, 1000, 100);  //1000 + 100*100 = 11000ms = 11sec is progress to show SplashScreen
        }

        private string GetProgramVersion()
        {
            return System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        int counter = 0;
        /// <summary>
        /// Runs on a thread-pool thread, so ChangeProgressValue must switch to the UI thread
        /// itself.
        /// </summary>
        public void TimerTick(object stateInfo)
        {
            // Ticks one to 101 report values 1 to 101; the following tick disposes the timer, so
            // the view never gets a value above 101.
            if (counter > 100)
            {
                _timer.Dispose();
            }
            else
            {
                counter++;
                _view.ChangeProgressValue(counter);
            }
        }

        public string ProgramVersion
        {
            get { return _programVersion; }
            set { _programVersion = value; OnPropertyChanged("ProgramVersion"); }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
