/*
 * Product-form page that shows the assortment group, VAT rate and PKWiU fields and binds them both
 * ways to an AddingProductViewModel handed in by the caller. The constructor builds the controls
 * first, then stores the view model, then attaches the bindings, because the bindings need both
 * the controls and the model.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MVVMMVC;
using MVVMMVC.Views;

using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.AddingProduct;
using ManagerNexoOnline.ClientApp.UI;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Views
{
	public class AddingProductViewPart2 : System.Windows.Forms.UserControl, IView
	{
        #region Constructors
        public AddingProductViewPart2(AddingProductViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
            InitControlsAndComponents();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Every binding has formatting on and uses OnPropertyChanged update mode, so each edit or
        /// selection is written to the view model at once rather than when the control loses focus.
        /// </summary>
        private void InitControlsAndComponents()
        {
            textBoxPKWiU.DataBindings.Add(new Binding("Text", _viewModel, "PKWiU", true, DataSourceUpdateMode.OnPropertyChanged));

            // AssortmentGroup
            comboBoxAssortmentGroup.DataBindings.Add(new Binding("DataSource", _viewModel, "AssortmentGroups", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxAssortmentGroup.DisplayMember = "Name";
            comboBoxAssortmentGroup.ValueMember = "Id";
            // Bound after the list source and display settings, so the selected object is matched
            // within the list the view model supplies; Name is shown and Id is the value.
            comboBoxAssortmentGroup.DataBindings.Add(new Binding("SelectedItem", _viewModel, "AssortmentGroup", true, DataSourceUpdateMode.OnPropertyChanged));

            // VatRates
            comboBoxVateRate.DataBindings.Add(new Binding("DataSource", _viewModel, "VatRates", true, DataSourceUpdateMode.OnPropertyChanged));
            comboBoxVateRate.DisplayMember = "Name";
            comboBoxVateRate.ValueMember = "Id";
            comboBoxVateRate.DataBindings.Add(new Binding("SelectedItem", _viewModel, "VatRate", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        #region Components
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ComboBox comboBoxAssortmentGroup;
        private System.Windows.Forms.Label labelAssortmentGroup;
        private System.Windows.Forms.ComboBox comboBoxVateRate;
        private System.Windows.Forms.Label labelVatText;
        private System.Windows.Forms.Label labelProductName;

        private UI.TextboxWithKeyboard textBoxPKWiU;
        #endregion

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
            this.comboBoxAssortmentGroup = new System.Windows.Forms.ComboBox();
            this.labelAssortmentGroup = new System.Windows.Forms.Label();
            this.comboBoxVateRate = new System.Windows.Forms.ComboBox();
            this.labelVatText = new System.Windows.Forms.Label();
            this.labelProductName = new System.Windows.Forms.Label();
            this.textBoxPKWiU = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.SuspendLayout();
            // 
            // comboBoxAssortmentGroup
            // 
            this.comboBoxAssortmentGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxAssortmentGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxAssortmentGroup.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxAssortmentGroup.Location = new System.Drawing.Point(8, 26);
            this.comboBoxAssortmentGroup.Name = "comboBoxAssortmentGroup";
            this.comboBoxAssortmentGroup.Size = new System.Drawing.Size(224, 26);
            this.comboBoxAssortmentGroup.TabIndex = 36;
            // 
            // labelAssortmentGroup
            // 
            this.labelAssortmentGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelAssortmentGroup.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelAssortmentGroup.Location = new System.Drawing.Point(10, 4);
            this.labelAssortmentGroup.Name = "labelAssortmentGroup";
            this.labelAssortmentGroup.Size = new System.Drawing.Size(113, 17);
            this.labelAssortmentGroup.Text = "Grupa towarowa";
            // 
            // comboBoxVateRate
            // 
            this.comboBoxVateRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxVateRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxVateRate.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            this.comboBoxVateRate.Location = new System.Drawing.Point(8, 90);
            this.comboBoxVateRate.Name = "comboBoxVateRate";
            this.comboBoxVateRate.Size = new System.Drawing.Size(224, 26);
            this.comboBoxVateRate.TabIndex = 39;
            // 
            // labelVatText
            // 
            this.labelVatText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelVatText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelVatText.Location = new System.Drawing.Point(10, 68);
            this.labelVatText.Name = "labelVatText";
            this.labelVatText.Size = new System.Drawing.Size(113, 17);
            this.labelVatText.Text = "VAT";
            // 
            // labelProductName
            // 
            this.labelProductName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelProductName.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelProductName.Location = new System.Drawing.Point(8, 130);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(59, 20);
            this.labelProductName.Text = "PKWiU";
            // 
            // textBoxPKWiU
            // 
            this.textBoxPKWiU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPKWiU.BackColor = System.Drawing.Color.White;
            this.textBoxPKWiU.Location = new System.Drawing.Point(8, 154);
            this.textBoxPKWiU.Name = "textBoxPKWiU";
            this.textBoxPKWiU.Size = new System.Drawing.Size(224, 30);
            this.textBoxPKWiU.TabIndex = 59;
            // 
            // AddingProductViewPart2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.textBoxPKWiU);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.comboBoxVateRate);
            this.Controls.Add(this.labelVatText);
            this.Controls.Add(this.comboBoxAssortmentGroup);
            this.Controls.Add(this.labelAssortmentGroup);
            this.Name = "AddingProductViewPart2";
            this.Size = new System.Drawing.Size(240, 240);
            this.ResumeLayout(false);

		}
        #endregion

        private AddingProductViewModel _viewModel;

        /// <summary>
        /// Exposes the typed view model through the IView contract.
        /// </summary>
        public BaseViewModel BaseViewModel
        {
            get
            {
                return _viewModel;
            }
        }

        /// <summary>
        /// Does nothing; the displayed values change through the data bindings instead.
        /// </summary>
        public void RefreshView() { }
    }
}
