/*
 * Gives the user one form for editing the settings held in the static Parametry store. On Load,
 * each Load* method copies one group of Parametry values into the controls of its tab page. The
 * warehouse lists come from the server, the label templates from a folder and the fonts from
 * PrinterFonts. Pressing Ok runs every Set* method to copy the controls back, then calls
 * Parametry.SaveParameters once. Cancel runs no Set* method. Some code assigns Parametry before Ok
 * is pressed, and Cancel does not undo those assignments: the default template, the clamped
 * timeout, and UnlockCode set by the license button.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ManagerNexoOnline.ClientApp.Bussiness.Common;
using ManagerNexoOnline.ClientApp.Device;
using ManagerNexoOnline.ClientApp.Printer;
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.ClientApp.Okna
{
    public partial class Konfiguracja : Form
    {
        public Konfiguracja()
        {
            // PreInitForm acts on the form before InitializeComponent creates any control. Any
            // form property that the designer code also sets (colour, size, border) ends up with
            // the designer's value.
            new ViewSettings.PreInitForm().Execute(this);

            InitializeComponent();
        }

        private void Konfiguracja_Load(object sender, EventArgs e)
        {
            new SetFormToFullScreen().Execute(this);

            // The keyboard icon comes from the resources at load time. Clicking it toggles the
            // soft input panel in pictureBox1_Click.
            pictureBoxKlawiatura.Image = global::ManagerNexoOnline.ClientApp.Properties.Resources.klawiatura_white;

            // Each call fills one tab from Parametry. LoadDocumentsParameters and
            // LoadPriceCheckerParameters each call GetWarehouses, so opening the form queries the
            // server twice. The final LoadDisplayingProductOnDocumentsSettings call repeats the
            // one made inside LoadDocumentsParameters and leaves the same radio checked.
            LoadServerParameters();
            LoadDocumentsParameters();
            LoadCompletionParameters();
            LoadPriceCheckerParameters();
            LoadDeviceParameters();
            LoadDocumentsTypes();
            LoadInfoParameters();
            LoadSubiektParameters();
            LoadPrinterParameters();
            LoadDisplayingProductOnDocumentsSettings();
        }

        /// <summary>
        /// Fills the template list and, if no template is stored yet, picks the first one and
        /// writes it into Parametry at once. If the folder yields no files, SelectedIndex = 0
        /// throws, the empty catch absorbs it, and LabelPrinterTemplate stays empty.
        /// </summary>
        private void LoadPrinterParameters()
        {
            comboBoxPrinterLabelTemplate.Items.Clear();
            foreach (string lt in this.LoadPrinterTemplates())
            {
                comboBoxPrinterLabelTemplate.Items.Add(lt);
            }
            if (Parametry.LabelPrinterTemplate == string.Empty)
            {
                try
                {
                    comboBoxPrinterLabelTemplate.SelectedIndex = 0;
                    Parametry.LabelPrinterTemplate = comboBoxPrinterLabelTemplate.Text;
                }
                catch
                {
                }
            }
            else
                comboBoxPrinterLabelTemplate.Text = Parametry.LabelPrinterTemplate;

            //printer fonts
            comboBoxPrinterLabelFonts.Items.Clear();
            // The selected font is not persisted, so the first font in the list is preselected on
            // every load.
            foreach (string font in this.GetLabelPrinterFonts())
                comboBoxPrinterLabelFonts.Items.Add(font);
            if (comboBoxPrinterLabelFonts.Items.Count > 0)
                comboBoxPrinterLabelFonts.SelectedIndex = 0;


            // Only the exact strings "COM" and "TCP" check a radio. Any other stored value leaves
            // both unchecked, and SetPrinterParameters then keeps that value unchanged.
            if (Parametry.LabelPrinterInterface == "COM")
                this.radioButtonPrinterInterfaceCOM.Checked = true;
            if (Parametry.LabelPrinterInterface == "TCP")
                this.radioButtonPrinterInterfaceTCP.Checked = true;


            // The stored ports are expected to fall within the designer ranges: 0–9999 for COM and
            // 1–65535 for TCP. These assignments are not wrapped in try.
            numericUpDownPrinterCOM_Port.Value = Parametry.LabelPrinterPortCOM;
            // The baud rate is written as text, so a stored rate missing from the five listed
            // items still shows in the box. SetPrinterParameters parses this text back with
            // int.Parse.
            comboBoxPrinterCOM_Baudrate.Text = Parametry.LabelPrinterBaudrate.ToString();

            textBoxPrinterTCP_AddresIP.Text = Parametry.LabelPrinterAddressIP;
            numericUpDownPrinterTCP_Port.Value = Parametry.LabelPrinterPortTCP;

            // Calling the handler directly syncs the enabled state of the COM and TCP fields even
            // when neither radio was checked, a case where no CheckedChanged event fires.
            radioButtonPrinterInterfaceCOM_CheckedChanged(null, null);
        }

        private void LoadSubiektParameters()
        {
            textBoxServerSql.Text = Parametry.SubiektSqlServer;
            textBoxSqlUser.Text = Parametry.SubiektSqlUserName;
            textBoxSqlPassword.Text = Parametry.SubiektSqlUserPassword;
            textBoxDatabase.Text = Parametry.SubiektDatabase;

            textBoxSubiektUserLogin.Text = Parametry.SubiektUserLogin;
            textBoxSubiektUserPassword.Text = Parametry.SubiektUserPassword;

            // Setting this to true raises CheckStateChanged, which disables the SQL user and
            // password boxes. When the stored value is false, no event fires and the boxes keep
            // their designer state, which is enabled.
            checkBoxIntegratedSecurity.Checked = Parametry.SubiektDatabaseIntegratedSecurity;
        }

        private void LoadInfoParameters()
        {
            // button_editUC_Click reads this label back and treats empty text as an unreadable
            // serial number.
            labelInfoSN.Text = Device.Terminal.Instance.SerialNumber;
            textBoxInfoKodLicencji.Text = Parametry.UnlockCode;
            this.labelInfoWersjaDemonstracyjna.Visible = Program.IsDemo;
            this.labelInfoProductVersion.Text = "Wersja " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.labelInfoTypKolektora.Text = Device.Terminal.Instance.Type.ToString();
        }

        private void LoadPriceCheckerParameters()
        {
            // Both radios are set from the same flag, so exactly one of them starts checked.
            this.radioButtonPriceCheckerProductsStateFromAllWarehouses.Checked = Parametry.PriceCheckerGetProductStateFromAllWarehouses;
            this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse.Checked = !Parametry.PriceCheckerGetProductStateFromAllWarehouses;

            // The combo is bound to Warehouse objects: it shows Name and uses IdTradingProgram as
            // SelectedValue. SetPriceChcekerParameters reads that value back as an int.
            comboBoxPriceCheckerDefaultWarehouse.DataSource = this.GetWarehouses();
            comboBoxPriceCheckerDefaultWarehouse.DisplayMember = "Name";
            comboBoxPriceCheckerDefaultWarehouse.ValueMember = "IdTradingProgram";
            try
            {
                // If the stored id cannot be selected, the exception is swallowed and the
                // selection the binding produced stays.
                comboBoxPriceCheckerDefaultWarehouse.SelectedValue = Parametry.PriceCheckerDefaultWarehouseId;
            }
            catch { };
        }

        private void LoadCompletionParameters()
        {
            // Maps the stored codes 0–3 to the four radios in panel1: 0 Symbol, 1 Nazwa, 2
            // SymbolNazwa, 3 NazwaSymbol. A value outside 0–3 checks none, and
            // SetCompletionParameters then keeps that value unless the user picks one.
            if (Parametry.CompletionDisplayingProperties == 0)
                radioButtonKompletacjaSymbol.Checked = true;
            if (Parametry.CompletionDisplayingProperties == 1)
                radioButtonKompletacjaNazwa.Checked = true;
            if (Parametry.CompletionDisplayingProperties == 2)
                radioButtonKompletacjaSymbolNazwa.Checked = true;
            if (Parametry.CompletionDisplayingProperties == 3)
                radioButtonKompletacjaNazwaSymbol.Checked = true;

            checkBoxShouldDisplayCompletionState.Checked = Parametry.CompletionShouldDisplayCompletionState;
            checkBoxCompletionMagazinStateShouldBeDisplay.Checked = Parametry.CompletionWarehouseStateInfoShouldBeDisplayed;
            checkBoxCompletionClearSearchedTextIfProductNotFound.Checked = Parametry.CompletionClearSearchedTextIfProductNotFound;

            this.radioButtonCompletionMagazinStateFromAllMagazines.Checked = Parametry.CompletionGetProductStateFromAllWarehouses;
            this.radioButtonCompletionMagazinStateFromDefaultMagazin.Checked = !Parametry.CompletionGetProductStateFromAllWarehouses;
            this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted.Checked = Parametry.CompletationUpdateOrderBeforeRealisationIfNotCompleted;
        }

        private void LoadDeviceParameters()
        {
            checkBoxPokazStanAkumulatora.Checked = Parametry.ShowBatteryLevel;
            checkBoxShowWlanSignal.Checked = Parametry.ShowWlanSignal;
            checkBoxScannerHandledByExternalProgram.Checked = Parametry.ScannerHandledByExternalProgram;
            checkBoxPlaySoundIfProductFounded.Checked = Parametry.PlaySoundIfProductFounded;
        }

        private void LoadDocumentsParameters()
        {
            // The document-type table exposes the columns Nazwa (shown) and Id (value). If the
            // stored id cannot be applied, the code falls back to id 2, the same fallback
            // SetDocumentsParameters uses.
            comboBoxDocumentsDefaultDocumentType.DataSource = new ManagerNexoOnline.ClientApp.Klasy.DocumentsTypes().GetAsDataTable();
            comboBoxDocumentsDefaultDocumentType.DisplayMember = "Nazwa";
            comboBoxDocumentsDefaultDocumentType.ValueMember = "Id";
            try
            {
                comboBoxDocumentsDefaultDocumentType.SelectedValue = Parametry.DocumentsDefaultDocumentTypeId;
            }
            catch
            {
                comboBoxDocumentsDefaultDocumentType.SelectedValue = 2;
            }

            comboBoxDocumentsDefaultWarehouse.DataSource = this.GetWarehouses();
            comboBoxDocumentsDefaultWarehouse.DisplayMember = "Name";
            comboBoxDocumentsDefaultWarehouse.ValueMember = "IdTradingProgram";
            try
            {
                // A warehouse id that cannot be selected is ignored, and the bound list keeps its
                // own default selection.
                comboBoxDocumentsDefaultWarehouse.SelectedValue = Parametry.DocumentsDefaultWarehouseId;
            }
            catch
            {
            }

            // The quantity box allows 0–65535, so the stored default must lie in that range.
            numericUpDownDocumentsDefaultQuantityToAdd.Value = Parametry.DocumentsDefaultQuantityToAdd;
            checkBoxCanAddedNewProducts.Checked = Parametry.CanAddedNewProducts;

            this.radioButtonDocumentsProductsStateFromAllWarehouses.Checked = Parametry.DocumentsGetProductStateFromAllWarehouses;
            radioButtonDocumentsProductsStateFromDefaultWarehouse.Checked = !Parametry.DocumentsGetProductStateFromAllWarehouses;

            checkBoxDocumentPrintingPossibilityAfterRealisation.Checked = Parametry.PrintingDocumentPossibilityAfterRealization;

            LoadDisplayingProductOnDocumentsSettings();
        }

        /// <summary>
        /// Each call builds a fresh ServiceInfo, passes it by ref, and ignores what GetAll leaves
        /// in it. Only the returned list is used, as a combo DataSource.
        /// </summary>
        private System.Collections.Generic.List<ManagerNexoOnline.ClientApp.BazaDanych.Models.Warehouse> GetWarehouses()
        {
            ManagerNexoOnline.ClientApp.Data.ServiceInfo serviceInfo = new ManagerNexoOnline.ClientApp.Data.ServiceInfo();
            return new ManagerNexoOnline.ClientApp.Data.DataFromServer.GettingWarehouses().GetAll(ref serviceInfo);
        }

        private void LoadServerParameters()
        {
            textBoxServerName.Text = Parametry.Server;
            // Port is not clamped, so the stored port must already lie within 0–65535.
            numericUpDownServerPort.Value = Parametry.Port;

            // Clamps the stored timeout to the control's 1–300 range and writes the clamped value
            // back into Parametry before assigning Value. For example, a stored 500 becomes 300
            // and a stored 0 becomes 1, so the Value assignment below stays in range.
            if (Parametry.ResponseFromServerTimeout > numericUpDownResponseFromServerTimeout.Maximum)
                Parametry.ResponseFromServerTimeout = (int)numericUpDownResponseFromServerTimeout.Maximum;

            if (Parametry.ResponseFromServerTimeout < numericUpDownResponseFromServerTimeout.Minimum)
                Parametry.ResponseFromServerTimeout = (int)numericUpDownResponseFromServerTimeout.Minimum;

            numericUpDownResponseFromServerTimeout.Value = Parametry.ResponseFromServerTimeout;
            checkBoxAutoConnectionWithServer.Checked = Parametry.ServerAutoConnection;

            // Shows the first address that DNS returns for the device's own host name. Any
            // failure, including an empty address list, leaves the label blank.
            try
            {
                //Adres IP
                labelSiecIP.Text = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[0].ToString();
            }
            catch
            {
                labelSiecIP.Text = string.Empty;
            }
        }

        public IEnumerable<string> LoadPrinterTemplates()
        {
            // The templates folder is resolved relative to the program's folder, because the
            // platform has no current-directory concept.
            string folderPath = new ApplicationPath().Get();
            // Combines the program folder with the configured catalog name, for example "<app
            // folder>\\<catalog>".
            folderPath = System.IO.Path.Combine(folderPath, Parametry.LabelPrinterTemplatesCatalog);

            string[] pliki = new string[0];
            try
            {
                // A missing or unreadable folder leaves pliki as an empty array, so the method
                // returns an empty list instead of throwing.
                pliki = System.IO.Directory.GetFiles(folderPath);
            }
            catch (Exception)
            {

            }

            System.Collections.Generic.List<string> szablony = new System.Collections.Generic.List<string>();
            string plik;

            // Every file in the folder is included, without filtering by extension. Only the bare
            // file name is kept, and that name is what gets stored in LabelPrinterTemplate.
            foreach (string pelnaNazwaPliku in pliki)
            {
                plik = System.IO.Path.GetFileName(pelnaNazwaPliku);
                szablony.Add(plik);
            }
            return szablony;
        }

        public IEnumerable<string> GetLabelPrinterFonts()
        {
            // Returns the font names offered in comboBoxPrinterLabelFonts.
            // buttonInstallPrinterFont_Click passes the chosen name to PrinterFontsInstaller.
            return new PrinterFonts().Get();
        }

        private void LoadDisplayingProductOnDocumentsSettings()
        {
            DisplayingProductsSettings setting = new DisplayingProductsSettings();
            // Converts the stored int to the enum through DisplayingProductsSettings.
            // SetDisplayingProductsOnDocuments uses the inverse ConvertSettingToInt, so the value
            // round-trips.
            DisplayingProductsOnListSettings s = setting.GetSettingFromInt(Parametry.DocumentsDisplayingProductsSettings);
            // An enum value outside the four cases leaves every radio in panel4 unchanged.
            switch (s)
            {
                case DisplayingProductsOnListSettings.Symbol:
                    this.radioButtonDocumentsDisplayingProductSettingsSymbol.Checked = true;
                    break;
                case DisplayingProductsOnListSettings.Name:
                    this.radioButtonDocumentsDisplayingProductSettingsName.Checked = true;
                    break;
                case DisplayingProductsOnListSettings.Symbol_Name:
                    this.radioButtonDocumentsDisplayingProductSettingsSymbolName.Checked = true;
                    break;
                case DisplayingProductsOnListSettings.Name_Symbol:
                    this.radioButtonDocumentsDisplayingProductSettingsNameSymbol.Checked = true;
                    break;
            }
        }

        private void LoadDocumentsTypes()
        {
            // Parses the stored string into an array of document types. Each checkbox below is
            // only ever set to true, so any type absent from the array keeps its designer state,
            // which is unchecked.
            ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes[] typesList = new DocumentsTypesAsString().GetFromString(Parametry.DocumentsTypes);

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.FS))
                this.checkBoxDocumentFS.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.WZ))
                this.checkBoxDocumentWZ.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.PA))
                this.checkBoxDocumentPA.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.ZK))
                this.checkBoxDocumentZK.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.PZ))
                this.checkBoxDocumentPZ.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.PW))
                this.checkBoxDocumentPW.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.RW))
                this.checkBoxDocumentRW.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.FZ))
                this.checkBoxDocumentFZ.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.ZD))
                this.checkBoxDocumentZD.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.MMW))
                this.checkBoxDocumentMMW.Checked = true;

            if (CheckIfExistOnList(typesList, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.IS))
                this.checkBoxDocumentIS.Checked = true;
        }

        /// <summary>
        /// Scans the whole array without stopping at a match. Duplicates therefore don't matter,
        /// and an empty array returns false.
        /// </summary>
        private bool CheckIfExistOnList(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes[] list, ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes documentType)
        {
            bool result = false;

            foreach (ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes type in list)
            {
                if (type == documentType)
                    result = true;
            }
            return result;
        }


        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without running any Set* method or SaveParameters.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // All Set* methods assign Parametry before the single SaveParameters call. If one of
            // them throws (for example int.Parse on empty baud-rate text), SaveParameters and the
            // close are skipped, but the assignments already made stay in Parametry.
            this.SetServerParameters();
            this.SetDocumentsParameters();
            this.SetCompletionParameters();
            this.SetPriceChcekerParameters();
            this.SetDeviceParameters();
            this.SetDocumentsTypesParameters();
            // Copies the license box into UnlockCode even when the code was never confirmed
            // through button_editUC_Click.
            this.SetInfoParameters();
            this.SetSubiektParameters();
            this.SetPrinterParameters();
            Parametry.SaveParameters();

            // ScannerSetup is constructed with the just-assigned flag, and its reference is not
            // kept, so only its constructor's effect matters.
            new ScannerSetup(Parametry.ScannerHandledByExternalProgram);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SetPrinterParameters()
        {
            // If neither radio is checked, LabelPrinterInterface keeps its previous value.
            if (radioButtonPrinterInterfaceCOM.Checked)
                Parametry.LabelPrinterInterface = "COM";
            if (radioButtonPrinterInterfaceTCP.Checked)
                Parametry.LabelPrinterInterface = "TCP";


            Parametry.LabelPrinterPortCOM = (int)numericUpDownPrinterCOM_Port.Value;
            // int.Parse throws on empty or non-numeric text, for example when the user has cleared
            // the baud-rate box.
            Parametry.LabelPrinterBaudrate = int.Parse(comboBoxPrinterCOM_Baudrate.Text);

            Parametry.LabelPrinterAddressIP = textBoxPrinterTCP_AddresIP.Text;
            Parametry.LabelPrinterPortTCP = (int)numericUpDownPrinterTCP_Port.Value;

            // Stores the box text as-is, so an empty selection saves an empty template name.
            // LoadPrinterParameters then picks the first template again on the next load.
            Parametry.LabelPrinterTemplate = comboBoxPrinterLabelTemplate.Text;
        }

        private void SetSubiektParameters()
        {
            Parametry.SubiektSqlServer = this.textBoxServerSql.Text;
            // The SQL user and password are copied even while integrated security has disabled
            // their boxes.
            Parametry.SubiektSqlUserName = this.textBoxSqlUser.Text;
            Parametry.SubiektSqlUserPassword = this.textBoxSqlPassword.Text;
            Parametry.SubiektDatabase = this.textBoxDatabase.Text;

            Parametry.SubiektUserLogin = this.textBoxSubiektUserLogin.Text;
            Parametry.SubiektUserPassword = this.textBoxSubiektUserPassword.Text;

            Parametry.SubiektDatabaseIntegratedSecurity = this.checkBoxIntegratedSecurity.Checked;
        }

        private void SetInfoParameters()
        {
            Parametry.UnlockCode = this.textBoxInfoKodLicencji.Text;
        }

        private void SetDeviceParameters()
        {
            Parametry.ScannerHandledByExternalProgram = this.checkBoxScannerHandledByExternalProgram.Checked;
            Parametry.ShowBatteryLevel = this.checkBoxPokazStanAkumulatora.Checked;
            Parametry.ShowWlanSignal = this.checkBoxShowWlanSignal.Checked;
            Parametry.PlaySoundIfProductFounded = this.checkBoxPlaySoundIfProductFounded.Checked;
        }

        private void SetPriceChcekerParameters()
        {
            Parametry.PriceCheckerGetProductStateFromAllWarehouses = this.radioButtonPriceCheckerProductsStateFromAllWarehouses.Checked;
            try
            {
                // Unboxing fails when nothing is selected (SelectedValue is null) or when the
                // value is not a boxed int. In either case the catch keeps the previous id.
                Parametry.PriceCheckerDefaultWarehouseId = (int)comboBoxPriceCheckerDefaultWarehouse.SelectedValue;
            }
            catch
            {
            };
        }

        private void SetCompletionParameters()
        {
            // At most one of these radios can be checked because they share panel1. If none is
            // checked, the stored code stays unchanged.
            if (radioButtonKompletacjaSymbol.Checked)
                Parametry.CompletionDisplayingProperties = 0;

            if (radioButtonKompletacjaNazwa.Checked)
                Parametry.CompletionDisplayingProperties = 1;

            if (radioButtonKompletacjaSymbolNazwa.Checked)
                Parametry.CompletionDisplayingProperties = 2;

            if (radioButtonKompletacjaNazwaSymbol.Checked)
                Parametry.CompletionDisplayingProperties = 3;

            Parametry.CompletionShouldDisplayCompletionState = checkBoxShouldDisplayCompletionState.Checked;
            Parametry.CompletionClearSearchedTextIfProductNotFound = this.checkBoxCompletionClearSearchedTextIfProductNotFound.Checked;
            // A single flag stores the choice between the two radios, so "default warehouse" is
            // saved as false.
            Parametry.CompletionGetProductStateFromAllWarehouses = this.radioButtonCompletionMagazinStateFromAllMagazines.Checked;
            Parametry.CompletionWarehouseStateInfoShouldBeDisplayed = this.checkBoxCompletionMagazinStateShouldBeDisplay.Checked;

            Parametry.CompletationUpdateOrderBeforeRealisationIfNotCompleted = this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted.Checked;
        }

        private void SetServerParameters()
        {
            Parametry.Server = textBoxServerName.Text;
            // The decimal-to-int casts are exact, because both controls use whole numbers within
            // the int range.
            Parametry.Port = (int)numericUpDownServerPort.Value;

            Parametry.ResponseFromServerTimeout = (int)numericUpDownResponseFromServerTimeout.Value;

            Parametry.ServerAutoConnection = checkBoxAutoConnectionWithServer.Checked;
        }

        private void SetDocumentsParameters()
        {
            try
            {
                Parametry.DocumentsDefaultWarehouseId = (int)comboBoxDocumentsDefaultWarehouse.SelectedValue;
            }
            catch
            {
            };
            try
            {
                // When no document type is selected, or the value is not a boxed int, the id falls
                // back to 2, the same default used in LoadDocumentsParameters.
                Parametry.DocumentsDefaultDocumentTypeId = (int)comboBoxDocumentsDefaultDocumentType.SelectedValue;
            }
            catch
            {
                Parametry.DocumentsDefaultDocumentTypeId = 2;
            };

            Parametry.DocumentsDefaultQuantityToAdd = (int)numericUpDownDocumentsDefaultQuantityToAdd.Value;
            Parametry.CanAddedNewProducts = checkBoxCanAddedNewProducts.Checked;
            Parametry.DocumentsGetProductStateFromAllWarehouses = radioButtonDocumentsProductsStateFromAllWarehouses.Checked;
            Parametry.PrintingDocumentPossibilityAfterRealization = checkBoxDocumentPrintingPossibilityAfterRealisation.Checked;

            SetDisplayingProductsOnDocuments();
        }

        private void SetDisplayingProductsOnDocuments()
        {
            // Name is the default when no radio is checked. Otherwise the checked radio decides,
            // since the radios in panel4 exclude one another.
            DisplayingProductsOnListSettings settings = DisplayingProductsOnListSettings.Name;

            if (radioButtonDocumentsDisplayingProductSettingsSymbol.Checked)
                settings = DisplayingProductsOnListSettings.Symbol;

            if (radioButtonDocumentsDisplayingProductSettingsName.Checked)
                settings = DisplayingProductsOnListSettings.Name;

            if (radioButtonDocumentsDisplayingProductSettingsSymbolName.Checked)
                settings = DisplayingProductsOnListSettings.Symbol_Name;

            if (radioButtonDocumentsDisplayingProductSettingsNameSymbol.Checked)
                settings = DisplayingProductsOnListSettings.Name_Symbol;

            Parametry.DocumentsDisplayingProductsSettings = new DisplayingProductsSettings().ConvertSettingToInt(settings);
        }

        private void SetDocumentsTypesParameters()
        {
            // Collects the checked types in a fixed order from FS to IS. With nothing checked, an
            // empty array is converted and stored.
            System.Collections.Generic.List<ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes> tmpList = new System.Collections.Generic.List<ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes>();

            if (checkBoxDocumentFS.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.FS);
            if (checkBoxDocumentWZ.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.WZ);
            if (checkBoxDocumentPA.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.PA);
            if (checkBoxDocumentZK.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.ZK);
            if (checkBoxDocumentPZ.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.PZ);
            if (checkBoxDocumentPW.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.PW);
            if (checkBoxDocumentRW.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.RW);
            if (checkBoxDocumentFZ.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.FZ);
            if (checkBoxDocumentZD.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.ZD);
            if (checkBoxDocumentMMW.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.MMW);
            if (checkBoxDocumentIS.Checked)
                tmpList.Add(ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes.IS);

            ManagerNexoOnline.ClientApp.Common.NexoDocumentsTypes[] typesList = tmpList.ToArray();
            Parametry.DocumentsTypes = new ManagerNexoOnline.ClientApp.Common.DocumentsTypesAsString().ConvertToString(typesList);
        }



        private void Konfiguracja_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Hides the soft keyboard when the form closes by any path, so it does not stay
                // open over the next screen. Any exception is swallowed.
                inputPanel1.Enabled = false;
            }
            catch
            {
            };
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                // Each tap on the keyboard icon shows or hides the input panel.
                inputPanel1.Enabled = !inputPanel1.Enabled;
            }
            catch
            {
            };

        }

        private void button_editUC_Click(object sender, EventArgs e)
        {
            // Without a serial number, no license can be checked, so the app is forced into demo
            // mode and the error is shown.
            if (labelInfoSN.Text == string.Empty)
            {
                Program.IsDemo = true;
                new CustomMessageBox.cMessageBox("Nie udało się odczytać numeru seryjnego urządzenia!.", MessageBoxButtons.OK, "Błąd");
                return;
            }

            // The code box starts disabled. The first press enables it for editing. The second
            // press disables it, stores the code, and recomputes demo mode from the device serial
            // number and the entered code; for example, pressing twice without typing re-validates
            // the existing code.
            textBoxInfoKodLicencji.Enabled = !textBoxInfoKodLicencji.Enabled;
            if (textBoxInfoKodLicencji.Enabled)
                this.textBoxInfoKodLicencji.Focus();
            else
            {
                Parametry.UnlockCode = this.textBoxInfoKodLicencji.Text;

                Program.IsDemo = new ManagerNexoOnline.ClientApp.Klasy.License().IsDemo(ManagerNexoOnline.ClientApp.Device.Terminal.Instance.SerialNumber, this.textBoxInfoKodLicencji.Text);
                this.labelInfoWersjaDemonstracyjna.Visible = Program.IsDemo;
            }
        }

        /// <summary>
        /// Keeps the two SQL credential boxes enabled exactly when integrated security is off.
        /// </summary>
        private void checkBoxIntegratedSecurity_CheckStateChanged(object sender, EventArgs e)
        {
            this.textBoxSqlUser.Enabled = this.textBoxSqlPassword.Enabled = !this.checkBoxIntegratedSecurity.Checked;
        }

        /// <summary>
        /// Checks every type. There is no matching button to clear them, so types are unchecked one
        /// by one.
        /// </summary>
        private void buttonSelectAllDocumentsTypes_Click(object sender, EventArgs e)
        {
            this.checkBoxDocumentFS.Checked = true;
            this.checkBoxDocumentWZ.Checked = true;
            this.checkBoxDocumentPA.Checked = true;
            this.checkBoxDocumentZK.Checked = true;
            this.checkBoxDocumentPZ.Checked = true;
            this.checkBoxDocumentPW.Checked = true;
            this.checkBoxDocumentRW.Checked = true;
            this.checkBoxDocumentFZ.Checked = true;
            this.checkBoxDocumentZD.Checked = true;
            this.checkBoxDocumentMMW.Checked = true;
            this.checkBoxDocumentIS.Checked = true;
        }

        private void radioButtonPrinterInterfaceCOM_CheckedChanged(object sender, EventArgs e)
        {
            // The COM fields are enabled only while COM is checked, and the TCP fields while it is
            // not. This covers TCP being selected or neither radio being checked.
            numericUpDownPrinterCOM_Port.Enabled = radioButtonPrinterInterfaceCOM.Checked;
            comboBoxPrinterCOM_Baudrate.Enabled = radioButtonPrinterInterfaceCOM.Checked;

            textBoxPrinterTCP_AddresIP.Enabled = !radioButtonPrinterInterfaceCOM.Checked;
            numericUpDownPrinterTCP_Port.Enabled = !radioButtonPrinterInterfaceCOM.Checked;
        }

        private void buttonInstallPrinterFont_Click(object sender, EventArgs e)
        {
            // Uses the combo's text, so a name the user typed is installed as well as one picked
            // from the list.
            string fontName = comboBoxPrinterLabelFonts.Text;
            if (fontName != string.Empty)
            {
                // The wait cursor stays up while Install runs and is hidden before any error
                // message appears.
                UI.WaitCursor.Show();

                PrinterFontsInstaller fi = new PrinterFontsInstaller();
                fi.Install(fontName);

                UI.WaitCursor.Hide();

                // Install reports failure through IsError and Error instead of throwing, and the
                // message shows the Error value.
                if (fi.IsError)
                {
                    new CustomMessageBox.cMessageBox("Wystąpił błąd podczas instalacji czcionki: \n" + string.Format("{0}", fi.Error), MessageBoxButtons.OK, "Błąd");
                }
            }
            else
            {
                 new CustomMessageBox.cMessageBox(string.Format("Nie wybrano czcionki", ""), MessageBoxButtons.OK, "Błąd");
            }
        }

    }
}
