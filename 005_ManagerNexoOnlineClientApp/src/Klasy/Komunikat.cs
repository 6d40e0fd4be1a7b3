/*
 * A message for exchange with the server in which one DataTable carries both the data rows and the
 * header. Type, command, reply flag, four typed values and the ten string fields Pole01 to Pole10
 * are all stored in the table's ExtendedProperties. The constructor picks the table's shape from
 * TypTabeli and then seeds every header key with a default, so each getter finds its key. Getters
 * read the stored value's string form and parse it back, so they work whether the entry holds the
 * typed value or its text.
 */
using System;
using System.Data;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    public class Komunikat
    {
        DataTable _tabela;
        bool _transmited;

        /// <summary>
        /// Setting a new table also replaces the header; if the new table lacks the keys, the
        /// header getters throw, because a missing key reads as null.
        /// </summary>
        public DataTable Tabela  
        {
            get { return this._tabela; }
            set { this._tabela = value; }
        }

        /// <summary>
        /// Template with ten columns: KodKreskowy, TowarNazwa and TowarSymbol as string, Lp and Id
        /// as int, and the remaining five as decimal.
        /// </summary>
        private DataTable WzorTabeliDokumentu()
        {
            DataTable tabela = new DataTable("Komunikat")
            {
                Columns = 
                {
                    {"KodKreskowy", typeof(string)},
                    {"TowarNazwa", typeof(string)},
                    {"TowarSymbol",typeof(string)},
                    {"Lp",typeof(int)},
                    {"Id",typeof(int)},
                    {"CenaBruttoPoRabacie",typeof(decimal)},
                    {"CenaNettoPoRabacie",typeof(decimal)},
                    {"IloscJm",typeof(decimal)},
                    {"Ilosc",typeof(decimal)},
                    {"IloscKompletacja",typeof(decimal)},
                }
            };
            return tabela;
        }
        /// <summary>
        /// Sixteen-column template that the constructor uses for TypTabeli.Towar; every table built
        /// by these template methods is named Komunikat.
        /// </summary>
        private DataTable WzorTabeliTowaru()
        {
            DataTable tabela = new DataTable("Komunikat")
            {
                Columns = 
                {
                    {"Id", typeof(int)},
                    {"Symbol", typeof(string)},
                    {"Nazwa", typeof(string)},
                    {"Opis", typeof(string)},
                    {"KodKreskowy", typeof(string)},
                    {"CenaBrutto", typeof(decimal)},
                    {"CenaNetto", typeof(decimal)},
                    {"StanMagazynu",typeof(decimal)},
                    {"Cecha01",typeof(string)},
                    {"Cecha02", typeof(string)},
                    {"Cecha03", typeof(string)},
                    {"Cecha04", typeof(string)},
                    {"Cecha05", typeof(string)},
                    {"Jm", typeof(string)}, 
                    {"Waga", typeof(decimal)},
                    {"Waluta",typeof(string)}
                }
            };
            return tabela;
        }
        /// <summary>
        /// Three-column Id, Symbol, Nazwa template; the two methods after it build tables of the
        /// same shape.
        /// </summary>
        private DataTable WzorTabeliListaMagazynow()
        {
            DataTable tabela = new DataTable("Komunikat")
            {
                Columns =
                {
                    {"Id", typeof(int)},
                    {"Symbol", typeof(string)},
                    {"Nazwa", typeof(string)}
                }
            };
            return tabela;
        }
        private DataTable WzorTabeliListPoziomowCenowych()
        {
            DataTable tabela = new DataTable("Komunikat")
            {
                Columns =
                {
                    {"Id", typeof(int)},
                    {"Symbol", typeof(string)},
                    {"Nazwa", typeof(string)}
                }
            };
            return tabela;
        }

        private DataTable WzorTabeliListaGrupTowarowych()
        {
            DataTable tabela = new DataTable("Komunikat")
            {
                Columns =
                {
                    {"Id", typeof(int)},
                    {"Symbol", typeof(string)},
                    {"Nazwa", typeof(string)}
                }
            };
            return tabela;
        }

        /// <summary>
        /// The constructor sets this to false, and nothing in this class sets it to true.
        /// </summary>
        public bool Transmited
        {
            get { return this._transmited; }
            set { this._transmited = value; }
        }

        /// <summary>
        /// Only Towar gets predefined columns; the other types start with an empty table.
        /// </summary>
        public Komunikat(TypTabeli typTabeli)
        {
            this.Transmited = false;

            if (typTabeli == TypTabeli.Towar)
                this.Tabela = WzorTabeliTowaru();

            if (typTabeli == TypTabeli.Dokument)
                this.Tabela = new DataTable("Komunikat");

            if (typTabeli == TypTabeli.Pusta)
                this.Tabela = new DataTable("Komunikat");

            if (typTabeli == TypTabeli.DokumentKompletacja)
                this.Tabela = new DataTable("Komunikat");

            // A TypTabeli value that matches none of the four checks above leaves Tabela null, and
            // this first Add throws NullReferenceException.
            this.Tabela.ExtendedProperties.Add("KomunikatTyp", TypKomunikatu.empty);
            this.Tabela.ExtendedProperties.Add("KomunikatKomenda", KomendaKomunikatu.empty);
            this.Tabela.ExtendedProperties.Add("KomunikatWymagaOdpowiedzi", KomunikatWymagaOdpowiedzi.empty);

            this.Tabela.ExtendedProperties.Add("ValueString", "");
            this.Tabela.ExtendedProperties.Add("ValueInt", 0);
            this.Tabela.ExtendedProperties.Add("ValueDecimal", (decimal)0);
            this.Tabela.ExtendedProperties.Add("ValueBool", false);

            // i.ToString("00") produces the keys Pole01 to Pole10, matching the ten string
            // properties below.
            for (int i = 1; i <= 10; i++)
            {
                this.Tabela.ExtendedProperties.Add("Pole" + i.ToString("00"), "");
            }
        }
        public TypKomunikatu KomunikatTyp 
        {
            // Stored enum values are turned into text and parsed back case-insensitively, so a
            // name or a number in text form also works; an unknown name throws ArgumentException.
            get { return (TypKomunikatu)Enum.Parse(typeof(TypKomunikatu), this.Tabela.ExtendedProperties["KomunikatTyp"].ToString(), true); }
            set { this.Tabela.ExtendedProperties["KomunikatTyp"] = value;  } 
        }
        public KomunikatWymagaOdpowiedzi KomunikatWymagaOdpowiedzi
        {
            get { return (KomunikatWymagaOdpowiedzi)Enum.Parse(typeof(KomunikatWymagaOdpowiedzi), this.Tabela.ExtendedProperties["KomunikatWymagaOdpowiedzi"].ToString(), true); }
            set { this.Tabela.ExtendedProperties["KomunikatWymagaOdpowiedzi"] = value; } 
        }
        public KomendaKomunikatu KomunikatKomenda
        {
            get { return (KomendaKomunikatu)Enum.Parse(typeof(KomendaKomunikatu), this.Tabela.ExtendedProperties["KomunikatKomenda"].ToString(), true); }
            set { this.Tabela.ExtendedProperties["KomunikatKomenda"] = value; } 
        }
        public String ValueString
        { 
            get { return this.Tabela.ExtendedProperties["ValueString"].ToString(); }
            // Exceptions from the setter are swallowed, so a failed write leaves the previous
            // value in place.
            set { try { this.Tabela.ExtendedProperties["ValueString"] = value; } catch { } }
        }
        public int ValueInt
        { 
            // int.Parse of the stored text throws FormatException if something other than an
            // integer was stored under ValueInt.
            get { return int.Parse(this.Tabela.ExtendedProperties["ValueInt"].ToString()); }
            set { try { this.Tabela.ExtendedProperties["ValueInt"] = value; } catch { } }
        }
        public decimal ValueDecimal
        {
            // decimal.ToString and decimal.Parse both use the current culture, so a value
            // round-trips as long as the culture does not change, for example 1,5 under a culture
            // that uses a decimal comma.
            get { return decimal.Parse(this.Tabela.ExtendedProperties["ValueDecimal"].ToString()); }
            set { try { this.Tabela.ExtendedProperties["ValueDecimal"] = value; } catch { } }
        }
        public bool ValueBool
        {
            // bool.ToString yields True or False, and bool.Parse accepts both.
            get { return bool.Parse(this.Tabela.ExtendedProperties["ValueBool"].ToString()); }
            set { try { this.Tabela.ExtendedProperties["ValueBool"] = value; } catch { } }
        }
        /// <summary>
        /// Each Pole getter throws NullReferenceException once null has been stored, because
        /// ToString is called on the stored value.
        /// </summary>
        public String Pole01
        {
            get { return this.Tabela.ExtendedProperties["Pole01"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole01"] = value; }
        }
        public String Pole02
        {
            get { return this.Tabela.ExtendedProperties["Pole02"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole02"] = value; }
        }
        public String Pole03
        {
            get { return this.Tabela.ExtendedProperties["Pole03"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole03"] = value; }
        }
        public String Pole04
        {
            get { return this.Tabela.ExtendedProperties["Pole04"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole04"] = value; }
        }
        public String Pole05
        {
            get { return this.Tabela.ExtendedProperties["Pole05"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole05"] = value; }
        }
        public String Pole06
        {
            get { return this.Tabela.ExtendedProperties["Pole06"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole06"] = value; }
        }
        public String Pole07
        {
            get { return this.Tabela.ExtendedProperties["Pole07"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole07"] = value; }
        }
        public String Pole08
        {
            get { return this.Tabela.ExtendedProperties["Pole08"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole08"] = value; }
        }
        public String Pole09
        {
            get { return this.Tabela.ExtendedProperties["Pole09"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole09"] = value; }
        }
        public String Pole10
        {
            get { return this.Tabela.ExtendedProperties["Pole10"].ToString(); }
            set { this.Tabela.ExtendedProperties["Pole10"] = value; }
        }

        /// <summary>
        /// Counts data rows only; the header held in ExtendedProperties adds none.
        /// </summary>
        public int IleRekordow { get { return this.Tabela.Rows.Count; } }

    }
}
