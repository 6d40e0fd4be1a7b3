/*
 * Windows Forms base for the main page. It receives its view model, clears the wait cursor, shows
 * info and yes/no/cancel queries in a modal cMessageBox, and closes itself on request. Derived
 * forms override InitControls and DisplayView.
 */
using System.Windows.Forms;
using CustomMessageBox;

namespace MVVMMVC.Views
{
    public class BaseMainPage : Form, IMainPage
    {
        protected MainViewModel _viewModel;

        public void SetViewModel(MainViewModel viewModel)
        {
            _viewModel = viewModel;
            // InitControls runs before BindingRefresher.Attach, so the controls built there
            // already exist when the form is attached.
            InitControls();
            BindingRefresher.Attach(this, viewModel);
        }
        
        public virtual void InitControls()
        {
        }

        public virtual void DisplayView(IView view)
        {

        }

        public void CloseMainPage()
        {
            Close();
        }

        public void DisplayInfo(string message, bool isError)
        {
            HideCursor();
            string titleMessage = "Info";
            if (isError)
            {
                // Errors replace the default title; the body text is the same either way.
                titleMessage = "Błąd";
            }
            using (cMessageBox msg = new cMessageBox(message, MessageBoxButtons.OK, titleMessage))
            {
                msg.ShowDialog();
            }
        }

        public DialogResult DisplayQuery(string query)
        {
            HideCursor();
            using (cMessageBox msg = new cMessageBox(query, MessageBoxButtons.YesNoCancel, "Pytanie"))
            {
                // The box is disposed after ShowDialog returns, and its result goes straight back
                // to the caller.
                return msg.ShowDialog();
            }
        }

        public void ShowCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
        }

        public void HideCursor()
        {
            // Only the wait cursor goes: Cursor.Hide would hide the mouse pointer of a desktop
            // until a later Show, and the message box that follows needs it.
            Cursor.Current = Cursors.Default;
        }
    }
}
