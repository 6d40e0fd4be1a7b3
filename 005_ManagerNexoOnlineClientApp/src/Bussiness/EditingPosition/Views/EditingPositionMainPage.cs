/*
 * Full-screen form for editing a position: a header with a return button and a content panel that
 * hosts one child view at a time. The return button keeps its command in Tag and runs it through
 * the base class view model when clicked. DisplayView replaces whatever the content panel held
 * before.
 */
using System;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.ViewModels.Main;
using MVVMMVC.Views;
using ViewSettings;
using ManagerNexoOnline.ClientApp.Bussiness.Common;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Views
{
    public partial class EditingPositionMainPage : MVVMMVC.Views.BaseMainPage
    {
        public EditingPositionMainPage()
        {
            // PreInitForm is applied to the form before InitializeComponent builds the controls.
            ViewSettings.PreInitForm settings = new PreInitForm();
            settings.Execute(this);

            InitializeComponent();
        }

        public override void InitControls()
        {
            // InitControls casts the view model to EditingPositionMainViewModel, so it relies on
            // that view model being attached.
            buttonReturn.Tag = (_viewModel as EditingPositionMainViewModel).ReturnCommand;
        }

        public override void DisplayView(IView view)
        {
            Control control = (Control)view;
            AddControlToPanel(control);
            control.BringToFront();
        }

        private void AddControlToPanel(Control control)
        {
            // Clearing the panel first means only one view is shown at a time; the new one fills
            // the panel.
            panelContent.Controls.Clear();
            control.Dock = DockStyle.Fill;
            panelContent.Controls.Add(control);
        }
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            // The command stored in Tag by InitControls is passed to the view model's Execute with
            // a null parameter.
            _viewModel.Execute(buttonReturn.Tag, null);
        }

        private void EditingPositionMainPage_Load(object sender, EventArgs e)
        {
            new SetFormToFullScreen().Execute(this);
        }
    }
}
