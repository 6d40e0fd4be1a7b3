// Stand-in for the ERP SDK's data model (InsERT.Moria.ModelDanych): the entities that 012 reads and
// fills. Plain objects kept in the in-memory store (Baza.cs); the ...Id fields follow the objects.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace InsERT.Moria.ModelDanych
{
    /// <summary>Document configuration: the kind of document, its symbol and its ERP type code.</summary>
    public class Konfiguracja
    {
        public string Nazwa { get; internal set; }
        public string Symbol { get; internal set; }
        public int TypDokumentu { get; internal set; }
        internal Type Klasa { get; set; }
        internal bool WymagaPodmiotu { get; set; }
    }

    public class Sygnatura
    {
        public string PelnaSygnatura { get; set; }
    }

    public class Uzytkownik
    {
        public Guid Id { get; set; }
        public string Login { get; set; }
        public Osoba Osoba { get; set; }
        internal string Haslo { get; set; }
    }

    public class Osoba
    {
        public int Id { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public Uzytkownik Uzytkownik { get; set; }
    }

    public class Firma
    {
        public string Nazwa { get; set; }
    }

    public class SzczegolyAdresu
    {
        public string KodPocztowy { get; set; }
        public string Miejscowosc { get; set; }
        public string Ulica { get; set; }
        public string NrDomu { get; set; }
        public string NrLokalu { get; set; }
    }

    public class AdresPodmiotu
    {
        public SzczegolyAdresu Szczegoly { get; set; }

        public string LiniaCalosc
        {
            get
            {
                var s = Szczegoly;
                string lokal = string.IsNullOrEmpty(s.NrLokalu) ? "" : "/" + s.NrLokalu;
                return $"{s.Ulica} {s.NrDomu}{lokal}, {s.KodPocztowy} {s.Miejscowosc}";
            }
        }
    }

    public class Podmiot
    {
        public int Id { get; set; }
        public string NazwaSkrocona { get; set; }
        public string NIP { get; set; }
        public Sygnatura Sygnatura { get; set; }
        public Firma Firma { get; set; }
        public ICollection<AdresPodmiotu> Adresy { get; set; } = new List<AdresPodmiotu>();
        public bool Kontrahent { get; set; }
    }

    public class Magazyn
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class JednostkaMiary
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
    }

    public class KodKreskowy
    {
        public string Kod { get; set; }
        public JednostkaMiaryAsortymentu JednostkaMiaryAsortymentu { get; set; }
    }

    public class PrzelicznikJednostkiMiary
    {
        public JednostkaMiaryAsortymentu JednostkaNadrzedna { get; set; }
        public decimal LiczbaJednostkiNadrzednej { get; set; }
    }

    public class JednostkaMiaryAsortymentu
    {
        public JednostkaMiaryAsortymentu()
        {
            KodyKreskowe = new KodyKreskoweJednostki(this);
        }

        public JednostkaMiary JednostkaMiary { get; set; }
        public ICollection<KodKreskowy> KodyKreskowe { get; set; }
        public KodKreskowy PodstawowyKodKreskowy { get; set; }
        public ICollection<PrzelicznikJednostkiMiary> PrzelicznikJednostkiPodrzednej { get; set; } = new List<PrzelicznikJednostkiMiary>();
    }

    /// <summary>A barcode added to a unit belongs to that unit.</summary>
    class KodyKreskoweJednostki : Collection<KodKreskowy>
    {
        private readonly JednostkaMiaryAsortymentu _jednostka;

        public KodyKreskoweJednostki(JednostkaMiaryAsortymentu jednostka)
        {
            _jednostka = jednostka;
        }

        protected override void InsertItem(int index, KodKreskowy item)
        {
            item.JednostkaMiaryAsortymentu = _jednostka;
            base.InsertItem(index, item);
        }
    }

    public class GrupaAsortymentu
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class StawkaVat
    {
        public Guid Id { get; set; }
        public string Nazwa { get; set; }
        public decimal Stawka { get; set; }
    }

    public class Waluta
    {
        public Guid Id { get; set; }
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
    }

    public class PoziomCen
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class Cennik
    {
        public PoziomCen PoziomCen { get; set; }
    }

    public class PozycjaCennika
    {
        public int Id { get; set; }
        public Cennik Cennik { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public decimal CenaKalkulacyjna { get; set; }
    }

    public class StanMagazynowy
    {
        public int Id { get; set; }
        public decimal IloscDostepna { get; set; }
        public Magazyn Magazyn { get; set; }
    }

    public class Asortyment
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public string PKWiU { get; set; }
        public decimal CenaEwidencyjna { get; set; }
        public ICollection<JednostkaMiaryAsortymentu> JednostkiMiar { get; set; } = new List<JednostkaMiaryAsortymentu>();
        public JednostkaMiaryAsortymentu PodstawowaJednostkaMiaryAsortymentu { get; set; }
        public GrupaAsortymentu Grupa { get; set; }
        public StawkaVat StawkaVatSprzedaz { get; set; }
        public ICollection<StanMagazynowy> StanyMagazynowe { get; set; } = new List<StanMagazynowy>();
        public ICollection<PozycjaCennika> PozycjeCennika { get; set; } = new List<PozycjaCennika>();
        public Waluta WalutaCenyEwidencyjnej { get; set; }
    }

    public class StatusDokumentu
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public int TypyDokumentow { get; set; }
    }

    public class CenaPozycji
    {
        public decimal NettoPrzedRabatem { get; set; }
        public decimal NettoPoRabacie { get; set; }
    }

    public class PozycjaDokumentu
    {
        public int Id { get; set; }
        public Asortyment AsortymentAktualny { get; set; }
        public int? AsortymentAktualnyId => AsortymentAktualny?.Id;
        public decimal Ilosc { get; set; }
        public JednostkaMiaryAsortymentu JednostkaMiaryAs { get; set; }
        public CenaPozycji Cena { get; set; } = new CenaPozycji();
        /// <summary>The order lines this line realises (filled from a ZK/ZD).</summary>
        internal List<PozycjaDokumentu> Realizowane { get; } = new List<PozycjaDokumentu>();
        internal Dokument Dokument { get; set; }
    }

    /// <summary>Kinds of document a realised line may belong to.</summary>
    public enum TypDokumentu { ZamowienieOdKlienta, ZamowienieDoDostawcy }

    public class ParametryGrupowaniaHandlowe
    {
    }

    public static class RealizacjePozycjiDokumentu
    {
        /// <summary>The order lines that the given line realises, of the given kinds (all when none given).</summary>
        public static IEnumerable<PozycjaDokumentu> ZnajdzPozycjeRealizowane(this PozycjaDokumentu pozycja, params TypDokumentu[] typy)
        {
            return pozycja.Realizowane.Where(p => typy == null || typy.Length == 0
                || typy.Contains(p.Dokument is DokumentZK ? TypDokumentu.ZamowienieOdKlienta : TypDokumentu.ZamowienieDoDostawcy)).ToList();
        }
    }

    public class Platnosc
    {
        public decimal Kwota { get; set; }
        public bool Natychmiastowa { get; set; }
    }

    public class Dokument
    {
        public int Id { get; set; }
        public Sygnatura NumerWewnetrzny { get; set; }
        public string Symbol { get; set; }
        public DateTime DataWprowadzenia { get; set; }
        public int? PodmiotId => Podmiot?.Id;
        public Podmiot Podmiot { get; set; }
        public int? OdbiorcaId => Odbiorca?.Id;
        public Podmiot Odbiorca { get; set; }
        public int? WystawilaOsobaId => WystawilaOsoba?.Id;
        public Osoba WystawilaOsoba { get; set; }
        public Osoba OdebralaOsoba { get; set; }
        public string Wystawil { get; set; }
        public Magazyn Magazyn { get; set; }
        public Magazyn MagazynDocelowy { get; set; }
        public ICollection<PozycjaDokumentu> Pozycje { get; set; } = new List<PozycjaDokumentu>();
        public int? StatusDokumentuId => StatusDokumentu?.Id;
        public StatusDokumentu StatusDokumentu { get; set; }
        public string Podtytul { get; set; }
        public string Uwagi { get; set; }
        public string NumerZewnetrzny { get; set; }
        public ICollection<Platnosc> Platnosci { get; } = new List<Platnosc>();
    }

    public class DokumentDS : Dokument { }
    public class DokumentDZ : Dokument { }
    public class DokumentZK : Dokument { }
    public class DokumentZD : Dokument { }
    public class DokumentPW : Dokument { }
    public class DokumentPZ : Dokument { }
    public class DokumentRW : Dokument { }
    public class DokumentWZ : Dokument { }
    public class DokumentMMW : Dokument { }

    public class PozycjaInwentaryzacji
    {
        public int Id { get; set; }
        public Asortyment Asortyment { get; set; }
        public decimal StanWgSpisu { get; set; }
        public JednostkaMiaryAsortymentu JednostkaMiaryAsortymentu { get; set; }
    }

    public class PozycjaSpisu
    {
        public int Id { get; set; }
        public Asortyment Asortyment { get; set; }
        public decimal Ilosc { get; set; }
        public JednostkaMiaryAsortymentu JednostkaMiaryAsortymentu { get; set; }
    }

    public class Inwentaryzacja
    {
        public int Id { get; set; }
        public Sygnatura NumerInwentaryzacji { get; set; }
        public DateTime DataWprowadzenia { get; set; }
        public Podmiot MojaFirma { get; set; }
        public Osoba Odpowiedzialny { get; set; }
        public Magazyn Magazyn { get; set; }
        public ICollection<PozycjaInwentaryzacji> Pozycje { get; set; } = new List<PozycjaInwentaryzacji>();
        public StatusDokumentu StatusInwentaryzacji { get; set; }
        public string Podtytul { get; set; }
        public string Uwagi { get; set; }
    }

    public class SpisInwentaryzacyjny
    {
        public int Id { get; set; }
        public Sygnatura NumerSpisu { get; set; }
        public DateTime DataWprowadzenia { get; set; }
        public Podmiot MojaFirma { get; set; }
        public Osoba Wykonujacy { get; set; }
        public Magazyn Magazyn { get; set; }
        public ICollection<PozycjaSpisu> Pozycje { get; set; } = new List<PozycjaSpisu>();
        public Inwentaryzacja Inwentaryzacja { get; set; }
        public StatusDokumentu StatusSpisu { get; set; }
        public string Podtytul { get; set; }
        public string Uwagi { get; set; }
    }
}
