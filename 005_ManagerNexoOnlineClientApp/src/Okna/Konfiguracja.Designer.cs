namespace ManagerNexoOnline.ClientApp.Okna
{
    partial class Konfiguracja
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.labelInfoTypKolektora = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxInfoKodLicencji = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.labelInfoProductVersion = new System.Windows.Forms.Label();
            this.labelInfoProductName = new System.Windows.Forms.Label();
            this.buttonInfoEdycjaKdLicencji = new System.Windows.Forms.Button();
            this.labelInfoWersjaDemonstracyjna = new System.Windows.Forms.Label();
            this.labelInfoSN = new System.Windows.Forms.Label();
            this.tabPageServer = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numericUpDownResponseFromServerTimeout = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownServerPort = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxServerName = new System.Windows.Forms.TextBox();
            this.checkBoxAutoConnectionWithServer = new System.Windows.Forms.CheckBox();
            this.labelSerwer = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSiecIP = new System.Windows.Forms.Label();
            this.tabPageDocuments = new System.Windows.Forms.TabPage();
            this.labelDocumentPrintingPossibility = new System.Windows.Forms.Label();
            this.checkBoxDocumentPrintingPossibilityAfterRealisation = new System.Windows.Forms.CheckBox();
            this.radioButtonDocumentsProductsStateFromAllWarehouses = new System.Windows.Forms.RadioButton();
            this.radioButtonDocumentsProductsStateFromDefaultWarehouse = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxCanAddedNewProducts = new System.Windows.Forms.CheckBox();
            this.numericUpDownDocumentsDefaultQuantityToAdd = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxDocumentsDefaultDocumentType = new System.Windows.Forms.ComboBox();
            this.labelDocumentsDefaultDocumentTypeText = new System.Windows.Forms.Label();
            this.comboBoxDocumentsDefaultWarehouse = new System.Windows.Forms.ComboBox();
            this.labelDocumentsDefaultWarehouseText = new System.Windows.Forms.Label();
            this.tabPageDocuments2 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButtonDocumentsDisplayingProductSettingsNameSymbol = new System.Windows.Forms.RadioButton();
            this.radioButtonDocumentsDisplayingProductSettingsSymbolName = new System.Windows.Forms.RadioButton();
            this.radioButtonDocumentsDisplayingProductSettingsName = new System.Windows.Forms.RadioButton();
            this.radioButtonDocumentsDisplayingProductSettingsSymbol = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.tabPageCompletion = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxCompletionClearSearchedTextIfProductNotFound = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxShouldDisplayCompletionState = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonKompletacjaNazwaSymbol = new System.Windows.Forms.RadioButton();
            this.radioButtonKompletacjaSymbolNazwa = new System.Windows.Forms.RadioButton();
            this.radioButtonKompletacjaNazwa = new System.Windows.Forms.RadioButton();
            this.radioButtonKompletacjaSymbol = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.tabPageCompletion2 = new System.Windows.Forms.TabPage();
            this.label36 = new System.Windows.Forms.Label();
            this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.checkBoxCompletionMagazinStateShouldBeDisplay = new System.Windows.Forms.CheckBox();
            this.radioButtonCompletionMagazinStateFromAllMagazines = new System.Windows.Forms.RadioButton();
            this.radioButtonCompletionMagazinStateFromDefaultMagazin = new System.Windows.Forms.RadioButton();
            this.label34 = new System.Windows.Forms.Label();
            this.tabPagePriceChecker = new System.Windows.Forms.TabPage();
            this.comboBoxPriceCheckerDefaultWarehouse = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.radioButtonPriceCheckerProductsStateFromAllWarehouses = new System.Windows.Forms.RadioButton();
            this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPageDevice = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBoxScannerHandledByExternalProgram = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxPlaySoundIfProductFounded = new System.Windows.Forms.CheckBox();
            this.checkBoxShowWlanSignal = new System.Windows.Forms.CheckBox();
            this.checkBoxPokazStanAkumulatora = new System.Windows.Forms.CheckBox();
            this.tabPageSubiekt = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.checkBoxIntegratedSecurity = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxSubiektUserPassword = new System.Windows.Forms.TextBox();
            this.textBoxSubiektUserLogin = new System.Windows.Forms.TextBox();
            this.textBoxDatabase = new System.Windows.Forms.TextBox();
            this.textBoxSqlPassword = new System.Windows.Forms.TextBox();
            this.textBoxSqlUser = new System.Windows.Forms.TextBox();
            this.textBoxServerSql = new System.Windows.Forms.TextBox();
            this.tabPageDocumentsTypes = new System.Windows.Forms.TabPage();
            this.buttonEdit = new CustomButton.BetterButton();
            this.checkBoxDocumentIS = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentMMW = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentZD = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentFZ = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentRW = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentPW = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentPZ = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentZK = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentPA = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentWZ = new System.Windows.Forms.CheckBox();
            this.checkBoxDocumentFS = new System.Windows.Forms.CheckBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPagePrinter = new System.Windows.Forms.TabPage();
            this.buttonInstallPrinterFont = new System.Windows.Forms.Button();
            this.comboBoxPrinterLabelFonts = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.comboBoxPrinterLabelTemplate = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.numericUpDownPrinterCOM_Port = new System.Windows.Forms.NumericUpDown();
            this.radioButtonPrinterInterfaceTCP = new System.Windows.Forms.RadioButton();
            this.radioButtonPrinterInterfaceCOM = new System.Windows.Forms.RadioButton();
            this.label74 = new System.Windows.Forms.Label();
            this.numericUpDownPrinterTCP_Port = new System.Windows.Forms.NumericUpDown();
            this.textBoxPrinterTCP_AddresIP = new System.Windows.Forms.TextBox();
            this.label75 = new System.Windows.Forms.Label();
            this.bt_label48 = new System.Windows.Forms.Label();
            this.bt_label47 = new System.Windows.Forms.Label();
            this.comboBoxPrinterCOM_Baudrate = new System.Windows.Forms.ComboBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.pictureBoxKlawiatura = new System.Windows.Forms.PictureBox();
            this.buttonAnuluj = new CustomButton.BetterButton();
            this.betterButton1 = new CustomButton.BetterButton();
            this.tabControl1.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageServer.SuspendLayout();
            this.tabPageDocuments.SuspendLayout();
            this.tabPageDocuments2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageCompletion.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageCompletion2.SuspendLayout();
            this.tabPagePriceChecker.SuspendLayout();
            this.tabPageDevice.SuspendLayout();
            this.tabPageSubiekt.SuspendLayout();
            this.tabPageDocumentsTypes.SuspendLayout();
            this.tabPagePrinter.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageInfo);
            this.tabControl1.Controls.Add(this.tabPageServer);
            this.tabControl1.Controls.Add(this.tabPageDocuments);
            this.tabControl1.Controls.Add(this.tabPageDocuments2);
            this.tabControl1.Controls.Add(this.tabPageCompletion);
            this.tabControl1.Controls.Add(this.tabPageCompletion2);
            this.tabControl1.Controls.Add(this.tabPagePriceChecker);
            this.tabControl1.Controls.Add(this.tabPageDevice);
            this.tabControl1.Controls.Add(this.tabPageSubiekt);
            this.tabControl1.Controls.Add(this.tabPageDocumentsTypes);
            this.tabControl1.Controls.Add(this.tabPagePrinter);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 273);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageInfo.Controls.Add(this.label9);
            this.tabPageInfo.Controls.Add(this.labelInfoTypKolektora);
            this.tabPageInfo.Controls.Add(this.label12);
            this.tabPageInfo.Controls.Add(this.textBoxInfoKodLicencji);
            this.tabPageInfo.Controls.Add(this.label11);
            this.tabPageInfo.Controls.Add(this.labelInfoProductVersion);
            this.tabPageInfo.Controls.Add(this.labelInfoProductName);
            this.tabPageInfo.Controls.Add(this.buttonInfoEdycjaKdLicencji);
            this.tabPageInfo.Controls.Add(this.labelInfoWersjaDemonstracyjna);
            this.tabPageInfo.Controls.Add(this.labelInfoSN);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 25);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(232, 244);
            this.tabPageInfo.Text = "Info";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(5, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 15);
            this.label9.Text = "SN";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInfoTypKolektora
            // 
            this.labelInfoTypKolektora.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelInfoTypKolektora.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelInfoTypKolektora.Location = new System.Drawing.Point(88, 112);
            this.labelInfoTypKolektora.Name = "labelInfoTypKolektora";
            this.labelInfoTypKolektora.Size = new System.Drawing.Size(144, 14);
            this.labelInfoTypKolektora.Text = "label12";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(1, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 14);
            this.label12.Text = "Typ Kolektora:";
            // 
            // textBoxInfoKodLicencji
            // 
            this.textBoxInfoKodLicencji.Enabled = false;
            this.textBoxInfoKodLicencji.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.textBoxInfoKodLicencji.Location = new System.Drawing.Point(62, 70);
            this.textBoxInfoKodLicencji.Name = "textBoxInfoKodLicencji";
            this.textBoxInfoKodLicencji.Size = new System.Drawing.Size(113, 21);
            this.textBoxInfoKodLicencji.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(3, 75);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 12);
            this.label11.Text = "Kod licencji";
            // 
            // labelInfoProductVersion
            // 
            this.labelInfoProductVersion.BackColor = System.Drawing.Color.White;
            this.labelInfoProductVersion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelInfoProductVersion.Location = new System.Drawing.Point(5, 29);
            this.labelInfoProductVersion.Name = "labelInfoProductVersion";
            this.labelInfoProductVersion.Size = new System.Drawing.Size(226, 12);
            this.labelInfoProductVersion.Text = "label11";
            this.labelInfoProductVersion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelInfoProductName
            // 
            this.labelInfoProductName.BackColor = System.Drawing.Color.White;
            this.labelInfoProductName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelInfoProductName.Location = new System.Drawing.Point(5, 5);
            this.labelInfoProductName.Name = "labelInfoProductName";
            this.labelInfoProductName.Size = new System.Drawing.Size(226, 24);
            this.labelInfoProductName.Text = "Manager Nexo Online";
            this.labelInfoProductName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonInfoEdycjaKdLicencji
            // 
            this.buttonInfoEdycjaKdLicencji.Location = new System.Drawing.Point(181, 68);
            this.buttonInfoEdycjaKdLicencji.Name = "buttonInfoEdycjaKdLicencji";
            this.buttonInfoEdycjaKdLicencji.Size = new System.Drawing.Size(47, 23);
            this.buttonInfoEdycjaKdLicencji.TabIndex = 16;
            this.buttonInfoEdycjaKdLicencji.Text = "Edytuj";
            this.buttonInfoEdycjaKdLicencji.Click += new System.EventHandler(this.button_editUC_Click);
            // 
            // labelInfoWersjaDemonstracyjna
            // 
            this.labelInfoWersjaDemonstracyjna.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelInfoWersjaDemonstracyjna.ForeColor = System.Drawing.Color.Red;
            this.labelInfoWersjaDemonstracyjna.Location = new System.Drawing.Point(31, 94);
            this.labelInfoWersjaDemonstracyjna.Name = "labelInfoWersjaDemonstracyjna";
            this.labelInfoWersjaDemonstracyjna.Size = new System.Drawing.Size(205, 20);
            this.labelInfoWersjaDemonstracyjna.Text = "Wersja demonstracyjna !";
            // 
            // labelInfoSN
            // 
            this.labelInfoSN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.labelInfoSN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelInfoSN.Location = new System.Drawing.Point(62, 46);
            this.labelInfoSN.Name = "labelInfoSN";
            this.labelInfoSN.Size = new System.Drawing.Size(165, 19);
            // 
            // tabPageServer
            // 
            this.tabPageServer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageServer.Controls.Add(this.label5);
            this.tabPageServer.Controls.Add(this.label14);
            this.tabPageServer.Controls.Add(this.numericUpDownResponseFromServerTimeout);
            this.tabPageServer.Controls.Add(this.numericUpDownServerPort);
            this.tabPageServer.Controls.Add(this.label1);
            this.tabPageServer.Controls.Add(this.textBoxServerName);
            this.tabPageServer.Controls.Add(this.checkBoxAutoConnectionWithServer);
            this.tabPageServer.Controls.Add(this.labelSerwer);
            this.tabPageServer.Controls.Add(this.label4);
            this.tabPageServer.Controls.Add(this.label3);
            this.tabPageServer.Controls.Add(this.labelSiecIP);
            this.tabPageServer.Location = new System.Drawing.Point(4, 25);
            this.tabPageServer.Name = "tabPageServer";
            this.tabPageServer.Size = new System.Drawing.Size(232, 244);
            this.tabPageServer.Text = "Sieć";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(86, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "sekund";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(1, 142);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(229, 47);
            this.label14.Text = "Czas oczekiwania na odpowiedź serwera w zakresie 1-300 s (należy wydłużyć w razie problemów z komunikacją)";
            // 
            // numericUpDownResponseFromServerTimeout
            // 
            this.numericUpDownResponseFromServerTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.numericUpDownResponseFromServerTimeout.Location = new System.Drawing.Point(3, 190);
            this.numericUpDownResponseFromServerTimeout.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numericUpDownResponseFromServerTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownResponseFromServerTimeout.Name = "numericUpDownResponseFromServerTimeout";
            this.numericUpDownResponseFromServerTimeout.Size = new System.Drawing.Size(70, 24);
            this.numericUpDownResponseFromServerTimeout.TabIndex = 11;
            this.numericUpDownResponseFromServerTimeout.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // numericUpDownServerPort
            // 
            this.numericUpDownServerPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.numericUpDownServerPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDownServerPort.Location = new System.Drawing.Point(57, 67);
            this.numericUpDownServerPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownServerPort.Name = "numericUpDownServerPort";
            this.numericUpDownServerPort.Size = new System.Drawing.Size(74, 24);
            this.numericUpDownServerPort.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.Text = "Port";
            // 
            // textBoxServerName
            // 
            this.textBoxServerName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxServerName.Location = new System.Drawing.Point(57, 30);
            this.textBoxServerName.Name = "textBoxServerName";
            this.textBoxServerName.Size = new System.Drawing.Size(172, 23);
            this.textBoxServerName.TabIndex = 1;
            // 
            // checkBoxAutoConnectionWithServer
            // 
            this.checkBoxAutoConnectionWithServer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.checkBoxAutoConnectionWithServer.Location = new System.Drawing.Point(3, 101);
            this.checkBoxAutoConnectionWithServer.Name = "checkBoxAutoConnectionWithServer";
            this.checkBoxAutoConnectionWithServer.Size = new System.Drawing.Size(25, 29);
            this.checkBoxAutoConnectionWithServer.TabIndex = 6;
            // 
            // labelSerwer
            // 
            this.labelSerwer.Location = new System.Drawing.Point(3, 33);
            this.labelSerwer.Name = "labelSerwer";
            this.labelSerwer.Size = new System.Drawing.Size(60, 20);
            this.labelSerwer.Text = "Serwer";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(-1, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 16);
            this.label4.Text = "Adres IP kolektora:";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(32, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 23);
            this.label3.Text = "Automatycznie połącz z serwerem";
            // 
            // labelSiecIP
            // 
            this.labelSiecIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelSiecIP.Location = new System.Drawing.Point(115, 3);
            this.labelSiecIP.Name = "labelSiecIP";
            this.labelSiecIP.Size = new System.Drawing.Size(116, 16);
            this.labelSiecIP.Text = "label3";
            // 
            // tabPageDocuments
            // 
            this.tabPageDocuments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageDocuments.Controls.Add(this.labelDocumentPrintingPossibility);
            this.tabPageDocuments.Controls.Add(this.checkBoxDocumentPrintingPossibilityAfterRealisation);
            this.tabPageDocuments.Controls.Add(this.radioButtonDocumentsProductsStateFromAllWarehouses);
            this.tabPageDocuments.Controls.Add(this.radioButtonDocumentsProductsStateFromDefaultWarehouse);
            this.tabPageDocuments.Controls.Add(this.label15);
            this.tabPageDocuments.Controls.Add(this.label2);
            this.tabPageDocuments.Controls.Add(this.checkBoxCanAddedNewProducts);
            this.tabPageDocuments.Controls.Add(this.numericUpDownDocumentsDefaultQuantityToAdd);
            this.tabPageDocuments.Controls.Add(this.label6);
            this.tabPageDocuments.Controls.Add(this.comboBoxDocumentsDefaultDocumentType);
            this.tabPageDocuments.Controls.Add(this.labelDocumentsDefaultDocumentTypeText);
            this.tabPageDocuments.Controls.Add(this.comboBoxDocumentsDefaultWarehouse);
            this.tabPageDocuments.Controls.Add(this.labelDocumentsDefaultWarehouseText);
            this.tabPageDocuments.Location = new System.Drawing.Point(4, 25);
            this.tabPageDocuments.Name = "tabPageDocuments";
            this.tabPageDocuments.Size = new System.Drawing.Size(232, 244);
            this.tabPageDocuments.Text = "Dokumenty";
            // 
            // labelDocumentPrintingPossibility
            // 
            this.labelDocumentPrintingPossibility.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelDocumentPrintingPossibility.Location = new System.Drawing.Point(29, 136);
            this.labelDocumentPrintingPossibility.Name = "labelDocumentPrintingPossibility";
            this.labelDocumentPrintingPossibility.Size = new System.Drawing.Size(173, 30);
            this.labelDocumentPrintingPossibility.Text = "Możliwość wydruku dokumentu po realizacji";
            // 
            // checkBoxDocumentPrintingPossibilityAfterRealisation
            // 
            this.checkBoxDocumentPrintingPossibilityAfterRealisation.Location = new System.Drawing.Point(1, 137);
            this.checkBoxDocumentPrintingPossibilityAfterRealisation.Name = "checkBoxDocumentPrintingPossibilityAfterRealisation";
            this.checkBoxDocumentPrintingPossibilityAfterRealisation.Size = new System.Drawing.Size(22, 20);
            this.checkBoxDocumentPrintingPossibilityAfterRealisation.TabIndex = 41;
            // 
            // radioButtonDocumentsProductsStateFromAllWarehouses
            // 
            this.radioButtonDocumentsProductsStateFromAllWarehouses.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonDocumentsProductsStateFromAllWarehouses.Location = new System.Drawing.Point(20, 217);
            this.radioButtonDocumentsProductsStateFromAllWarehouses.Name = "radioButtonDocumentsProductsStateFromAllWarehouses";
            this.radioButtonDocumentsProductsStateFromAllWarehouses.Size = new System.Drawing.Size(200, 20);
            this.radioButtonDocumentsProductsStateFromAllWarehouses.TabIndex = 34;
            this.radioButtonDocumentsProductsStateFromAllWarehouses.Text = "Suma we wszystkich magazynach";
            // 
            // radioButtonDocumentsProductsStateFromDefaultWarehouse
            // 
            this.radioButtonDocumentsProductsStateFromDefaultWarehouse.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonDocumentsProductsStateFromDefaultWarehouse.Location = new System.Drawing.Point(20, 195);
            this.radioButtonDocumentsProductsStateFromDefaultWarehouse.Name = "radioButtonDocumentsProductsStateFromDefaultWarehouse";
            this.radioButtonDocumentsProductsStateFromDefaultWarehouse.Size = new System.Drawing.Size(121, 20);
            this.radioButtonDocumentsProductsStateFromDefaultWarehouse.TabIndex = 33;
            this.radioButtonDocumentsProductsStateFromDefaultWarehouse.Text = "Domyślny magazyn";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(5, 178);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(223, 19);
            this.label15.Text = "Wyświetlaj stan towaru z:";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(25, 115);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(206, 16);
            this.label2.Text = "Zezwalaj na dodawanie nowych towarów";
            // 
            // checkBoxCanAddedNewProducts
            // 
            this.checkBoxCanAddedNewProducts.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.checkBoxCanAddedNewProducts.Location = new System.Drawing.Point(1, 108);
            this.checkBoxCanAddedNewProducts.Name = "checkBoxCanAddedNewProducts";
            this.checkBoxCanAddedNewProducts.Size = new System.Drawing.Size(25, 29);
            this.checkBoxCanAddedNewProducts.TabIndex = 30;
            // 
            // numericUpDownDocumentsDefaultQuantityToAdd
            // 
            this.numericUpDownDocumentsDefaultQuantityToAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.numericUpDownDocumentsDefaultQuantityToAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.numericUpDownDocumentsDefaultQuantityToAdd.Location = new System.Drawing.Point(172, 83);
            this.numericUpDownDocumentsDefaultQuantityToAdd.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownDocumentsDefaultQuantityToAdd.Name = "numericUpDownDocumentsDefaultQuantityToAdd";
            this.numericUpDownDocumentsDefaultQuantityToAdd.Size = new System.Drawing.Size(57, 24);
            this.numericUpDownDocumentsDefaultQuantityToAdd.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(3, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(163, 16);
            this.label6.Text = "Domyślna ilość nowego towaru ";
            // 
            // comboBoxDocumentsDefaultDocumentType
            // 
            this.comboBoxDocumentsDefaultDocumentType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.comboBoxDocumentsDefaultDocumentType.Location = new System.Drawing.Point(152, 54);
            this.comboBoxDocumentsDefaultDocumentType.Name = "comboBoxDocumentsDefaultDocumentType";
            this.comboBoxDocumentsDefaultDocumentType.Size = new System.Drawing.Size(72, 21);
            this.comboBoxDocumentsDefaultDocumentType.TabIndex = 21;
            // 
            // labelDocumentsDefaultDocumentTypeText
            // 
            this.labelDocumentsDefaultDocumentTypeText.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelDocumentsDefaultDocumentTypeText.Location = new System.Drawing.Point(8, 58);
            this.labelDocumentsDefaultDocumentTypeText.Name = "labelDocumentsDefaultDocumentTypeText";
            this.labelDocumentsDefaultDocumentTypeText.Size = new System.Drawing.Size(135, 16);
            this.labelDocumentsDefaultDocumentTypeText.Text = "Domyślny nowy dokument";
            // 
            // comboBoxDocumentsDefaultWarehouse
            // 
            this.comboBoxDocumentsDefaultWarehouse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.comboBoxDocumentsDefaultWarehouse.Location = new System.Drawing.Point(10, 23);
            this.comboBoxDocumentsDefaultWarehouse.Name = "comboBoxDocumentsDefaultWarehouse";
            this.comboBoxDocumentsDefaultWarehouse.Size = new System.Drawing.Size(214, 23);
            this.comboBoxDocumentsDefaultWarehouse.TabIndex = 18;
            // 
            // labelDocumentsDefaultWarehouseText
            // 
            this.labelDocumentsDefaultWarehouseText.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelDocumentsDefaultWarehouseText.Location = new System.Drawing.Point(10, 7);
            this.labelDocumentsDefaultWarehouseText.Name = "labelDocumentsDefaultWarehouseText";
            this.labelDocumentsDefaultWarehouseText.Size = new System.Drawing.Size(98, 16);
            this.labelDocumentsDefaultWarehouseText.Text = "Domyślny magazyn";
            // 
            // tabPageDocuments2
            // 
            this.tabPageDocuments2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageDocuments2.Controls.Add(this.panel4);
            this.tabPageDocuments2.Controls.Add(this.label33);
            this.tabPageDocuments2.Location = new System.Drawing.Point(4, 25);
            this.tabPageDocuments2.Name = "tabPageDocuments2";
            this.tabPageDocuments2.Size = new System.Drawing.Size(232, 244);
            this.tabPageDocuments2.Text = "Dokumenty";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.panel4.Controls.Add(this.radioButtonDocumentsDisplayingProductSettingsNameSymbol);
            this.panel4.Controls.Add(this.radioButtonDocumentsDisplayingProductSettingsSymbolName);
            this.panel4.Controls.Add(this.radioButtonDocumentsDisplayingProductSettingsName);
            this.panel4.Controls.Add(this.radioButtonDocumentsDisplayingProductSettingsSymbol);
            this.panel4.Location = new System.Drawing.Point(5, 24);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(223, 80);
            // 
            // radioButtonDocumentsDisplayingProductSettingsNameSymbol
            // 
            this.radioButtonDocumentsDisplayingProductSettingsNameSymbol.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonDocumentsDisplayingProductSettingsNameSymbol.Location = new System.Drawing.Point(3, 61);
            this.radioButtonDocumentsDisplayingProductSettingsNameSymbol.Name = "radioButtonDocumentsDisplayingProductSettingsNameSymbol";
            this.radioButtonDocumentsDisplayingProductSettingsNameSymbol.Size = new System.Drawing.Size(134, 16);
            this.radioButtonDocumentsDisplayingProductSettingsNameSymbol.TabIndex = 3;
            this.radioButtonDocumentsDisplayingProductSettingsNameSymbol.Text = "Nazwa + Symbol";
            // 
            // radioButtonDocumentsDisplayingProductSettingsSymbolName
            // 
            this.radioButtonDocumentsDisplayingProductSettingsSymbolName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonDocumentsDisplayingProductSettingsSymbolName.Location = new System.Drawing.Point(3, 42);
            this.radioButtonDocumentsDisplayingProductSettingsSymbolName.Name = "radioButtonDocumentsDisplayingProductSettingsSymbolName";
            this.radioButtonDocumentsDisplayingProductSettingsSymbolName.Size = new System.Drawing.Size(134, 16);
            this.radioButtonDocumentsDisplayingProductSettingsSymbolName.TabIndex = 2;
            this.radioButtonDocumentsDisplayingProductSettingsSymbolName.Text = "Symbol + Nazwa";
            // 
            // radioButtonDocumentsDisplayingProductSettingsName
            // 
            this.radioButtonDocumentsDisplayingProductSettingsName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonDocumentsDisplayingProductSettingsName.Location = new System.Drawing.Point(3, 23);
            this.radioButtonDocumentsDisplayingProductSettingsName.Name = "radioButtonDocumentsDisplayingProductSettingsName";
            this.radioButtonDocumentsDisplayingProductSettingsName.Size = new System.Drawing.Size(100, 16);
            this.radioButtonDocumentsDisplayingProductSettingsName.TabIndex = 1;
            this.radioButtonDocumentsDisplayingProductSettingsName.Text = "Nazwa";
            // 
            // radioButtonDocumentsDisplayingProductSettingsSymbol
            // 
            this.radioButtonDocumentsDisplayingProductSettingsSymbol.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonDocumentsDisplayingProductSettingsSymbol.Location = new System.Drawing.Point(3, 3);
            this.radioButtonDocumentsDisplayingProductSettingsSymbol.Name = "radioButtonDocumentsDisplayingProductSettingsSymbol";
            this.radioButtonDocumentsDisplayingProductSettingsSymbol.Size = new System.Drawing.Size(100, 16);
            this.radioButtonDocumentsDisplayingProductSettingsSymbol.TabIndex = 0;
            this.radioButtonDocumentsDisplayingProductSettingsSymbol.Text = "Symbol";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label33.Location = new System.Drawing.Point(5, 7);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(188, 12);
            this.label33.Text = "Wyświetlanie towarów na liście";
            // 
            // tabPageCompletion
            // 
            this.tabPageCompletion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageCompletion.Controls.Add(this.label19);
            this.tabPageCompletion.Controls.Add(this.checkBoxCompletionClearSearchedTextIfProductNotFound);
            this.tabPageCompletion.Controls.Add(this.label10);
            this.tabPageCompletion.Controls.Add(this.checkBoxShouldDisplayCompletionState);
            this.tabPageCompletion.Controls.Add(this.panel1);
            this.tabPageCompletion.Controls.Add(this.label7);
            this.tabPageCompletion.Location = new System.Drawing.Point(4, 25);
            this.tabPageCompletion.Name = "tabPageCompletion";
            this.tabPageCompletion.Size = new System.Drawing.Size(232, 244);
            this.tabPageCompletion.Text = "Kompletacja";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(33, 139);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(196, 28);
            this.label19.Text = "Czy kasować pole  kodu kreskowego po nieprawidłowym odczycie?";
            // 
            // checkBoxCompletionClearSearchedTextIfProductNotFound
            // 
            this.checkBoxCompletionClearSearchedTextIfProductNotFound.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxCompletionClearSearchedTextIfProductNotFound.Location = new System.Drawing.Point(6, 138);
            this.checkBoxCompletionClearSearchedTextIfProductNotFound.Name = "checkBoxCompletionClearSearchedTextIfProductNotFound";
            this.checkBoxCompletionClearSearchedTextIfProductNotFound.Size = new System.Drawing.Size(23, 29);
            this.checkBoxCompletionClearSearchedTextIfProductNotFound.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(33, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(196, 28);
            this.label10.Text = "Czy wyswietlić informacje o skompletowaniu pozycji?";
            // 
            // checkBoxShouldDisplayCompletionState
            // 
            this.checkBoxShouldDisplayCompletionState.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxShouldDisplayCompletionState.Location = new System.Drawing.Point(6, 110);
            this.checkBoxShouldDisplayCompletionState.Name = "checkBoxShouldDisplayCompletionState";
            this.checkBoxShouldDisplayCompletionState.Size = new System.Drawing.Size(23, 29);
            this.checkBoxShouldDisplayCompletionState.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.panel1.Controls.Add(this.radioButtonKompletacjaNazwaSymbol);
            this.panel1.Controls.Add(this.radioButtonKompletacjaSymbolNazwa);
            this.panel1.Controls.Add(this.radioButtonKompletacjaNazwa);
            this.panel1.Controls.Add(this.radioButtonKompletacjaSymbol);
            this.panel1.Location = new System.Drawing.Point(6, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(223, 80);
            // 
            // radioButtonKompletacjaNazwaSymbol
            // 
            this.radioButtonKompletacjaNazwaSymbol.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonKompletacjaNazwaSymbol.Location = new System.Drawing.Point(3, 61);
            this.radioButtonKompletacjaNazwaSymbol.Name = "radioButtonKompletacjaNazwaSymbol";
            this.radioButtonKompletacjaNazwaSymbol.Size = new System.Drawing.Size(134, 16);
            this.radioButtonKompletacjaNazwaSymbol.TabIndex = 3;
            this.radioButtonKompletacjaNazwaSymbol.Text = "Nazwa + Symbol";
            // 
            // radioButtonKompletacjaSymbolNazwa
            // 
            this.radioButtonKompletacjaSymbolNazwa.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonKompletacjaSymbolNazwa.Location = new System.Drawing.Point(3, 42);
            this.radioButtonKompletacjaSymbolNazwa.Name = "radioButtonKompletacjaSymbolNazwa";
            this.radioButtonKompletacjaSymbolNazwa.Size = new System.Drawing.Size(134, 16);
            this.radioButtonKompletacjaSymbolNazwa.TabIndex = 2;
            this.radioButtonKompletacjaSymbolNazwa.Text = "Symbol + Nazwa";
            // 
            // radioButtonKompletacjaNazwa
            // 
            this.radioButtonKompletacjaNazwa.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonKompletacjaNazwa.Location = new System.Drawing.Point(3, 23);
            this.radioButtonKompletacjaNazwa.Name = "radioButtonKompletacjaNazwa";
            this.radioButtonKompletacjaNazwa.Size = new System.Drawing.Size(100, 16);
            this.radioButtonKompletacjaNazwa.TabIndex = 1;
            this.radioButtonKompletacjaNazwa.Text = "Nazwa";
            // 
            // radioButtonKompletacjaSymbol
            // 
            this.radioButtonKompletacjaSymbol.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonKompletacjaSymbol.Location = new System.Drawing.Point(3, 3);
            this.radioButtonKompletacjaSymbol.Name = "radioButtonKompletacjaSymbol";
            this.radioButtonKompletacjaSymbol.Size = new System.Drawing.Size(100, 16);
            this.radioButtonKompletacjaSymbol.TabIndex = 0;
            this.radioButtonKompletacjaSymbol.Text = "Symbol";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(6, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(188, 12);
            this.label7.Text = "Wyświetlanie towarów na liście";
            // 
            // tabPageCompletion2
            // 
            this.tabPageCompletion2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageCompletion2.Controls.Add(this.label36);
            this.tabPageCompletion2.Controls.Add(this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted);
            this.tabPageCompletion2.Controls.Add(this.label35);
            this.tabPageCompletion2.Controls.Add(this.checkBoxCompletionMagazinStateShouldBeDisplay);
            this.tabPageCompletion2.Controls.Add(this.radioButtonCompletionMagazinStateFromAllMagazines);
            this.tabPageCompletion2.Controls.Add(this.radioButtonCompletionMagazinStateFromDefaultMagazin);
            this.tabPageCompletion2.Controls.Add(this.label34);
            this.tabPageCompletion2.Location = new System.Drawing.Point(4, 25);
            this.tabPageCompletion2.Name = "tabPageCompletion2";
            this.tabPageCompletion2.Size = new System.Drawing.Size(232, 244);
            this.tabPageCompletion2.Text = "Kompletacja";
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label36.Location = new System.Drawing.Point(32, 121);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(196, 28);
            this.label36.Text = "Aktualizuj zamówienie przed realizacją w Subiekcie jeśli nieskompletowane";
            // 
            // checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted
            // 
            this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted.Location = new System.Drawing.Point(5, 120);
            this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted.Name = "checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted";
            this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted.Size = new System.Drawing.Size(23, 29);
            this.checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted.TabIndex = 30;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label35.Location = new System.Drawing.Point(32, 87);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(196, 28);
            this.label35.Text = "Czy wyświetlać informację o stanie magazynowym?";
            // 
            // checkBoxCompletionMagazinStateShouldBeDisplay
            // 
            this.checkBoxCompletionMagazinStateShouldBeDisplay.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxCompletionMagazinStateShouldBeDisplay.Location = new System.Drawing.Point(5, 86);
            this.checkBoxCompletionMagazinStateShouldBeDisplay.Name = "checkBoxCompletionMagazinStateShouldBeDisplay";
            this.checkBoxCompletionMagazinStateShouldBeDisplay.Size = new System.Drawing.Size(23, 29);
            this.checkBoxCompletionMagazinStateShouldBeDisplay.TabIndex = 27;
            // 
            // radioButtonCompletionMagazinStateFromAllMagazines
            // 
            this.radioButtonCompletionMagazinStateFromAllMagazines.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonCompletionMagazinStateFromAllMagazines.Location = new System.Drawing.Point(17, 58);
            this.radioButtonCompletionMagazinStateFromAllMagazines.Name = "radioButtonCompletionMagazinStateFromAllMagazines";
            this.radioButtonCompletionMagazinStateFromAllMagazines.Size = new System.Drawing.Size(183, 20);
            this.radioButtonCompletionMagazinStateFromAllMagazines.TabIndex = 2;
            this.radioButtonCompletionMagazinStateFromAllMagazines.Text = "suma ze wszystkich magazynów";
            // 
            // radioButtonCompletionMagazinStateFromDefaultMagazin
            // 
            this.radioButtonCompletionMagazinStateFromDefaultMagazin.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonCompletionMagazinStateFromDefaultMagazin.Location = new System.Drawing.Point(17, 34);
            this.radioButtonCompletionMagazinStateFromDefaultMagazin.Name = "radioButtonCompletionMagazinStateFromDefaultMagazin";
            this.radioButtonCompletionMagazinStateFromDefaultMagazin.Size = new System.Drawing.Size(136, 20);
            this.radioButtonCompletionMagazinStateFromDefaultMagazin.TabIndex = 1;
            this.radioButtonCompletionMagazinStateFromDefaultMagazin.Text = "domyślnego magazynu";
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label34.Location = new System.Drawing.Point(3, 10);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(226, 20);
            this.label34.Text = "Pobierz stan magazynowy towaru z:";
            // 
            // tabPagePriceChecker
            // 
            this.tabPagePriceChecker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPagePriceChecker.Controls.Add(this.comboBoxPriceCheckerDefaultWarehouse);
            this.tabPagePriceChecker.Controls.Add(this.label16);
            this.tabPagePriceChecker.Controls.Add(this.radioButtonPriceCheckerProductsStateFromAllWarehouses);
            this.tabPagePriceChecker.Controls.Add(this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse);
            this.tabPagePriceChecker.Controls.Add(this.label13);
            this.tabPagePriceChecker.Location = new System.Drawing.Point(4, 25);
            this.tabPagePriceChecker.Name = "tabPagePriceChecker";
            this.tabPagePriceChecker.Size = new System.Drawing.Size(232, 244);
            this.tabPagePriceChecker.Text = "Sprawdzarka";
            // 
            // comboBoxPriceCheckerDefaultWarehouse
            // 
            this.comboBoxPriceCheckerDefaultWarehouse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.comboBoxPriceCheckerDefaultWarehouse.Location = new System.Drawing.Point(7, 100);
            this.comboBoxPriceCheckerDefaultWarehouse.Name = "comboBoxPriceCheckerDefaultWarehouse";
            this.comboBoxPriceCheckerDefaultWarehouse.Size = new System.Drawing.Size(165, 23);
            this.comboBoxPriceCheckerDefaultWarehouse.TabIndex = 40;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(7, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(98, 16);
            this.label16.Text = "Domyślny magazyn";
            // 
            // radioButtonPriceCheckerProductsStateFromAllWarehouses
            // 
            this.radioButtonPriceCheckerProductsStateFromAllWarehouses.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonPriceCheckerProductsStateFromAllWarehouses.Location = new System.Drawing.Point(20, 49);
            this.radioButtonPriceCheckerProductsStateFromAllWarehouses.Name = "radioButtonPriceCheckerProductsStateFromAllWarehouses";
            this.radioButtonPriceCheckerProductsStateFromAllWarehouses.Size = new System.Drawing.Size(200, 20);
            this.radioButtonPriceCheckerProductsStateFromAllWarehouses.TabIndex = 37;
            this.radioButtonPriceCheckerProductsStateFromAllWarehouses.Text = "Suma we wszystkich magazynach";
            // 
            // radioButtonPriceCheckerProductsStateFromDefaultWarehouse
            // 
            this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse.Location = new System.Drawing.Point(20, 27);
            this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse.Name = "radioButtonPriceCheckerProductsStateFromDefaultWarehouse";
            this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse.Size = new System.Drawing.Size(121, 20);
            this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse.TabIndex = 36;
            this.radioButtonPriceCheckerProductsStateFromDefaultWarehouse.Text = "Domyślny magazyn";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(5, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(223, 19);
            this.label13.Text = "Wyświetlaj stan towaru z:";
            // 
            // tabPageDevice
            // 
            this.tabPageDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageDevice.Controls.Add(this.label18);
            this.tabPageDevice.Controls.Add(this.checkBoxScannerHandledByExternalProgram);
            this.tabPageDevice.Controls.Add(this.label8);
            this.tabPageDevice.Controls.Add(this.checkBoxPlaySoundIfProductFounded);
            this.tabPageDevice.Controls.Add(this.checkBoxShowWlanSignal);
            this.tabPageDevice.Controls.Add(this.checkBoxPokazStanAkumulatora);
            this.tabPageDevice.Location = new System.Drawing.Point(4, 25);
            this.tabPageDevice.Name = "tabPageDevice";
            this.tabPageDevice.Size = new System.Drawing.Size(232, 244);
            this.tabPageDevice.Text = "Ogólne";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(27, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(189, 30);
            this.label18.Text = "Czy skaner obsługiwany zewnętrznym programem?";
            // 
            // checkBoxScannerHandledByExternalProgram
            // 
            this.checkBoxScannerHandledByExternalProgram.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxScannerHandledByExternalProgram.Location = new System.Drawing.Point(0, 52);
            this.checkBoxScannerHandledByExternalProgram.Name = "checkBoxScannerHandledByExternalProgram";
            this.checkBoxScannerHandledByExternalProgram.Size = new System.Drawing.Size(25, 21);
            this.checkBoxScannerHandledByExternalProgram.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(27, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(189, 30);
            this.label8.Text = "Odtwarzaj dźwięki po skanowaniu: kod znaleziony lub nie znaleziony";
            // 
            // checkBoxPlaySoundIfProductFounded
            // 
            this.checkBoxPlaySoundIfProductFounded.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxPlaySoundIfProductFounded.Location = new System.Drawing.Point(0, 12);
            this.checkBoxPlaySoundIfProductFounded.Name = "checkBoxPlaySoundIfProductFounded";
            this.checkBoxPlaySoundIfProductFounded.Size = new System.Drawing.Size(25, 21);
            this.checkBoxPlaySoundIfProductFounded.TabIndex = 10;
            // 
            // checkBoxShowWlanSignal
            // 
            this.checkBoxShowWlanSignal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxShowWlanSignal.Location = new System.Drawing.Point(0, 112);
            this.checkBoxShowWlanSignal.Name = "checkBoxShowWlanSignal";
            this.checkBoxShowWlanSignal.Size = new System.Drawing.Size(173, 20);
            this.checkBoxShowWlanSignal.TabIndex = 5;
            this.checkBoxShowWlanSignal.Text = "Pokaż siłe sygnału WiFi w %";
            // 
            // checkBoxPokazStanAkumulatora
            // 
            this.checkBoxPokazStanAkumulatora.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxPokazStanAkumulatora.Location = new System.Drawing.Point(0, 89);
            this.checkBoxPokazStanAkumulatora.Name = "checkBoxPokazStanAkumulatora";
            this.checkBoxPokazStanAkumulatora.Size = new System.Drawing.Size(173, 20);
            this.checkBoxPokazStanAkumulatora.TabIndex = 4;
            this.checkBoxPokazStanAkumulatora.Text = "Pokaż stan akumulatora w %";
            // 
            // tabPageSubiekt
            // 
            this.tabPageSubiekt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageSubiekt.Controls.Add(this.label28);
            this.tabPageSubiekt.Controls.Add(this.checkBoxIntegratedSecurity);
            this.tabPageSubiekt.Controls.Add(this.label27);
            this.tabPageSubiekt.Controls.Add(this.label26);
            this.tabPageSubiekt.Controls.Add(this.label24);
            this.tabPageSubiekt.Controls.Add(this.label23);
            this.tabPageSubiekt.Controls.Add(this.label22);
            this.tabPageSubiekt.Controls.Add(this.label21);
            this.tabPageSubiekt.Controls.Add(this.label20);
            this.tabPageSubiekt.Controls.Add(this.textBoxSubiektUserPassword);
            this.tabPageSubiekt.Controls.Add(this.textBoxSubiektUserLogin);
            this.tabPageSubiekt.Controls.Add(this.textBoxDatabase);
            this.tabPageSubiekt.Controls.Add(this.textBoxSqlPassword);
            this.tabPageSubiekt.Controls.Add(this.textBoxSqlUser);
            this.tabPageSubiekt.Controls.Add(this.textBoxServerSql);
            this.tabPageSubiekt.Location = new System.Drawing.Point(4, 25);
            this.tabPageSubiekt.Name = "tabPageSubiekt";
            this.tabPageSubiekt.Size = new System.Drawing.Size(232, 244);
            this.tabPageSubiekt.Text = "Subiekt";
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label28.Location = new System.Drawing.Point(131, 108);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(89, 34);
            this.label28.Text = "Zintegrowane uwierzytelnianie";
            // 
            // checkBoxIntegratedSecurity
            // 
            this.checkBoxIntegratedSecurity.Location = new System.Drawing.Point(100, 108);
            this.checkBoxIntegratedSecurity.Name = "checkBoxIntegratedSecurity";
            this.checkBoxIntegratedSecurity.Size = new System.Drawing.Size(25, 20);
            this.checkBoxIntegratedSecurity.TabIndex = 8;
            this.checkBoxIntegratedSecurity.CheckStateChanged += new System.EventHandler(this.checkBoxIntegratedSecurity_CheckStateChanged);
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label27.Location = new System.Drawing.Point(6, 145);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 20);
            this.label27.Text = "Operator:";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label26.Location = new System.Drawing.Point(6, 199);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 20);
            this.label26.Text = "Hasło";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label24.Location = new System.Drawing.Point(6, 171);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 20);
            this.label24.Text = "Login";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label23.Location = new System.Drawing.Point(6, 86);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(71, 20);
            this.label23.Text = "Baza danych";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label22.Location = new System.Drawing.Point(6, 62);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 20);
            this.label22.Text = "Hasło SQL";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label21.Location = new System.Drawing.Point(6, 38);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(83, 20);
            this.label21.Text = "Użytkownik SQL";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(6, 14);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 20);
            this.label20.Text = "Server SQL";
            // 
            // textBoxSubiektUserPassword
            // 
            this.textBoxSubiektUserPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxSubiektUserPassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxSubiektUserPassword.Location = new System.Drawing.Point(100, 197);
            this.textBoxSubiektUserPassword.Name = "textBoxSubiektUserPassword";
            this.textBoxSubiektUserPassword.Size = new System.Drawing.Size(120, 19);
            this.textBoxSubiektUserPassword.TabIndex = 6;
            // 
            // textBoxSubiektUserLogin
            // 
            this.textBoxSubiektUserLogin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxSubiektUserLogin.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxSubiektUserLogin.Location = new System.Drawing.Point(100, 169);
            this.textBoxSubiektUserLogin.Name = "textBoxSubiektUserLogin";
            this.textBoxSubiektUserLogin.Size = new System.Drawing.Size(120, 19);
            this.textBoxSubiektUserLogin.TabIndex = 4;
            // 
            // textBoxDatabase
            // 
            this.textBoxDatabase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxDatabase.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxDatabase.Location = new System.Drawing.Point(100, 82);
            this.textBoxDatabase.Name = "textBoxDatabase";
            this.textBoxDatabase.Size = new System.Drawing.Size(120, 19);
            this.textBoxDatabase.TabIndex = 3;
            // 
            // textBoxSqlPassword
            // 
            this.textBoxSqlPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxSqlPassword.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxSqlPassword.Location = new System.Drawing.Point(100, 58);
            this.textBoxSqlPassword.Name = "textBoxSqlPassword";
            this.textBoxSqlPassword.PasswordChar = '*';
            this.textBoxSqlPassword.Size = new System.Drawing.Size(120, 19);
            this.textBoxSqlPassword.TabIndex = 2;
            // 
            // textBoxSqlUser
            // 
            this.textBoxSqlUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxSqlUser.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxSqlUser.Location = new System.Drawing.Point(100, 35);
            this.textBoxSqlUser.Name = "textBoxSqlUser";
            this.textBoxSqlUser.Size = new System.Drawing.Size(120, 19);
            this.textBoxSqlUser.TabIndex = 1;
            // 
            // textBoxServerSql
            // 
            this.textBoxServerSql.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxServerSql.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxServerSql.Location = new System.Drawing.Point(100, 12);
            this.textBoxServerSql.Name = "textBoxServerSql";
            this.textBoxServerSql.Size = new System.Drawing.Size(120, 19);
            this.textBoxServerSql.TabIndex = 0;
            // 
            // tabPageDocumentsTypes
            // 
            this.tabPageDocumentsTypes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPageDocumentsTypes.Controls.Add(this.buttonEdit);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentIS);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentMMW);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentZD);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentFZ);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentRW);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentPW);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentPZ);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentZK);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentPA);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentWZ);
            this.tabPageDocumentsTypes.Controls.Add(this.checkBoxDocumentFS);
            this.tabPageDocumentsTypes.Controls.Add(this.label29);
            this.tabPageDocumentsTypes.Location = new System.Drawing.Point(4, 25);
            this.tabPageDocumentsTypes.Name = "tabPageDocumentsTypes";
            this.tabPageDocumentsTypes.Size = new System.Drawing.Size(232, 244);
            this.tabPageDocumentsTypes.Text = "Typy Dok.";
            // 
            // buttonEdit
            // 
            this.buttonEdit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonEdit.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.buttonEdit.Location = new System.Drawing.Point(27, 202);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonEdit.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonEdit.NormalTextColour = System.Drawing.Color.White;
            this.buttonEdit.PushedBorderColour = System.Drawing.Color.White;
            this.buttonEdit.PushedColour = System.Drawing.Color.White;
            this.buttonEdit.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonEdit.Size = new System.Drawing.Size(179, 40);
            this.buttonEdit.TabIndex = 15;
            this.buttonEdit.Text = "Zaznacz wszystkie";
            this.buttonEdit.Click += new System.EventHandler(this.buttonSelectAllDocumentsTypes_Click);
            // 
            // checkBoxDocumentIS
            // 
            this.checkBoxDocumentIS.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentIS.Location = new System.Drawing.Point(120, 150);
            this.checkBoxDocumentIS.Name = "checkBoxDocumentIS";
            this.checkBoxDocumentIS.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentIS.TabIndex = 12;
            this.checkBoxDocumentIS.Text = "IS";
            // 
            // checkBoxDocumentMMW
            // 
            this.checkBoxDocumentMMW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentMMW.Location = new System.Drawing.Point(120, 124);
            this.checkBoxDocumentMMW.Name = "checkBoxDocumentMMW";
            this.checkBoxDocumentMMW.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentMMW.TabIndex = 11;
            this.checkBoxDocumentMMW.Text = "MMW";
            // 
            // checkBoxDocumentZD
            // 
            this.checkBoxDocumentZD.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentZD.Location = new System.Drawing.Point(120, 98);
            this.checkBoxDocumentZD.Name = "checkBoxDocumentZD";
            this.checkBoxDocumentZD.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentZD.TabIndex = 9;
            this.checkBoxDocumentZD.Text = "ZD";
            // 
            // checkBoxDocumentFZ
            // 
            this.checkBoxDocumentFZ.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentFZ.Location = new System.Drawing.Point(120, 72);
            this.checkBoxDocumentFZ.Name = "checkBoxDocumentFZ";
            this.checkBoxDocumentFZ.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentFZ.TabIndex = 8;
            this.checkBoxDocumentFZ.Text = "FZ";
            // 
            // checkBoxDocumentRW
            // 
            this.checkBoxDocumentRW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentRW.Location = new System.Drawing.Point(120, 46);
            this.checkBoxDocumentRW.Name = "checkBoxDocumentRW";
            this.checkBoxDocumentRW.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentRW.TabIndex = 7;
            this.checkBoxDocumentRW.Text = "RW";
            // 
            // checkBoxDocumentPW
            // 
            this.checkBoxDocumentPW.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentPW.Location = new System.Drawing.Point(8, 176);
            this.checkBoxDocumentPW.Name = "checkBoxDocumentPW";
            this.checkBoxDocumentPW.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentPW.TabIndex = 6;
            this.checkBoxDocumentPW.Text = "PW";
            // 
            // checkBoxDocumentPZ
            // 
            this.checkBoxDocumentPZ.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentPZ.Location = new System.Drawing.Point(8, 150);
            this.checkBoxDocumentPZ.Name = "checkBoxDocumentPZ";
            this.checkBoxDocumentPZ.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentPZ.TabIndex = 5;
            this.checkBoxDocumentPZ.Text = "PZ";
            // 
            // checkBoxDocumentZK
            // 
            this.checkBoxDocumentZK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentZK.Location = new System.Drawing.Point(8, 124);
            this.checkBoxDocumentZK.Name = "checkBoxDocumentZK";
            this.checkBoxDocumentZK.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentZK.TabIndex = 4;
            this.checkBoxDocumentZK.Text = "ZK";
            // 
            // checkBoxDocumentPA
            // 
            this.checkBoxDocumentPA.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentPA.Location = new System.Drawing.Point(8, 98);
            this.checkBoxDocumentPA.Name = "checkBoxDocumentPA";
            this.checkBoxDocumentPA.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentPA.TabIndex = 3;
            this.checkBoxDocumentPA.Text = "PA";
            // 
            // checkBoxDocumentWZ
            // 
            this.checkBoxDocumentWZ.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentWZ.Location = new System.Drawing.Point(8, 72);
            this.checkBoxDocumentWZ.Name = "checkBoxDocumentWZ";
            this.checkBoxDocumentWZ.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentWZ.TabIndex = 2;
            this.checkBoxDocumentWZ.Text = "WZ";
            // 
            // checkBoxDocumentFS
            // 
            this.checkBoxDocumentFS.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.checkBoxDocumentFS.Location = new System.Drawing.Point(8, 46);
            this.checkBoxDocumentFS.Name = "checkBoxDocumentFS";
            this.checkBoxDocumentFS.Size = new System.Drawing.Size(100, 20);
            this.checkBoxDocumentFS.TabIndex = 1;
            this.checkBoxDocumentFS.Text = "FS";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 6);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(212, 36);
            this.label29.Text = "Wybierz typy obsługiwanych dokumentów:";
            // 
            // tabPagePrinter
            // 
            this.tabPagePrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.tabPagePrinter.Controls.Add(this.buttonInstallPrinterFont);
            this.tabPagePrinter.Controls.Add(this.comboBoxPrinterLabelFonts);
            this.tabPagePrinter.Controls.Add(this.label37);
            this.tabPagePrinter.Controls.Add(this.comboBoxPrinterLabelTemplate);
            this.tabPagePrinter.Controls.Add(this.label38);
            this.tabPagePrinter.Controls.Add(this.label56);
            this.tabPagePrinter.Controls.Add(this.panel5);
            this.tabPagePrinter.Location = new System.Drawing.Point(4, 25);
            this.tabPagePrinter.Name = "tabPagePrinter";
            this.tabPagePrinter.Size = new System.Drawing.Size(232, 244);
            this.tabPagePrinter.Text = "Drukarka";
            // 
            // buttonInstallPrinterFont
            // 
            this.buttonInstallPrinterFont.BackColor = System.Drawing.Color.Transparent;
            this.buttonInstallPrinterFont.Location = new System.Drawing.Point(158, 202);
            this.buttonInstallPrinterFont.Name = "buttonInstallPrinterFont";
            this.buttonInstallPrinterFont.Size = new System.Drawing.Size(72, 20);
            this.buttonInstallPrinterFont.TabIndex = 42;
            this.buttonInstallPrinterFont.Text = "Instaluj";
            this.buttonInstallPrinterFont.Click += new System.EventHandler(this.buttonInstallPrinterFont_Click);
            // 
            // comboBoxPrinterLabelFonts
            // 
            this.comboBoxPrinterLabelFonts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxPrinterLabelFonts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxPrinterLabelFonts.Location = new System.Drawing.Point(2, 203);
            this.comboBoxPrinterLabelFonts.Name = "comboBoxPrinterLabelFonts";
            this.comboBoxPrinterLabelFonts.Size = new System.Drawing.Size(150, 19);
            this.comboBoxPrinterLabelFonts.TabIndex = 40;
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label37.Location = new System.Drawing.Point(2, 185);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(228, 15);
            this.label37.Text = "Czcionki drukarki";
            // 
            // comboBoxPrinterLabelTemplate
            // 
            this.comboBoxPrinterLabelTemplate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxPrinterLabelTemplate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxPrinterLabelTemplate.Location = new System.Drawing.Point(2, 158);
            this.comboBoxPrinterLabelTemplate.Name = "comboBoxPrinterLabelTemplate";
            this.comboBoxPrinterLabelTemplate.Size = new System.Drawing.Size(186, 19);
            this.comboBoxPrinterLabelTemplate.TabIndex = 35;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label38.Location = new System.Drawing.Point(2, 140);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(228, 15);
            this.label38.Text = "Szablon etykiety:";
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label56.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label56.Location = new System.Drawing.Point(0, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(226, 12);
            this.label56.Text = "Interfejs";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.panel5.Controls.Add(this.numericUpDownPrinterCOM_Port);
            this.panel5.Controls.Add(this.radioButtonPrinterInterfaceTCP);
            this.panel5.Controls.Add(this.radioButtonPrinterInterfaceCOM);
            this.panel5.Controls.Add(this.label74);
            this.panel5.Controls.Add(this.numericUpDownPrinterTCP_Port);
            this.panel5.Controls.Add(this.textBoxPrinterTCP_AddresIP);
            this.panel5.Controls.Add(this.label75);
            this.panel5.Controls.Add(this.bt_label48);
            this.panel5.Controls.Add(this.bt_label47);
            this.panel5.Controls.Add(this.comboBoxPrinterCOM_Baudrate);
            this.panel5.Location = new System.Drawing.Point(1, 12);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(230, 121);
            // 
            // numericUpDownPrinterCOM_Port
            // 
            this.numericUpDownPrinterCOM_Port.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.numericUpDownPrinterCOM_Port.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.numericUpDownPrinterCOM_Port.Location = new System.Drawing.Point(17, 36);
            this.numericUpDownPrinterCOM_Port.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDownPrinterCOM_Port.Name = "numericUpDownPrinterCOM_Port";
            this.numericUpDownPrinterCOM_Port.Size = new System.Drawing.Size(83, 20);
            this.numericUpDownPrinterCOM_Port.TabIndex = 55;
            // 
            // radioButtonPrinterInterfaceTCP
            // 
            this.radioButtonPrinterInterfaceTCP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonPrinterInterfaceTCP.Location = new System.Drawing.Point(5, 62);
            this.radioButtonPrinterInterfaceTCP.Name = "radioButtonPrinterInterfaceTCP";
            this.radioButtonPrinterInterfaceTCP.Size = new System.Drawing.Size(160, 16);
            this.radioButtonPrinterInterfaceTCP.TabIndex = 50;
            this.radioButtonPrinterInterfaceTCP.Text = "TCP/IP (WiFi, LAN)";
            // 
            // radioButtonPrinterInterfaceCOM
            // 
            this.radioButtonPrinterInterfaceCOM.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioButtonPrinterInterfaceCOM.Location = new System.Drawing.Point(5, 6);
            this.radioButtonPrinterInterfaceCOM.Name = "radioButtonPrinterInterfaceCOM";
            this.radioButtonPrinterInterfaceCOM.Size = new System.Drawing.Size(160, 16);
            this.radioButtonPrinterInterfaceCOM.TabIndex = 45;
            this.radioButtonPrinterInterfaceCOM.Text = "Serial port (Bluetooth)";
            this.radioButtonPrinterInterfaceCOM.CheckedChanged += new System.EventHandler(this.radioButtonPrinterInterfaceCOM_CheckedChanged);
            // 
            // label74
            // 
            this.label74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label74.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label74.ForeColor = System.Drawing.Color.Red;
            this.label74.Location = new System.Drawing.Point(144, 78);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(56, 14);
            this.label74.Text = "Port TCP";
            // 
            // numericUpDownPrinterTCP_Port
            // 
            this.numericUpDownPrinterTCP_Port.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.numericUpDownPrinterTCP_Port.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.numericUpDownPrinterTCP_Port.Location = new System.Drawing.Point(145, 92);
            this.numericUpDownPrinterTCP_Port.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownPrinterTCP_Port.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPrinterTCP_Port.Name = "numericUpDownPrinterTCP_Port";
            this.numericUpDownPrinterTCP_Port.Size = new System.Drawing.Size(73, 20);
            this.numericUpDownPrinterTCP_Port.TabIndex = 51;
            this.numericUpDownPrinterTCP_Port.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBoxPrinterTCP_AddresIP
            // 
            this.textBoxPrinterTCP_AddresIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.textBoxPrinterTCP_AddresIP.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.textBoxPrinterTCP_AddresIP.Location = new System.Drawing.Point(13, 92);
            this.textBoxPrinterTCP_AddresIP.Name = "textBoxPrinterTCP_AddresIP";
            this.textBoxPrinterTCP_AddresIP.Size = new System.Drawing.Size(126, 19);
            this.textBoxPrinterTCP_AddresIP.TabIndex = 50;
            // 
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.label75.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label75.ForeColor = System.Drawing.Color.Red;
            this.label75.Location = new System.Drawing.Point(17, 78);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(67, 14);
            this.label75.Text = "Adres IP";
            // 
            // bt_label48
            // 
            this.bt_label48.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.bt_label48.ForeColor = System.Drawing.Color.Red;
            this.bt_label48.Location = new System.Drawing.Point(116, 22);
            this.bt_label48.Name = "bt_label48";
            this.bt_label48.Size = new System.Drawing.Size(70, 12);
            this.bt_label48.Text = "Prędkość:";
            // 
            // bt_label47
            // 
            this.bt_label47.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.bt_label47.ForeColor = System.Drawing.Color.Red;
            this.bt_label47.Location = new System.Drawing.Point(19, 21);
            this.bt_label47.Name = "bt_label47";
            this.bt_label47.Size = new System.Drawing.Size(70, 12);
            this.bt_label47.Text = "Port COM:";
            // 
            // comboBoxPrinterCOM_Baudrate
            // 
            this.comboBoxPrinterCOM_Baudrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.comboBoxPrinterCOM_Baudrate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.comboBoxPrinterCOM_Baudrate.Items.Add("115200");
            this.comboBoxPrinterCOM_Baudrate.Items.Add("57600");
            this.comboBoxPrinterCOM_Baudrate.Items.Add("38400");
            this.comboBoxPrinterCOM_Baudrate.Items.Add("19200");
            this.comboBoxPrinterCOM_Baudrate.Items.Add("9600");
            this.comboBoxPrinterCOM_Baudrate.Location = new System.Drawing.Point(115, 36);
            this.comboBoxPrinterCOM_Baudrate.Name = "comboBoxPrinterCOM_Baudrate";
            this.comboBoxPrinterCOM_Baudrate.Size = new System.Drawing.Size(100, 19);
            this.comboBoxPrinterCOM_Baudrate.TabIndex = 14;
            // 
            // pictureBoxKlawiatura
            // 
            this.pictureBoxKlawiatura.Location = new System.Drawing.Point(96, 283);
            this.pictureBoxKlawiatura.Name = "pictureBoxKlawiatura";
            this.pictureBoxKlawiatura.Size = new System.Drawing.Size(48, 28);
            this.pictureBoxKlawiatura.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.buttonAnuluj.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.buttonAnuluj.Location = new System.Drawing.Point(0, 273);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonAnuluj.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonAnuluj.NormalTextColour = System.Drawing.Color.White;
            this.buttonAnuluj.PushedBorderColour = System.Drawing.Color.White;
            this.buttonAnuluj.PushedColour = System.Drawing.Color.White;
            this.buttonAnuluj.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.buttonAnuluj.Size = new System.Drawing.Size(90, 47);
            this.buttonAnuluj.TabIndex = 8;
            this.buttonAnuluj.Text = "Anuluj";
            this.buttonAnuluj.Click += new System.EventHandler(this.button2_Click);
            // 
            // betterButton1
            // 
            this.betterButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(156)))), ((int)(((byte)(0)))));
            this.betterButton1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.betterButton1.Location = new System.Drawing.Point(150, 273);
            this.betterButton1.Name = "betterButton1";
            this.betterButton1.NormalBorderColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.betterButton1.NormalColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.betterButton1.NormalTextColour = System.Drawing.Color.White;
            this.betterButton1.PushedBorderColour = System.Drawing.Color.White;
            this.betterButton1.PushedColour = System.Drawing.Color.White;
            this.betterButton1.PushedTextColour = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(154)))), ((int)(((byte)(154)))));
            this.betterButton1.Size = new System.Drawing.Size(90, 47);
            this.betterButton1.TabIndex = 9;
            this.betterButton1.Text = "Ok";
            this.betterButton1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Konfiguracja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.betterButton1);
            this.Controls.Add(this.buttonAnuluj);
            this.Controls.Add(this.pictureBoxKlawiatura);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Konfiguracja";
            this.Text = "Konfiguracja";
            this.Load += new System.EventHandler(this.Konfiguracja_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Konfiguracja_Closing);
            this.tabControl1.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageServer.ResumeLayout(false);
            this.tabPageDocuments.ResumeLayout(false);
            this.tabPageDocuments2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPageCompletion.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPageCompletion2.ResumeLayout(false);
            this.tabPagePriceChecker.ResumeLayout(false);
            this.tabPageDevice.ResumeLayout(false);
            this.tabPageSubiekt.ResumeLayout(false);
            this.tabPageDocumentsTypes.ResumeLayout(false);
            this.tabPagePrinter.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageServer;
        private System.Windows.Forms.NumericUpDown numericUpDownServerPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxServerName;
        private System.Windows.Forms.Label labelSerwer;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.PictureBox pictureBoxKlawiatura;
        private System.Windows.Forms.Label labelSiecIP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxAutoConnectionWithServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labelInfoTypKolektora;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxInfoKodLicencji;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labelInfoProductVersion;
        private System.Windows.Forms.Label labelInfoProductName;
        private System.Windows.Forms.Button buttonInfoEdycjaKdLicencji;
        private System.Windows.Forms.Label labelInfoWersjaDemonstracyjna;
        private System.Windows.Forms.Label labelInfoSN;
        private System.Windows.Forms.TabPage tabPageCompletion;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonKompletacjaNazwaSymbol;
        private System.Windows.Forms.RadioButton radioButtonKompletacjaSymbolNazwa;
        private System.Windows.Forms.RadioButton radioButtonKompletacjaNazwa;
        private System.Windows.Forms.RadioButton radioButtonKompletacjaSymbol;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownResponseFromServerTimeout;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxShouldDisplayCompletionState;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBoxCompletionClearSearchedTextIfProductNotFound;
        private System.Windows.Forms.TabPage tabPageSubiekt;
        private System.Windows.Forms.TextBox textBoxServerSql;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBoxSubiektUserPassword;
        private System.Windows.Forms.TextBox textBoxSubiektUserLogin;
        private System.Windows.Forms.TextBox textBoxDatabase;
        private System.Windows.Forms.TextBox textBoxSqlPassword;
        private System.Windows.Forms.TextBox textBoxSqlUser;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox checkBoxIntegratedSecurity;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TabPage tabPageDocumentsTypes;
        private System.Windows.Forms.CheckBox checkBoxDocumentWZ;
        private System.Windows.Forms.CheckBox checkBoxDocumentFS;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox checkBoxDocumentIS;
        private System.Windows.Forms.CheckBox checkBoxDocumentMMW;
        private System.Windows.Forms.CheckBox checkBoxDocumentZD;
        private System.Windows.Forms.CheckBox checkBoxDocumentFZ;
        private System.Windows.Forms.CheckBox checkBoxDocumentRW;
        private System.Windows.Forms.CheckBox checkBoxDocumentPW;
        private System.Windows.Forms.CheckBox checkBoxDocumentPZ;
        private System.Windows.Forms.CheckBox checkBoxDocumentZK;
        private System.Windows.Forms.CheckBox checkBoxDocumentPA;
        private System.Windows.Forms.TabPage tabPageCompletion2;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.RadioButton radioButtonCompletionMagazinStateFromAllMagazines;
        private System.Windows.Forms.RadioButton radioButtonCompletionMagazinStateFromDefaultMagazin;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.CheckBox checkBoxCompletionMagazinStateShouldBeDisplay;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.CheckBox checkBoxCompletionUpdateOrderBeforeRealisationIfNotCompleted;
        private System.Windows.Forms.TabPage tabPagePrinter;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButtonPrinterInterfaceTCP;
        private System.Windows.Forms.RadioButton radioButtonPrinterInterfaceCOM;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.NumericUpDown numericUpDownPrinterTCP_Port;
        private System.Windows.Forms.TextBox textBoxPrinterTCP_AddresIP;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label bt_label48;
        private System.Windows.Forms.Label bt_label47;
        private System.Windows.Forms.ComboBox comboBoxPrinterCOM_Baudrate;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ComboBox comboBoxPrinterLabelTemplate;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown numericUpDownPrinterCOM_Port;
        private System.Windows.Forms.ComboBox comboBoxPrinterLabelFonts;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button buttonInstallPrinterFont;
        private CustomButton.BetterButton buttonAnuluj;
        private CustomButton.BetterButton betterButton1;
        private CustomButton.BetterButton buttonEdit;
        private System.Windows.Forms.TabPage tabPageDocuments;
        private System.Windows.Forms.ComboBox comboBoxDocumentsDefaultWarehouse;
        private System.Windows.Forms.Label labelDocumentsDefaultWarehouseText;
        private System.Windows.Forms.ComboBox comboBoxDocumentsDefaultDocumentType;
        private System.Windows.Forms.Label labelDocumentsDefaultDocumentTypeText;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownDocumentsDefaultQuantityToAdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxCanAddedNewProducts;
        private System.Windows.Forms.RadioButton radioButtonDocumentsProductsStateFromAllWarehouses;
        private System.Windows.Forms.RadioButton radioButtonDocumentsProductsStateFromDefaultWarehouse;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TabPage tabPageDevice;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox checkBoxScannerHandledByExternalProgram;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxPlaySoundIfProductFounded;
        private System.Windows.Forms.CheckBox checkBoxShowWlanSignal;
        private System.Windows.Forms.CheckBox checkBoxPokazStanAkumulatora;
        private System.Windows.Forms.Label labelDocumentPrintingPossibility;
        private System.Windows.Forms.CheckBox checkBoxDocumentPrintingPossibilityAfterRealisation;
        private System.Windows.Forms.TabPage tabPageDocuments2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButtonDocumentsDisplayingProductSettingsNameSymbol;
        private System.Windows.Forms.RadioButton radioButtonDocumentsDisplayingProductSettingsSymbolName;
        private System.Windows.Forms.RadioButton radioButtonDocumentsDisplayingProductSettingsName;
        private System.Windows.Forms.RadioButton radioButtonDocumentsDisplayingProductSettingsSymbol;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage tabPagePriceChecker;
        private System.Windows.Forms.RadioButton radioButtonPriceCheckerProductsStateFromAllWarehouses;
        private System.Windows.Forms.RadioButton radioButtonPriceCheckerProductsStateFromDefaultWarehouse;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxPriceCheckerDefaultWarehouse;
        private System.Windows.Forms.Label label16;
    }
}
