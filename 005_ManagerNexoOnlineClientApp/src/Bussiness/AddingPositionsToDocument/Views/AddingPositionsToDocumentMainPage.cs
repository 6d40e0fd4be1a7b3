/*
 * Host form for the position-adding screens: a top bar whose title is bound to the view model, and
 * a content panel showing one child view at a time. InitControls needs _viewModel to be set. The
 * return button carries the view model's ReturnCommand in its Tag and hands it back to the view
 * model on click.
 */
using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.Common;
using MVVMMVC;
using MVVMMVC.Views;
using ViewSettings;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views
{
    public partial class AddingPositionsToDocumentMainPage : BaseMainPage
    {
        public AddingPositionsToDocumentMainPage()
        {
            // PreInitForm runs before InitializeComponent, so it acts on the form before the
            // designer controls exist.
            new PreInitForm().Execute(this);
            InitializeComponent();
        }
        //-------------------------------------------------------------------------
        public override void InitControls()
        {
            labelTitle.DataBindings.Add(new Binding("Text", _viewModel, "Title", true,
                DataSourceUpdateMode.OnPropertyChanged));
            buttonReturn.Tag = _viewModel.ReturnCommand;
        }

        public override void DisplayView(IView view)
        {
            var control = (Control)view;
            AddControlToPanel(control);
            control.BringToFront();
        }
        
        private void AddControlToPanel(Control control)
        {
            // Clearing first keeps exactly one view in the panel. The previous view is removed but
            // not disposed here.
            panelContent.Controls.Clear();
            control.Dock = DockStyle.Fill;
            panelContent.Controls.Add(control);
        }
        //-------------------------------------------------------------------------
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonReturn.Tag, null);
        }
        //-------------------------------------------------------------------------
        private void AddingPositionsToDocumentMainPage_Load(object sender, EventArgs e)
        {
            // Full screen is applied on Load, after the designer has set the 240x320 client size.
            new SetFormToFullScreen().Execute(this);
        }

    }
}
