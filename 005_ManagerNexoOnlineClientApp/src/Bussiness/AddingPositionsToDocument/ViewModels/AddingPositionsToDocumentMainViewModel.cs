using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels
{
    /// <summary>
    /// Main view model for adding positions; it only carries the title, the name of the document.
    /// </summary>
    public class AddingPositionsToDocumentMainViewModel : MainViewModel
    {
        private string _title;

        public AddingPositionsToDocumentMainViewModel(IMainPage mainPage)
            : base(mainPage)
        {
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        public void UpdateData(string title)
        {
            Title = title;
        }
    }
}
