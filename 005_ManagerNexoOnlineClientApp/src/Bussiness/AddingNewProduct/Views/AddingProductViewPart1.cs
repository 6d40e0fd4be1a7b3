/*
 * Shows the first screen for adding a new product: text boxes for barcode, symbol, name and
 * cadastral price, two-way bound to an AddingProductViewModel. The constructor builds the
 * controls, stores the view model and then wires the bindings, so each keystroke updates the
 * matching view-model property at once. A button copies the barcode text into the symbol box. The
 * rest is the standard WinForms designer code that lays out the controls and disposes the
 * component container.
 */
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.AddingProduct;
using ManagerNexoOnline.ClientApp.UI;
using MVVMMVC;
using MVVMMVC.Views;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Views
{
    public class AddingProductViewPart1 : UserControl, IView
    {
        // fields
        private AddingProductViewModel _viewModel;
        // c-tors
        public AddingProductViewPart1(AddingProductViewModel viewModel)
        {
            // The bindings in InitControlsAndComponents refer to text boxes created here, so this
            // call must come before it.
            InitializeComponent(); // must be first!!!
            _viewModel = viewModel;
            InitControlsAndComponents();
        }
        // properties
        public BaseViewModel BaseViewModel
        {
            // Exposes the view model through the IView contract so the framework can fetch this
            // view's binding context.
            get { return _viewModel; }
        }
        // methods
        public void RefreshView()
        { }
        private void InitControlsAndComponents()
        {
            // Bindings use formatting and DataSourceUpdateMode.OnPropertyChanged, so the view
            // model is updated as the text changes rather than only when the box loses focus.
            textBoxBarcode.DataBindings.Add(new Binding("Text", _viewModel, "ProductBarcode", true, DataSourceUpdateMode.OnPropertyChanged));
            textBoxSymbol.DataBindings.Add(new Binding("Text", _viewModel, "ProductSymbol", true, DataSourceUpdateMode.OnPropertyChanged));
            textBoxName.DataBindings.Add(new Binding("Text", _viewModel, "ProductName", true, DataSourceUpdateMode.OnPropertyChanged));
            textBoxCadastralPrice.DataBindings.Add(new Binding("Text", _viewModel, "CadastralPrice", true, DataSourceUpdateMode.OnPropertyChanged));
        }
        private void buttonUseBarcode_Click(object sender, EventArgs e)
        {
            // Writes to the control rather than to the view model, so the value reaches
            // ProductSymbol only through the binding set up in InitControlsAndComponents.
            textBoxSymbol.Text = textBoxBarcode.Text;
        }

        #region Wygenerowane przez projektanta formularzy systemu Windows

        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit Dispose, then lets
            // the base class clean up the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.labelBarcodeText = new System.Windows.Forms.Label();
            this.labelSymbolText = new System.Windows.Forms.Label();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelCadastralPrice = new System.Windows.Forms.Label();
            this.buttonUseBarcode = new CustomButton.BetterButton();
            this.textBoxCadastralPrice = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.textBoxName = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.textBoxSymbol = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.textBoxBarcode = new ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(0, -18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(240, 16);
            this.label5.Text = "Dodawanie nowego towaru";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelBarcodeText
            // 
            this.labelBarcodeText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelBarcodeText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelBarcodeText.Location = new System.Drawing.Point(6, 0);
            this.labelBarcodeText.Name = "labelBarcodeText";
            this.labelBarcodeText.Size = new System.Drawing.Size(100, 20);
            this.labelBarcodeText.Text = "Kod kreskowy";
            // 
            // labelSymbolText
            // 
            this.labelSymbolText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelSymbolText.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelSymbolText.Location = new System.Drawing.Point(8, 62);
            this.labelSymbolText.Name = "labelSymbolText";
            this.labelSymbolText.Size = new System.Drawing.Size(59, 20);
            this.labelSymbolText.Text = "Symbol";
            // 
            // labelProductName
            // 
            this.labelProductName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelProductName.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelProductName.Location = new System.Drawing.Point(8, 121);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(59, 20);
            this.labelProductName.Text = "Nazwa";
            // 
            // labelCadastralPrice
            // 
            this.labelCadastralPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.labelCadastralPrice.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelCadastralPrice.Location = new System.Drawing.Point(9, 183);
            this.labelCadastralPrice.Name = "labelCadastralPrice";
            this.labelCadastralPrice.Size = new System.Drawing.Size(126, 20);
            this.labelCadastralPrice.Text = "Cena kartotekowa:";
            // 
            // buttonUseBarcode
            // 
            this.buttonUseBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUseBarcode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonUseBarcode.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.buttonUseBarcode.Location = new System.Drawing.Point(73, 62);
            this.buttonUseBarcode.Name = "buttonUseBarcode";
            this.buttonUseBarcode.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonUseBarcode.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonUseBarcode.NormalTextColour = System.Drawing.Color.White;
            this.buttonUseBarcode.PushedBorderColour = System.Drawing.Color.White;
            this.buttonUseBarcode.PushedColour = System.Drawing.Color.White;
            this.buttonUseBarcode.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonUseBarcode.Size = new System.Drawing.Size(158, 20);
            this.buttonUseBarcode.TabIndex = 50;
            this.buttonUseBarcode.Text = "Użyj kodu kreskowego";
            this.buttonUseBarcode.Click += new System.EventHandler(this.buttonUseBarcode_Click);
            // 
            // textBoxCadastralPrice
            // 
            this.textBoxCadastralPrice.BackColor = System.Drawing.Color.White;
            this.textBoxCadastralPrice.Location = new System.Drawing.Point(8, 203);
            this.textBoxCadastralPrice.Name = "textBoxCadastralPrice";
            this.textBoxCadastralPrice.Size = new System.Drawing.Size(156, 30);
            this.textBoxCadastralPrice.TabIndex = 59;
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.BackColor = System.Drawing.Color.White;
            this.textBoxName.Location = new System.Drawing.Point(8, 145);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(224, 30);
            this.textBoxName.TabIndex = 58;
            // 
            // textBoxSymbol
            // 
            this.textBoxSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSymbol.BackColor = System.Drawing.Color.White;
            this.textBoxSymbol.Location = new System.Drawing.Point(8, 86);
            this.textBoxSymbol.Name = "textBoxSymbol";
            this.textBoxSymbol.Size = new System.Drawing.Size(224, 30);
            this.textBoxSymbol.TabIndex = 57;
            // 
            // textBoxBarcode
            // 
            this.textBoxBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBarcode.BackColor = System.Drawing.Color.White;
            this.textBoxBarcode.Location = new System.Drawing.Point(6, 24);
            this.textBoxBarcode.Name = "textBoxBarcode";
            this.textBoxBarcode.Size = new System.Drawing.Size(224, 30);
            this.textBoxBarcode.TabIndex = 56;
            // 
            // AddingProductViewPart1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.textBoxCadastralPrice);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxSymbol);
            this.Controls.Add(this.textBoxBarcode);
            this.Controls.Add(this.buttonUseBarcode);
            this.Controls.Add(this.labelCadastralPrice);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelSymbolText);
            this.Controls.Add(this.labelBarcodeText);
            this.Controls.Add(this.label5);
            this.Name = "AddingProductViewPart1";
            this.Size = new System.Drawing.Size(240, 240);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls; their positions, sizes and tab order are all set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelBarcodeText;
        private System.Windows.Forms.Label labelSymbolText;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelCadastralPrice;
        private CustomButton.BetterButton buttonUseBarcode;
        private ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard textBoxBarcode;
        private ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard textBoxSymbol;
        private ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard textBoxName;
        private ManagerNexoOnline.ClientApp.UI.TextboxWithKeyboard textBoxCadastralPrice;
        #endregion
    }
}
