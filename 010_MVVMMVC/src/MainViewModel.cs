/*
 * Keeps the created views by name and drives the main page. It shows, refreshes and looks up views
 * through a ViewsManager, which also tracks the active view, and it passes dialogs and closing on
 * to the page. Navigation queries return keys in name order from that manager.
 */
using MVVMMVC.Views;
using System.Windows.Forms;

namespace MVVMMVC
{
    public abstract class MainViewModel : BaseViewModel
    {
        private IMainPage _mainPage;
        private ViewsManager _viewsManager;

        public MainViewModel(IMainPage mainPage)
        {
            _mainPage = mainPage;
            _viewsManager = new ViewsManager();
            // The page receives this object while the derived constructor body has not yet run.
            _mainPage.SetViewModel(this);
        }
        
        public virtual void DisplayView(string viewName)
        {
            IView view = _viewsManager.GetByName(viewName);
            _mainPage.DisplayView(view);
            // The active key changes only after the page has shown the view; an unknown name
            // throws KeyNotFoundException before either step happens.
            _viewsManager.SetActiveItem(viewName);
        }

        public virtual void RefreshView(string viewName)
        {
            IView view = _viewsManager.GetByName(viewName);
            view.RefreshView();
        }

        public void RefreshCurrentView()
        {
            IView view = _viewsManager.GetActiveItem();
            if (view != null)
            {
                view.RefreshView();
            }
        }

        public void CreateView(System.Reflection.Assembly assmebly, string viewName, BaseViewModel viewModel)
        {
            // The result is null when no constructor fits or the type is not an IView, and it is
            // stored as null. A duplicate name throws ArgumentException from SortedList.Add.
            IView view = ViewCreator.Create(assmebly, viewName, viewModel);
            _viewsManager.Add(viewName, view);
        }

        public string GetNextControlKey()
        {
            return _viewsManager.GetNextControlKey();
        }

        public string GetActiveControlKey()
        {
            return _viewsManager.GetActiveControlKey();
        }

        public string GetPreviousControlKey()
        {
            return _viewsManager.GetPreviousControlKey();
        }

        public bool CheckIfControlIsFirst(string viewName)
        {
            return _viewsManager.CheckIfControlIsFirst(viewName);
        }

        public bool CheckIfControlIsLast(string viewName)
        {
            return _viewsManager.CheckIfControlIsLast(viewName);
        }

        public int GetControlsCount()
        {
            return _viewsManager.GetControlsCount();
        }

        public void CloseMainPage()
        {
            _mainPage.CloseMainPage();
        }

        public void DisplayInfo(string message, bool isError)
        {
            _mainPage.DisplayInfo(message, isError);
        }

        public DialogResult DisplayQuery(string query)
        {
            return _mainPage.DisplayQuery(query);
        }

        /// <summary>
        /// Reads the view's BaseViewModel; an unknown name throws KeyNotFoundException.
        /// </summary>
        public BaseViewModel GetBindingContext(string viewName)
        {
            return _viewsManager.GetByName(viewName).BaseViewModel;
        }
    }
}
