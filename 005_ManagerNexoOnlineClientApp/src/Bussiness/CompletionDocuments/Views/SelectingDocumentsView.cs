/*
 * A screen that lists documents for selection, acting as the view for SelectingDocumentViewModel.
 * The constructor registers the control with the view model, which at once pushes column
 * definitions back through SetPropertiesToDisplay; rows arrive later through SetDocuments. Each
 * button stores its command in Tag and passes it to the view model's Execute. The select button
 * also handles keyboard input, so the list can be driven without focusing it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomButton;
using CustomListViewPanel;
using ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.ViewModels.SelectingDocument;
using MVVMMVC.Views;

namespace ManagerNexoOnline.ClientApp.Bussiness.CompletionDocuments.Views
{
    public class SelectingDocumentsView : UserControl, ISelectingDocumentView, IView
    {
        private SelectingDocumentViewModel _viewModel;
        private IContainer components;
        private ListViewPanel listViewPanelDocuments;
        private BetterButton buttonSelect;
        private BetterButton buttonReturn;
        private Label label1;

        public SelectingDocumentsView(SelectingDocumentViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            // Must come after InitializeComponent, because the view model calls
            // SetPropertiesToDisplay back on this control, and that uses listViewPanelDocuments.
            _viewModel.SetViewReference(this);

            InitControls();
        }

        private void InitControls()
        {
            buttonSelect.Tag = _viewModel.SelectDocumentCommand;
            // Binds the list's highlighted item to SelectedDocument, so moving the highlight
            // updates the view model before the select command runs.
            listViewPanelDocuments.DataBindings.Add(
                new Binding("SelectedItem", _viewModel, "SelectedDocument", true,
                    DataSourceUpdateMode.OnPropertyChanged));

            buttonReturn.Tag = _viewModel.ReturnCommand;
        }

        public MVVMMVC.BaseViewModel BaseViewModel
        {
            get
            {
                return _viewModel;
            }
        }

        public void RefreshView()
        {
            // Focus goes to the select button because its KeyDown and KeyPress handlers carry the
            // arrow, Enter and Escape handling for this screen.
            buttonSelect.Focus();
        }

        public void SetDocuments(List<object> documents)
        {
            listViewPanelDocuments.SetItems(documents);
        }

        public void SetPropertiesToDisplay(List<CustomListViewPanel.ViewModel.PropertyToDisplay> propertiesToDisplay)
        {
            listViewPanelDocuments.SetPropertiesToDisplay(propertiesToDisplay);
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            Select();
        }

        private void Select()
        {
            _viewModel.Execute(buttonSelect.Tag, null);
        }

        private void buttonReturn_Click(object sender, EventArgs e)
        {
            Return();
        }

        private void Return()
        {
            _viewModel.Execute(buttonReturn.Tag, null);
        }

        private void buttonSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are forwarded to the list, so the highlight moves while the button keeps
            // focus.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Left)
            {
                listViewPanelDocuments.KeyPressed(e);
            }
        }

        private void buttonSelect_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape runs the return command and Enter the select command; the checks are
            // independent, but a single key character can match only one of them.
            if (CheckIfKeyEscWasPressed(e))
            {
                Return();
            }

            if (CheckIfKeyEnterWasPressed(e))
            {
                Select();
            }
        }

        private bool CheckIfKeyEscWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char)Keys.Escape;
        }

        private bool CheckIfKeyEnterWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char) Keys.Enter;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listViewPanelDocuments = new ListViewPanel();
            buttonSelect = new BetterButton();
            buttonReturn = new BetterButton();
            label1 = new Label();
            SuspendLayout();

            listViewPanelDocuments.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewPanelDocuments.BackColor = Color.FromArgb(232, 232, 232);
            listViewPanelDocuments.HighlightEachSecondItem = false;
            listViewPanelDocuments.ItemColor = Color.FromArgb(232, 232, 232);
            listViewPanelDocuments.ItemHighlightColor = Color.FromArgb(245, 156, 0);
            listViewPanelDocuments.Location = new Point(0, 20);
            listViewPanelDocuments.Name = "listViewPanelDocuments";
            listViewPanelDocuments.PanelButtonsColor = Color.FromArgb(232, 232, 232);
            listViewPanelDocuments.PanelPageInfoColor = Color.FromArgb(154, 154, 154);
            listViewPanelDocuments.PositionsCountLimit = 5;
            listViewPanelDocuments.SecondItemColor = Color.FromArgb(232, 232, 232);
            listViewPanelDocuments.SelectedItem = null;
            listViewPanelDocuments.ShowButtonsPanel = false;
            listViewPanelDocuments.Size = new Size(240, 210);
            listViewPanelDocuments.TabIndex = 29;

            buttonSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSelect.BackColor = Color.FromArgb(245, 156, 0);
            buttonSelect.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            buttonSelect.Location = new Point(121, 230);
            buttonSelect.Name = "buttonSelect";
            buttonSelect.NormalBorderColour = Color.FromArgb(154, 154, 154);
            buttonSelect.NormalColour = Color.FromArgb(154, 154, 154);
            buttonSelect.NormalTextColour = Color.White;
            buttonSelect.PushedBorderColour = Color.White;
            buttonSelect.PushedColour = Color.White;
            buttonSelect.PushedTextColour = Color.FromArgb(154, 154, 154);
            buttonSelect.Size = new Size(119, 50);
            buttonSelect.TabIndex = 30;
            buttonSelect.Text = "Wybierz";
            buttonSelect.Click += new EventHandler(buttonSelect_Click);
            buttonSelect.KeyPress += new KeyPressEventHandler(buttonSelect_KeyPress);
            buttonSelect.KeyDown += new KeyEventHandler(buttonSelect_KeyDown);

            buttonReturn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonReturn.BackColor = Color.FromArgb(245, 156, 0);
            buttonReturn.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            buttonReturn.Location = new Point(0, 230);
            buttonReturn.Name = "buttonReturn";
            buttonReturn.NormalBorderColour = Color.FromArgb(154, 154, 154);
            buttonReturn.NormalColour = Color.FromArgb(154, 154, 154);
            buttonReturn.NormalTextColour = Color.White;
            buttonReturn.PushedBorderColour = Color.White;
            buttonReturn.PushedColour = Color.White;
            buttonReturn.PushedTextColour = Color.FromArgb(154, 154, 154);
            buttonReturn.Size = new Size(119, 50);
            buttonReturn.TabIndex = 31;
            buttonReturn.Text = "Wróć";
            buttonReturn.Click += new EventHandler(buttonReturn_Click);

            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label1.BackColor = Color.FromArgb(154, 154, 154);
            label1.Font = new Font("Arial", 10F, FontStyle.Bold);
            label1.ForeColor = Color.White;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(240, 20);
            label1.Text = "Wybór dokumentu";
            label1.TextAlign = ContentAlignment.TopCenter;

            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(232, 232, 232);
            Controls.Add(label1);
            Controls.Add(buttonReturn);
            Controls.Add(buttonSelect);
            Controls.Add(listViewPanelDocuments);
            Name = "SelectingDocumentsView";
            Size = new Size(240, 280);
            ResumeLayout(false);
        }
    }
}
