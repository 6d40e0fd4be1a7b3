using System;
using System.Windows.Forms;
using MVVMMVC;
using MVVMMVC.Views;
using ManagerNexoOnline.ClientApp.UI;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.Views
{
    /// <summary>
    /// Pierwszy widok skanowania: szukany tekst, sposób wyszukiwania (kod kreskowy, symbol, nazwa)
    /// i przycisk Szukaj. Enter szuka, Esc wraca.
    /// </summary>
    public class SearchingProductsView : UserControl, IView
    {
        private SearchingProductsViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private Label labelInfo;
        private ComboBox comboBoxSearchingMethod;
        private TextBox textBoxSearchingText;
        private CustomButton.BetterButton buttonSearch;

        public SearchingProductsView(SearchingProductsViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            InitControls();
        }

        private void InitControls()
        {
            textBoxSearchingText.DataBindings.Add(new Binding("Text", _viewModel, "SearchedText", true, DataSourceUpdateMode.OnPropertyChanged));

            // DataSource before DisplayMember and the selection, so the selection binds to a filled list.
            comboBoxSearchingMethod.DataBindings.Add(new Binding("DataSource", _viewModel, "SearchingMethods", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxSearchingMethod.DisplayMember = "Name";
            comboBoxSearchingMethod.ValueMember = "Id";
            comboBoxSearchingMethod.DataBindings.Add(new Binding("SelectedItem", _viewModel, "SelectedSearchingMethod", true, DataSourceUpdateMode.OnPropertyChanged));

            buttonSearch.Tag = _viewModel.SearchProductCommand;
        }

        public BaseViewModel BaseViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// Fokus wraca do pola tekstu, więc kolejny kod trafia tam bez dotykania ekranu.
        /// </summary>
        public void RefreshView()
        {
            textBoxSearchingText.Focus();
            textBoxSearchingText.SelectAll();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void Search()
        {
            WaitCursor.Show();
            _viewModel.Execute(buttonSearch.Tag, null);
            WaitCursor.Hide();
        }

        private void textBoxSearchingText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                Search();
            }
            if (e.KeyChar == (char)Keys.Escape)
            {
                e.Handled = true;
                _viewModel.Execute(_viewModel.ReturnCommand, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        private void InitializeComponent()
        {
            this.labelInfo = new System.Windows.Forms.Label();
            this.comboBoxSearchingMethod = new System.Windows.Forms.ComboBox();
            this.textBoxSearchingText = new System.Windows.Forms.TextBox();
            this.buttonSearch = new CustomButton.BetterButton();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelInfo.ForeColor = System.Drawing.Color.FromArgb(154, 154, 154);
            this.labelInfo.Location = new System.Drawing.Point(0, 0);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(240, 20);
            this.labelInfo.Text = "Skanuj lub wpisz szukany tekst";
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // comboBoxSearchingMethod
            // 
            this.comboBoxSearchingMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSearchingMethod.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.comboBoxSearchingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSearchingMethod.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxSearchingMethod.Location = new System.Drawing.Point(3, 22);
            this.comboBoxSearchingMethod.Name = "comboBoxSearchingMethod";
            this.comboBoxSearchingMethod.Size = new System.Drawing.Size(234, 26);
            this.comboBoxSearchingMethod.TabIndex = 1;
            // 
            // textBoxSearchingText
            // 
            this.textBoxSearchingText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearchingText.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.textBoxSearchingText.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.textBoxSearchingText.Location = new System.Drawing.Point(3, 56);
            this.textBoxSearchingText.Name = "textBoxSearchingText";
            this.textBoxSearchingText.Size = new System.Drawing.Size(234, 32);
            this.textBoxSearchingText.TabIndex = 0;
            this.textBoxSearchingText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchingText_KeyPress);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.BackColor = System.Drawing.Color.FromArgb(245, 156, 0);
            this.buttonSearch.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            this.buttonSearch.Location = new System.Drawing.Point(0, 194);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.NormalBorderColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.NormalColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.NormalTextColour = System.Drawing.Color.White;
            this.buttonSearch.PushedBorderColour = System.Drawing.Color.White;
            this.buttonSearch.PushedColour = System.Drawing.Color.White;
            this.buttonSearch.PushedTextColour = System.Drawing.Color.FromArgb(154, 154, 154);
            this.buttonSearch.Size = new System.Drawing.Size(240, 46);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "Szukaj";
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // SearchingProductsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.comboBoxSearchingMethod);
            this.Controls.Add(this.textBoxSearchingText);
            this.Controls.Add(this.buttonSearch);
            this.Name = "SearchingProductsView";
            this.Size = new System.Drawing.Size(240, 240);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
