/*
 * A view exposes its view model and can be told to redraw.
 */
namespace MVVMMVC.Views
{
    public interface IView
    {
        BaseViewModel BaseViewModel { get;}
        void RefreshView();
    }
}
