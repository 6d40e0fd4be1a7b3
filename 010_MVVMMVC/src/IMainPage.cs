/*
 * What the main page must offer MainViewModel: showing views, message and query dialogs, and
 * closing.
 */
using MVVMMVC.Views;
using System.Windows.Forms;

namespace MVVMMVC
{
    public interface IMainPage
    {
        void DisplayView(IView view);
        void SetViewModel(MainViewModel viewModel);
        void CloseMainPage();
        void DisplayInfo(string message, bool isError);
        DialogResult DisplayQuery(string query);
    }
}
