/******************************************
 *      Klasa definuje nowy komunikat w oparciu o tabelę DataTable z wbudowanymi zmiennymi
 *      Lepiej używać tych zdefiniowanych zmiennych niż wpisywanie (np. KomandoKomunikat["X1_NazwaZmianyGlobalne"] = "x")
 *      
 * ******************************************/

using System;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;

/// <summary>
/// Chooses which column layout the KomunikatClass constructor builds; Pusta gives a table named
/// "Komunikat" with no columns.
/// </summary>
public enum RodzajTabeli
{
    Pusta,
    Towar,
    Dokument,
    DokumentKompletacja
}

/// <summary>
/// The empty member is what the constructor stores as the default message type.
/// </summary>
public enum RodzajKomunikatu
{
    question, answer, sterowanie, empty
}

public enum SzukaniaWg
{
    Wszystkiego, Barcode, Symbol, Nazwa, NIP, Id
}

public enum Odpowiedz
{
    TAK, NIE, empty
}

/// <summary>
/// Values carry explicit numbers 100 to 116, with empty as 0. The getter below rebuilds the member
/// from its name text, so the name must stay stable, not only the number.
/// </summary>
public enum Komenda
{
    empty = 0,

    GetAllWarehouses = 100,
    GetAllAssortmentsGroups = 101,
    GetAllDocumentsTypes = 102,
    GetContractorsByName = 103,
    GetAllVatsRates = 104,
    GetProductsByBarcode = 105,
    GetProductsBySymbol = 106,
    GetProductsByName = 107,
    AddNewProduct = 108,
    GetDocumentsInfo = 109,
    AddDocument = 110,
    GetDocumentsById = 111,
    PrintDocument = 112,
    RealiseCompletedOrder = 113,
    UpdateCompletedOrder = 114,
    MakeIdentification = 115,
    Disconnect = 116
}

namespace ManagerNexoOnline.Common
{
    public class KomunikatClass
    {
        /// <summary>
        /// Holds the rows and, in its ExtendedProperties, every header value the properties below
        /// read and write, so one DataTable carries the whole message.
        /// </summary>
        private DataTable _tabela;

        /// <summary>
        /// Only the four defined RodzajTabeli values assign _tabela, and the ExtendedProperties
        /// calls below need it to be set. Every key the getters read is created here, so a new
        /// property needs a matching Add.
        /// </summary>
        public KomunikatClass(RodzajTabeli rodzajTabeli)
        {


            if (rodzajTabeli == RodzajTabeli.Dokument ) { _tabela = WzorTabeliDocumentsList();                       }
            if (rodzajTabeli == RodzajTabeli.Towar)     { _tabela = WzorTabeliTowaru();                              }
            if (rodzajTabeli == RodzajTabeli.Pusta)     { _tabela = new DataTable("Komunikat");                      }
            if (rodzajTabeli == RodzajTabeli.DokumentKompletacja) { _tabela = WzorTabeliDokumentuKompletacja();      }



            // PropertyCollection.Add throws on a duplicate key, so these run once per table; the
            // setters use the indexer instead, which overwrites.
            _tabela.ExtendedProperties.Add("KomunikatTyp", RodzajKomunikatu.empty);
            _tabela.ExtendedProperties.Add("KomunikatKomenda", Komenda.empty);
            _tabela.ExtendedProperties.Add("KomunikatWymagaOdpowiedzi", Odpowiedz.empty);

            _tabela.ExtendedProperties.Add("ValueString", "");
            // The casts store a boxed int and a boxed decimal, so ValueInt and ValueDecimal read
            // back "0" before any assignment.
            _tabela.ExtendedProperties.Add("ValueInt", (int)0);
            _tabela.ExtendedProperties.Add("ValueDecimal", (decimal)0);
            _tabela.ExtendedProperties.Add("ValueBool", false);

            // The "00" format pads the index, so i = 1 gives "Pole01" and i = 10 gives "Pole10",
            // matching the Pole01 to Pole10 property names.
            for (int i = 1; i <= 10; i++)
                _tabela.ExtendedProperties.Add("Pole" + i.ToString("00"), "");


        }

        /// <summary>
        /// A table given to the setter must already hold all the keys added in the constructor;
        /// PropertyCollection returns null for a missing key, and the getters then throw on
        /// ToString.
        /// </summary>
        public DataTable Tabela
        {
            get { return _tabela; }
            set { _tabela = value; }
        }

        public RodzajKomunikatu KomunikatTyp
        {
            // Enum.Parse on the ToString text works whether the stored value is the enum itself or
            // only its name as a string, e.g. "question" parses to RodzajKomunikatu.question.
            get { return (RodzajKomunikatu)Enum.Parse(typeof(RodzajKomunikatu), _tabela.ExtendedProperties["KomunikatTyp"].ToString()); }
            set { _tabela.ExtendedProperties["KomunikatTyp"] = value; }
        }

        public Odpowiedz KomunikatWymagaOdpowiedzi
        {
            get { return (Odpowiedz)Enum.Parse(typeof(Odpowiedz), _tabela.ExtendedProperties["KomunikatWymagaOdpowiedzi"].ToString()); }
            set { _tabela.ExtendedProperties["KomunikatWymagaOdpowiedzi"] = value; }
        }

        public Komenda KomunikatKomenda
        {
            get { return (Komenda)Enum.Parse(typeof(Komenda), _tabela.ExtendedProperties["KomunikatKomenda"].ToString()); }
            set { _tabela.ExtendedProperties["KomunikatKomenda"] = value; }
        }

        public string ValueString
        {
            get { return _tabela.ExtendedProperties["ValueString"].ToString(); }
            set { try { _tabela.ExtendedProperties["ValueString"] = value; } catch { } }
        }

        public int ValueInt
        {
            // int.Parse throws FormatException if the stored text is not a whole number, so
            // anything placed here must be an int or its text.
            get { return int.Parse(_tabela.ExtendedProperties["ValueInt"].ToString()); }
            set { try { _tabela.ExtendedProperties["ValueInt"] = value; } catch { } }
        }

        public decimal ValueDecimal
        {
            // The value goes to text and back with the current culture on both steps, so 2.50m
            // gives "2.50" and parses back to 2.50 within the same culture.
            get { return decimal.Parse(_tabela.ExtendedProperties["ValueDecimal"].ToString()); }
            set { try { _tabela.ExtendedProperties["ValueDecimal"] = value; } catch { } }
        }

        public bool ValueBool
        {
            // bool.Parse accepts only "True" or "False", ignoring case, which is what ToString
            // gives for a bool.
            get { return bool.Parse(_tabela.ExtendedProperties["ValueBool"].ToString()); }
            set { try { _tabela.ExtendedProperties["ValueBool"] = value; } catch { } }
        }

        /// <summary>
        /// The ten Pole slots are free text, empty by default; assign non-null text, since each
        /// getter calls ToString on whatever is stored.
        /// </summary>
        public string Pole01
        {
            get { return _tabela.ExtendedProperties["Pole01"].ToString(); }
            set { _tabela.ExtendedProperties["Pole01"] = value; }
        }

        public string Pole02
        {
            get { return _tabela.ExtendedProperties["Pole02"].ToString(); }
            set { _tabela.ExtendedProperties["Pole02"] = value; }
        }

        public string Pole03
        {
            get { return _tabela.ExtendedProperties["Pole03"].ToString(); }
            set { _tabela.ExtendedProperties["Pole03"] = value; }
        }

        public string Pole04
        {
            get { return _tabela.ExtendedProperties["Pole04"].ToString(); }
            set { _tabela.ExtendedProperties["Pole04"] = value; }
        }

        public string Pole05
        {
            get { return _tabela.ExtendedProperties["Pole05"].ToString(); }
            set { _tabela.ExtendedProperties["Pole05"] = value; }
        }

        public string Pole06
        {
            get { return _tabela.ExtendedProperties["Pole06"].ToString(); }
            set { _tabela.ExtendedProperties["Pole06"] = value; }
        }

        public string Pole07
        {
            get { return _tabela.ExtendedProperties["Pole07"].ToString(); }
            set { _tabela.ExtendedProperties["Pole07"] = value; }
        }

        public string Pole08
        {
            get { return _tabela.ExtendedProperties["Pole08"].ToString(); }
            set { _tabela.ExtendedProperties["Pole08"] = value; }
        }

        public string Pole09
        {
            get { return _tabela.ExtendedProperties["Pole09"].ToString(); }
            set { _tabela.ExtendedProperties["Pole09"] = value; }
        }

        public string Pole10
        {
            get { return _tabela.ExtendedProperties["Pole10"].ToString(); }
            set { _tabela.ExtendedProperties["Pole10"] = value; }
        }


        //------ Struktury tabel


        private DataTable WzorTabeliDocumentsList()
        {
            // Every layout uses the table name "Komunikat", the same name Pusta uses and Send
            // falls back to.
            DataTable table = new DataTable("Komunikat")
            {
                Columns =
                {
                    { "DokumentId"    , typeof(int)}, 
                    { "NumerPelny"    , typeof(string)},
                    { "Kontrahent"    , typeof(string)},
                    { "TypDokumentu"  , typeof(int)}
                }
            };

            return table;
        }

        /// <summary>
        /// Row layout for RodzajTabeli.DokumentKompletacja: one row per line item, with quantities,
        /// net and gross prices, product identifiers and a decimal Stan.
        /// </summary>
        private DataTable WzorTabeliDokumentuKompletacja()
        {
            DataTable table = new DataTable("Komunikat")
            {
                Columns =
                {
                    { "Lp"        , typeof(int)},
                    { "Ilosc"     , typeof(decimal)},
                    { "CenaNetto" , typeof(decimal)},
                    { "CenaBrutto", typeof(decimal)},
                    { "TowarSymbol",typeof(string)},
                    { "TowarNazwa", typeof(string)},
                    { "KodKreskowy",typeof(string)},
                    { "Id",typeof(int)},
                    { "Stan",typeof(decimal)},
                    { "ProduktId", typeof(int)}
                }
            };

            return table;
        }

        /// <summary>
        /// Row layout for RodzajTabeli.Towar: one row per product, with prices, stock, five Cecha
        /// text fields, unit, VAT, weight and currency.
        /// </summary>
        private DataTable WzorTabeliTowaru()
        {
            DataTable table = new DataTable("Komunikat")
            {
                Columns =
                {
                    {"Id",typeof(int)},
                    {"Symbol",typeof(string)},
                    {"Nazwa",typeof(string)},
                    {"Opis",typeof(string)},
                    {"KodKreskowy",typeof(string)},
                    {"KodDodatkowy",typeof(string)},
                    {"CenaBrutto",typeof(decimal)},
                    {"CenaNetto",typeof(decimal)},
                    {"StanMagazynu",typeof(decimal)},
                    {"Cecha01",typeof(string)},
                    {"Cecha02",typeof(string)},
                    {"Cecha03",typeof(string)},
                    {"Cecha04",typeof(string)},
                    {"Cecha05",typeof(string)},
                    {"Jm",typeof(string)},
                    {"Vat",typeof(decimal)},
                    {"Waga",typeof(decimal)},
                    {"Waluta",typeof(string)},
                    {"CenaPrzelicznikowa",typeof(decimal)}
                }
            };

            return table;
        }

        /// <summary>
        /// Sends the message as one frame: 10 ASCII digits giving the total length, then the table
        /// as XML with its schema. For example, XML of 1234 bytes gives the header "0000001244",
        /// because the count includes the 10 header bytes, so a reader takes 10 bytes and then
        /// reads the total minus 10. The TcpClient stays open and belongs to the caller.
        /// </summary>
        public void Send(TcpClient klient)
        {
            MemoryStream ms1 = new MemoryStream();
            MemoryStream ms2 = new MemoryStream();
            // Makes sure the table has a name before writing, using the same name every layout
            // uses.
            if (Tabela.TableName.Equals(String.Empty)) Tabela.TableName = "Komunikat";

            try
            {
                //Zapisz do MemoryStreama pierwszego. Rozmiar będzie zapisany w pierwszych 10 bajtach drugiego
                Tabela.WriteXml(ms1, XmlWriteMode.WriteSchema);
                long rozmiarBajtow = ms1.Length + 10;
                string bajty = (rozmiarBajtow).ToString("0000000000");                          //Ile bajtów
                ms2.Write(Encoding.ASCII.GetBytes(bajty), 0, 10);             //Zapisz do ms
                // GetBuffer returns the whole internal array, which can be longer than the data,
                // so only ms1.Length bytes are copied.
                ms2.Write(ms1.GetBuffer(), 0, (int)ms1.Length);   //Pierwsze zapisz
                ms2.Position = 0;
                // The header and the XML leave in one write, so the length always comes before the
                // data it counts.
                ms2.WriteTo(klient.GetStream());                                  //Copy to network stream.
                klient.GetStream().Flush();                                         //Wyślij
            }
            catch
            {
                // The streams are closed on failure too, and the bare throw passes the original
                // exception up to the caller.
                ms2.Close();
                ms1.Close();
                throw;
            }

            ms2.Close();
            ms1.Close();

        }
    }

    /// <summary>
    /// Groups a received message with a TcpClient, the same type Send writes to, and a client id
    /// string.
    /// </summary>
    public class ReceivedData
    {
        public KomunikatClass Komunikat { get; set; }
        public TcpClient ClientSocket { get; set; }
        public string ClientId { get; set; }

    }
}
