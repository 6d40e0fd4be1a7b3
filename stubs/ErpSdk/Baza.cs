// Stand-in for the ERP SDK's connection layer (InsERT.Moria.Sfera: DanePolaczenia, MenedzerPolaczen,
// Uchwyt) and for the ERP database behind it: one in-memory store per server + database, loaded
// from the plain data file "<database>.txt" that ships beside this assembly (NexoDemo.txt).
// What the program saves is kept in memory for the life of the process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using InsERT.Moria.API;
using M = global::InsERT.Moria.ModelDanych;

[assembly: InternalsVisibleTo("Server.Tests")]
[assembly: InternalsVisibleTo("Collector.Tests")]

namespace InsERT.Moria.Sfera
{
    public class DanePolaczenia
    {
        internal string Serwer { get; private set; }
        internal string Baza { get; private set; }

        public static DanePolaczenia Jawne(string serwer, string baza, bool autentykacjaWindows,
            string uzytkownikSql, string hasloSql, bool p6,
            object p7, object p8, object p9, object p10, object p11, object p12)
        {
            return new DanePolaczenia() { Serwer = serwer, Baza = baza };
        }
    }

    public class MenedzerPolaczen
    {
        /// <summary>Opens the database named in the connection data; an unknown database fails.</summary>
        public Uchwyt Polacz(DanePolaczenia danePolaczenia, InsERT.Mox.Product.ProductId produkt)
        {
            return new Uchwyt(global::InsERT.Moria.Sfera.Baza.Otworz(danePolaczenia.Serwer, danePolaczenia.Baza));
        }
    }

    public class Uchwyt
    {
        private readonly Baza _baza;
        private M.Uzytkownik _operator;

        internal Uchwyt(Baza baza)
        {
            _baza = baza;
        }

        /// <summary>The services work only once an operator is logged in on this handle.</summary>
        public T PodajObiektTypu<T>() where T : class
        {
            if (_operator == null)
                throw new InvalidOperationException("Operator nie jest zalogowany.");
            var uslugi = new Uslugi(_baza) as T;
            if (uslugi == null)
                throw new NotSupportedException(typeof(T).FullName);
            return uslugi;
        }

        public bool SprawdzHaslo(string login, string haslo)
        {
            return _baza.ZnajdzOperatora(login, haslo) != null;
        }

        public bool ZalogujOperatora(string login, string haslo)
        {
            _operator = _baza.ZnajdzOperatora(login, haslo);
            return _operator != null;
        }
    }

    /// <summary>One ERP database held in memory.</summary>
    internal class Baza
    {
        private static readonly Dictionary<string, Baza> _bazy = new Dictionary<string, Baza>();

        internal readonly List<M.Magazyn> Magazyny = new List<M.Magazyn>();
        internal readonly List<M.Osoba> Osoby = new List<M.Osoba>();
        internal readonly List<M.Uzytkownik> Uzytkownicy = new List<M.Uzytkownik>();
        internal readonly List<M.StawkaVat> StawkiVat = new List<M.StawkaVat>();
        internal readonly List<M.JednostkaMiary> JednostkiMiar = new List<M.JednostkaMiary>();
        internal readonly List<M.PoziomCen> PoziomyCen = new List<M.PoziomCen>();
        internal readonly List<M.Waluta> Waluty = new List<M.Waluta>();
        internal readonly List<M.GrupaAsortymentu> GrupyAsortymentu = new List<M.GrupaAsortymentu>();
        internal readonly List<M.Podmiot> Podmioty = new List<M.Podmiot>();
        internal readonly List<M.Asortyment> Asortymenty = new List<M.Asortyment>();
        internal readonly List<M.StatusDokumentu> StatusyDokumentow = new List<M.StatusDokumentu>();
        internal readonly List<M.Dokument> Dokumenty = new List<M.Dokument>();
        internal readonly List<M.Inwentaryzacja> Inwentaryzacje = new List<M.Inwentaryzacja>();
        internal readonly List<M.SpisInwentaryzacyjny> Spisy = new List<M.SpisInwentaryzacyjny>();
        /// <summary>What was printed: template and object, in order.</summary>
        internal readonly List<KeyValuePair<InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku, object>> Wydruki
            = new List<KeyValuePair<InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku, object>>();
        internal readonly Dictionary<string, M.Konfiguracja> Konfiguracje = new Dictionary<string, M.Konfiguracja>();
        private readonly Dictionary<string, int> _liczniki = new Dictionary<string, int>();

        internal M.Podmiot MojaFirma => Podmioty.First(p => !p.Kontrahent);

        internal static Baza Otworz(string serwer, string nazwa)
        {
            string klucz = (serwer ?? "").ToUpperInvariant() + "|" + (nazwa ?? "").ToUpperInvariant();
            lock (_bazy)
            {
                Baza baza;
                if (!_bazy.TryGetValue(klucz, out baza))
                {
                    string plik = ZnajdzPlik(nazwa);
                    if (plik == null)
                        throw new InvalidOperationException($"Nie można połączyć się z bazą danych '{nazwa}' na serwerze '{serwer}'.");
                    baza = new Baza();
                    baza.Wczytaj(plik);
                    _bazy.Add(klucz, baza);
                }
                return baza;
            }
        }

        private static string ZnajdzPlik(string nazwa)
        {
            if (string.IsNullOrEmpty(nazwa) || nazwa.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return null;
            string biblioteka = typeof(Baza).Assembly.Location;
            foreach (string katalog in new[] { biblioteka == "" ? null : Path.GetDirectoryName(biblioteka), AppDomain.CurrentDomain.BaseDirectory })
            {
                if (katalog == null)
                    continue;
                string plik = Path.Combine(katalog, nazwa + ".txt");
                if (File.Exists(plik))
                    return plik;
            }
            return null;
        }

        internal M.Uzytkownik ZnajdzOperatora(string login, string haslo)
        {
            lock (this)
                return Uzytkownicy.FirstOrDefault(u => u.Login == login && u.Haslo == haslo);
        }

        internal int NowyId(string rodzaj)
        {
            int id;
            _liczniki.TryGetValue(rodzaj, out id);
            _liczniki[rodzaj] = ++id;
            return id;
        }

        internal M.Sygnatura NowyNumer(M.Konfiguracja konfiguracja)
        {
            int numer = NowyId("Numer " + konfiguracja.Symbol);
            return new M.Sygnatura() { PelnaSygnatura = $"{konfiguracja.Symbol} {numer}/{DateTime.Now.Year}" };
        }

        internal M.StatusDokumentu StatusDomyslny(M.Konfiguracja konfiguracja)
        {
            return StatusyDokumentow.FirstOrDefault(s => s.TypyDokumentow == konfiguracja.TypDokumentu);
        }

        internal M.Konfiguracja Konfiguracja(Type klasa)
        {
            return Konfiguracje.Values.First(k => k.Klasa == klasa);
        }

        private void DodajKonfiguracje(string nazwa, string symbol, Type klasa, int typ, bool wymagaPodmiotu)
        {
            Konfiguracje.Add(nazwa, new M.Konfiguracja() { Nazwa = nazwa, Symbol = symbol, Klasa = klasa, TypDokumentu = typ, WymagaPodmiotu = wymagaPodmiotu });
        }

        /// <summary>
        /// Reads the data file: one record a line, fields separated by ';', '#' starts a comment.
        /// A record may refer only to records above it.
        /// </summary>
        private void Wczytaj(string plik)
        {
            DodajKonfiguracje("FakturaVAT", "FS", typeof(M.DokumentDS), 64, true);
            DodajKonfiguracje("Paragon", "PA", typeof(M.DokumentDS), 576, false);
            DodajKonfiguracje("FakturaZakupuVAT", "FZ", typeof(M.DokumentDZ), 1024, true);
            DodajKonfiguracje("ZamowienieOdKlienta", "ZK", typeof(M.DokumentZK), 1, true);
            DodajKonfiguracje("ZamowienieDoDostawcy", "ZD", typeof(M.DokumentZD), 2, true);
            DodajKonfiguracje("PrzychodWewnetrzny", "PW", typeof(M.DokumentPW), 128, false);
            DodajKonfiguracje("PrzyjecieZewnetrzne", "PZ", typeof(M.DokumentPZ), 8, true);
            DodajKonfiguracje("RozchodWewnetrzny", "RW", typeof(M.DokumentRW), 256, false);
            DodajKonfiguracje("WydanieZewnetrzne", "WZ", typeof(M.DokumentWZ), 4, true);
            DodajKonfiguracje("WydanieMiedzymagazynowe", "MM", typeof(M.DokumentMMW), 4096, false);
            DodajKonfiguracje("Inwentaryzacja", "IW", typeof(M.Inwentaryzacja), 131072, false);
            DodajKonfiguracje("SpisInwentaryzacyjny", "IS", typeof(M.SpisInwentaryzacyjny), 65536, false);

            foreach (string wiersz in File.ReadAllLines(plik))
            {
                if (wiersz.Trim().Length == 0 || wiersz.TrimStart().StartsWith("#"))
                    continue;
                string[] p = wiersz.Split(';').Select(s => s.Trim()).ToArray();
                switch (p[0])
                {
                    case "magazyn":
                        Magazyny.Add(new M.Magazyn() { Id = Liczba(p[1]), Nazwa = p[2] });
                        break;
                    case "osoba":
                        Osoby.Add(new M.Osoba() { Id = Liczba(p[1]), Imie = p[2], Nazwisko = p[3] });
                        break;
                    case "operator":
                        var osoba = Osoby.Single(o => o.Id == Liczba(p[4]));
                        osoba.Uzytkownik = new M.Uzytkownik() { Id = Guid.Parse(p[1]), Login = p[2], Haslo = p[3], Osoba = osoba };
                        Uzytkownicy.Add(osoba.Uzytkownik);
                        break;
                    case "stawkavat":
                        StawkiVat.Add(new M.StawkaVat() { Id = Guid.Parse(p[1]), Nazwa = p[2], Stawka = Kwota(p[3]) });
                        break;
                    case "jednostka":
                        JednostkiMiar.Add(new M.JednostkaMiary() { Id = Liczba(p[1]), Nazwa = p[2], Symbol = p[3] });
                        break;
                    case "poziomcen":
                        PoziomyCen.Add(new M.PoziomCen() { Id = Liczba(p[1]), Nazwa = p[2] });
                        break;
                    case "waluta":
                        Waluty.Add(new M.Waluta() { Id = Guid.Parse(p[1]), Nazwa = p[2], Symbol = p[3] });
                        break;
                    case "grupa":
                        GrupyAsortymentu.Add(new M.GrupaAsortymentu() { Id = Liczba(p[1]), Nazwa = p[2] });
                        break;
                    case "podmiot":
                        WczytajPodmiot(p);
                        break;
                    case "towar":
                        WczytajTowar(p);
                        break;
                    case "kod":
                        var jednostka = JednostkaTowaru(Towar(p[1]), Liczba(p[2]));
                        var kod = new M.KodKreskowy() { Kod = p[3] };
                        jednostka.KodyKreskowe.Add(kod);
                        if (jednostka.PodstawowyKodKreskowy == null)
                            jednostka.PodstawowyKodKreskowy = kod;
                        break;
                    case "przelicznik":
                        var towar = Towar(p[1]);
                        JednostkaTowaru(towar, Liczba(p[2])).PrzelicznikJednostkiPodrzednej.Add(new M.PrzelicznikJednostkiMiary()
                        {
                            JednostkaNadrzedna = towar.PodstawowaJednostkaMiaryAsortymentu,
                            LiczbaJednostkiNadrzednej = Kwota(p[3])
                        });
                        break;
                    case "cena":
                        var cena = Towar(p[1]).PozycjeCennika.Single(c => c.Cennik.PoziomCen.Id == Liczba(p[2]));
                        cena.CenaNetto = Kwota(p[3]);
                        cena.CenaBrutto = Brutto(cena.CenaNetto, Towar(p[1]).StawkaVatSprzedaz);
                        break;
                    case "stan":
                        Towar(p[1]).StanyMagazynowe.Single(s => s.Magazyn.Id == Liczba(p[2])).IloscDostepna = Kwota(p[3]);
                        break;
                    case "status":
                        StatusyDokumentow.Add(new M.StatusDokumentu() { Id = Liczba(p[1]), Nazwa = p[2], TypyDokumentow = Liczba(p[3]) });
                        break;
                    default:
                        throw new InvalidDataException($"{plik}: nieznany rekord '{p[0]}'.");
                }
            }
        }

        private void WczytajPodmiot(string[] p)
        {
            var podmiot = new M.Podmiot()
            {
                Id = Liczba(p[1]),
                Sygnatura = new M.Sygnatura() { PelnaSygnatura = p[2] },
                NazwaSkrocona = p[3],
                Firma = new M.Firma() { Nazwa = p[4] },
                NIP = p[5],
                Kontrahent = p[11] == "tak"
            };
            podmiot.Adresy.Add(new M.AdresPodmiotu()
            {
                Szczegoly = new M.SzczegolyAdresu() { KodPocztowy = p[6], Miejscowosc = p[7], Ulica = p[8], NrDomu = p[9], NrLokalu = p[10] }
            });
            Podmioty.Add(podmiot);
        }

        private void WczytajTowar(string[] p)
        {
            var towar = NowyTowar();
            towar.Id = Liczba(p[1]);
            towar.Symbol = p[2];
            towar.Nazwa = p[3];
            towar.Opis = p[4];
            towar.PKWiU = p[5];
            towar.Grupa = GrupyAsortymentu.SingleOrDefault(g => g.Id == Liczba(p[6]));
            towar.StawkaVatSprzedaz = StawkiVat.Single(s => s.Nazwa == p[7]);
            towar.PodstawowaJednostkaMiaryAsortymentu = JednostkaTowaru(towar, Liczba(p[8]));
            towar.CenaEwidencyjna = Kwota(p[9]);
            foreach (var cena in towar.PozycjeCennika)
                cena.Id = NowyId("PozycjaCennika");
            foreach (var stan in towar.StanyMagazynowe)
                stan.Id = NowyId("StanMagazynowy");
            Asortymenty.Add(towar);
            NowyIdPonad("Asortyment", towar.Id);
        }

        /// <summary>A new product: a price list entry for every price level, stock in every warehouse.</summary>
        internal M.Asortyment NowyTowar()
        {
            var towar = new M.Asortyment() { WalutaCenyEwidencyjnej = Waluty.First() };
            foreach (var poziom in PoziomyCen)
                towar.PozycjeCennika.Add(new M.PozycjaCennika() { Cennik = new M.Cennik() { PoziomCen = poziom } });
            foreach (var magazyn in Magazyny)
                towar.StanyMagazynowe.Add(new M.StanMagazynowy() { Magazyn = magazyn });
            return towar;
        }

        /// <summary>The product's unit of the given kind, added to the product when it has none yet.</summary>
        private M.JednostkaMiaryAsortymentu JednostkaTowaru(M.Asortyment towar, int jednostkaId)
        {
            var jednostka = towar.JednostkiMiar.FirstOrDefault(j => j.JednostkaMiary.Id == jednostkaId);
            if (jednostka == null)
            {
                jednostka = new M.JednostkaMiaryAsortymentu() { JednostkaMiary = JednostkiMiar.Single(j => j.Id == jednostkaId) };
                towar.JednostkiMiar.Add(jednostka);
            }
            return jednostka;
        }

        private void NowyIdPonad(string rodzaj, int id)
        {
            int ostatni;
            _liczniki.TryGetValue(rodzaj, out ostatni);
            _liczniki[rodzaj] = Math.Max(ostatni, id);
        }

        internal static decimal Brutto(decimal netto, M.StawkaVat stawka)
        {
            return Math.Round(netto * (100 + stawka.Stawka) / 100, 2);
        }

        private M.Asortyment Towar(string id) => Asortymenty.Single(a => a.Id == Liczba(id));
        private static int Liczba(string s) => int.Parse(s, CultureInfo.InvariantCulture);
        private static decimal Kwota(string s) => decimal.Parse(s, CultureInfo.InvariantCulture);
    }
}
