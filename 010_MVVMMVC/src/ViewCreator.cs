/*
 * Builds a view by reflection from the given assembly, passing the view model to a constructor
 * that takes it. When the result is a Windows Forms Control, it attaches BindingRefresher to it.
 */
using System.Reflection;
using MVVMMVC.Views;

namespace MVVMMVC
{
    public class ViewCreator
    {
        public static IView Create(Assembly assembly, string viewName, BaseViewModel viewModel)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            IView view = executingAssembly.CreateInstance(assembly, viewName, viewModel) as IView;
            if (view is System.Windows.Forms.Control)
            {
                BindingRefresher.Attach((System.Windows.Forms.Control)view, viewModel);
            }
            return view;
        }
    }
}
