/*
 * Shows server log lines in a read-only rich text box whose Lines property is bound to the view
 * model's Lines through a binding built by AsyncBindingHelper. The constructor creates the view
 * model, builds the controls, then binds. Dispose releases the view model before the components.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Common;
using ManagerNexoOnline.ClientApp.ViewModels;

namespace ManagerNexoOnline.ClientApp.Views
{
    public class ServerLogsView : UserControl
    {
        private ServerLogsViewModel _viewModel = null;

        public ServerLogsView() : base()
        {
            // The view model must exist before InitControlsAndComponent binds to it.
            _viewModel = new ServerLogsViewModel();

            this.InitializeComponent();
            // Binding runs after InitializeComponent, because richTextBoxEvents is only created
            // there.
            this.InitControlsAndComponent();
        }

        private void InitControlsAndComponent()
        {
            this.richTextBoxEvents.DataBindings.Add(AsyncBindingHelper.GetBinding(
                this.richTextBoxEvents, nameof(this.richTextBoxEvents.Lines), this._viewModel, nameof(this._viewModel.Lines)));
        }

        private void DisposeControl()
        {
            this._viewModel.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // The view model is disposed whatever the value of disposing.
            this.DisposeControl();

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.richTextBoxEvents = new RichTextBox();
            this.SuspendLayout();

            //
            // richTextBoxEvents
            //
            this.richTextBoxEvents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBoxEvents.BorderStyle = BorderStyle.None;
            this.richTextBoxEvents.ForeColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.richTextBoxEvents.Location = new System.Drawing.Point(15, 15);
            this.richTextBoxEvents.Name = "richTextBoxEvents";
            this.richTextBoxEvents.ReadOnly = true;
            this.richTextBoxEvents.Size = new System.Drawing.Size(614, 491);
            this.richTextBoxEvents.TabIndex = 0;
            this.richTextBoxEvents.Text = "";

            //
            // ServerLogsView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.richTextBoxEvents);
            this.Name = "ServerLogsView";
            this.Size = new System.Drawing.Size(650, 525);

            this.ResumeLayout(false);
        }

        private RichTextBox richTextBoxEvents;

        private System.ComponentModel.IContainer components = null;
    }
}
