/*
 * A user control for finding and picking a contractor, made of a search box, a paged list panel
 * and a select button, all driven by the SelectingContractorsViewModel given to the constructor.
 * The search text and the list's selected item are bound to the view model's SearchedText and
 * Contractor, so those properties hold what the user typed or picked. The buttons carry their
 * commands in Tag, while Enter and Esc in the search box run KeyEnterPressedCommand and
 * ReturnCommand. SetContractors and SetPropertiesToDisplay let the list be filled and laid out
 * from outside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels.SelectingContractors;
using CustomListViewPanel.ViewModel;
using ManagerNexoOnline.ClientApp.UI;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Views
{
    public class SelectingContractorsView : UserControl, ISelectingContractorsView
    {
        #region Variables
        private SelectingContractorsViewModel _viewModel;
        #endregion

        #region Constructor
        public SelectingContractorsView(SelectingContractorsViewModel viewModel)
        {
            InitializeComponent();

            _viewModel = viewModel;
            // The view model receives this view before InitControls reads its commands and adds
            // the bindings.
            _viewModel.SetViewReference(this);

            InitControls();
        }

        #endregion

        #region Get, set methods
        private void InitControls()
        {
            buttonSelect.Tag = _viewModel.SelectingContractorCommand;
            buttonSearch.Tag = _viewModel.SearchingContractorCommand;

            // Data Bindings
            textBoxSearchingText.DataBindings.Add("Text", _viewModel, "SearchedText", true, DataSourceUpdateMode.OnPropertyChanged);

            // Choosing an item in the list writes it to the view model's Contractor as soon as the
            // panel reports the change.
            this.listViewPanelContractors.DataBindings.Add("SelectedItem", _viewModel, "Contractor", true,
                DataSourceUpdateMode.OnPropertyChanged);

            // Component click
            this.listViewPanelContractors.ComponentClicked += new CustomListViewPanel.ListViewPanel.ComponentClickedHandler(ListViewPanelContractors_ComponentClicked);
        }
        #endregion

        #region Events
        /// <summary>
        /// 'Component clicked' event
        /// </summary>
        private void ListViewPanelContractors_ComponentClicked()
        {
            // A click in the list only clears and refocuses the search box; the selection reaches
            // the view model through the binding.
            RefreshView();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            _viewModel.Execute(buttonSelect.Tag);
            this.RefreshView();
        }
        #endregion

        #region ISelectingContractorsView Members

        public MVVMMVC.BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        #endregion

        #region ISelectingContractor Members

        public void RefreshView()
        {
            ClearSearchingTextbocText();
            SetFocusToTextboxSearchingText();
        }

        private void ClearSearchingTextbocText()
        {
            this.textBoxSearchingText.Text = string.Empty;
        }

        private void SetFocusToTextboxSearchingText()
        {
            this.textBoxSearchingText.Focus();
        }

        #endregion

        public void SetContractors(List<object> contractors)
        {
            this.listViewPanelContractors.SetItems(contractors);
        }

        public void SetPropertiesToDisplay(List<PropertyToDisplay> propertiesToDisplay)
        {
            this.listViewPanelContractors.SetPropertiesToDisplay(propertiesToDisplay);
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Search();
            // RefreshView runs after the search, so SearchedText still holds the typed text while
            // the command executes; clearing the box then empties SearchedText too, through the
            // binding.
            RefreshView();
        }

        private void Search()
        {
            WaitCursor.Show();
            _viewModel.Execute(buttonSearch.Tag);
            WaitCursor.Hide();
        }

        private void textBoxSearchingText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 27 is Escape and char 13 is the carriage return sent by Enter; a single key
            // press matches at most one of the two checks.
            if (CheckIfKeyEscWasPressed(e))
            {
                Return();
            }
            if (CheckIfKeyEnterWasPressed(e))
            {
                InvokeKeyEnterWasPressed();
            }
        }

        /// <summary>
        /// 'Key pressed' event.
        /// </summary>
        private void View_KeyDownPressed(object sender, KeyEventArgs e)
        {
            // Arrow keys are passed to the list, so the user can move through it while focus stays
            // in the search box.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                this.listViewPanelContractors.KeyPressed(e);
            }
        }

        private void InvokeKeyEnterWasPressed()
        {
            _viewModel.Execute(_viewModel.KeyEnterPressedCommand);
        }

        private void Return()
        {
            _viewModel.Execute(_viewModel.ReturnCommand);
        }

        private bool CheckIfKeyEscWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char)27;
        }

        private bool CheckIfKeyEnterWasPressed(KeyPressEventArgs e)
        {
            return e.KeyChar == (char)13;
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private CustomButton.BetterButton buttonSearch;
        private CustomButton.BetterButton buttonSelect;
        private CustomListViewPanel.ListViewPanel listViewPanelContractors;
        private System.Windows.Forms.TextBox textBoxSearchingText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonSearch = new CustomButton.BetterButton();
            this.buttonSelect = new CustomButton.BetterButton();
            this.listViewPanelContractors = new CustomListViewPanel.ListViewPanel();
            this.textBoxSearchingText = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSearch.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonSearch.Location = new System.Drawing.Point(173, 1);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.NormalTextColour = System.Drawing.Color.White;
            this.buttonSearch.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSearch.PushedColour = System.Drawing.Color.White;
            this.buttonSearch.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.Size = new System.Drawing.Size(66, 30);
            this.buttonSearch.TabIndex = 4;
            this.buttonSearch.Text = "Szukaj";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSelect.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.buttonSelect.Location = new System.Drawing.Point(0, 230);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSelect.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSelect.NormalTextColour = System.Drawing.Color.White;
            this.buttonSelect.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSelect.PushedColour = System.Drawing.Color.White;
            this.buttonSelect.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSelect.Size = new System.Drawing.Size(240, 50);
            this.buttonSelect.TabIndex = 5;
            this.buttonSelect.Text = "Wybierz";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // listViewPanelContractors
            // 
            this.listViewPanelContractors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPanelContractors.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.listViewPanelContractors.HighlightEachSecondItem = false;
            this.listViewPanelContractors.ItemColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.listViewPanelContractors.ItemHighlightColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.listViewPanelContractors.Location = new System.Drawing.Point(0, 35);
            this.listViewPanelContractors.Name = "listViewPanelContractors";
            this.listViewPanelContractors.PanelButtonsColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.listViewPanelContractors.PanelPageInfoColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.listViewPanelContractors.PositionsCountLimit = 5;
            this.listViewPanelContractors.SecondItemColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.listViewPanelContractors.SelectedItem = null;
            this.listViewPanelContractors.ShowButtonsPanel = false;
            this.listViewPanelContractors.Size = new System.Drawing.Size(240, 195);
            this.listViewPanelContractors.TabIndex = 8;
            // 
            // textBoxSearchingText
            // 
            this.textBoxSearchingText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearchingText.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.textBoxSearchingText.Location = new System.Drawing.Point(3, 3);
            this.textBoxSearchingText.Name = "textBoxSearchingText";
            this.textBoxSearchingText.Size = new System.Drawing.Size(164, 26);
            this.textBoxSearchingText.TabIndex = 9;
            this.textBoxSearchingText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchingText_KeyPress);
            this.textBoxSearchingText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.View_KeyDownPressed);
            // 
            // SelectingContractorsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.textBoxSearchingText);
            this.Controls.Add(this.listViewPanelContractors);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonSearch);
            this.Name = "SelectingContractorsView";
            this.Size = new System.Drawing.Size(240, 280);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
