/*
 * Full-screen host page for the contractor-selection views. It prepares the form before building
 * its controls. It shows each view by replacing whatever is in the content panel. The return
 * button's command is sent to the view model.
 */
using MVVMMVC.Views;
using System;
using System.Windows.Forms;
using ViewSettings;
using ManagerNexoOnline.ClientApp.Bussiness.Common;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Views
{
    public partial class SelectingContractorsMainPage : BaseMainPage
    {
        public SelectingContractorsMainPage()
        {
            // PreInitForm runs on this form before InitializeComponent, so its settings are in
            // place before the designer controls exist.
            new PreInitForm().Execute(this);
            InitializeComponent();
        }

        #region Methods - Implementation
        public override void InitControls()
        {
            // Reads _viewModel, so this must be called after the base page has set that field.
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
            // Clearing first leaves only one view in the panel at a time; the removed controls are
            // not disposed here.
            panelContent.Controls.Clear();
            control.Dock = DockStyle.Fill;
            panelContent.Controls.Add(control);
        }
        #endregion



        #region Methods - Event Handlers
        private void buttonReturn_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonReturn.Tag);
        }

        private void SelectingContractorsMainPage_Load(object sender, EventArgs e)
        {
            // Full-screen sizing is applied on Load, when the form is about to be shown, not in
            // the constructor.
            new SetFormToFullScreen().Execute(this);
        }
        #endregion
    }
}
