// Stand-in for the ERP SDK's services and business objects (InsERT.Moria.*): the collections that
// the connection handle hands out, and the editors of documents, stocktakings and products that
// validate, number and store what 012 fills in. All work on the in-memory store of Baza.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.CennikiICeny;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Inwentaryzacja;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Waluty;
using InsERT.Moria.Wydruki;
using InsERT.Moria.Wydruki.Enums;
using InsERT.Moria.API;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.Sfera;
using InsERT.Mox.DefinicjeObiektow;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.ObiektyBiznesowe.Ograniczenia;
using InsERT.Mox.Validation;
using M = global::InsERT.Moria.ModelDanych;

namespace InsERT.Moria.API
{
    /// <summary>Read view of one collection of the store; each call takes a snapshot.</summary>
    class DaneObiektow<T> : IDaneObiektow<T> where T : class
    {
        private readonly Baza _baza;
        private readonly Func<Baza, IEnumerable<T>> _zrodlo;

        public DaneObiektow(Baza baza, Func<Baza, IEnumerable<T>> zrodlo)
        {
            _baza = baza;
            _zrodlo = zrodlo;
        }

        public IQueryable<T> Wszystkie()
        {
            lock (_baza)
                return _zrodlo(_baza).ToList().AsQueryable();
        }
    }

    /// <summary>Every service the handle gives out, over one store.</summary>
    class Uslugi : IUzytkownicy, IStawkiVat, IAsortymenty, IGrupyAsortymentu, IJednostkiMiar, IJednostkiMiarDaneDomyslne,
        IPoziomyCen, IWaluty, IPodmioty, IMagazyny, IKonfiguracje, InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne, IStatusyDokumentow, IStatusyDokumentowDaneDomyslne,
        IDokumentySprzedazy, IDokumentyZakupu, IZamowieniaOdKlientow, IZamowieniaDoDostawcow, IPrzychodyWewnetrzne,
        IPrzyjeciaZewnetrzne, IRozchodyWewnetrzne, IWydaniaZewnetrzne, IWydaniaMiedzymagazynowe,
        IInwentaryzacje, ISpisyInwentaryzacyjne, IWydruki
    {
        private readonly Baza _baza;

        public Uslugi(Baza baza)
        {
            _baza = baza;
        }

        private IDaneObiektow<T> Dane<T>(Func<Baza, IEnumerable<T>> zrodlo) where T : class => new DaneObiektow<T>(_baza, zrodlo);
        private IDaneObiektow<T> Dokumenty<T>() where T : M.Dokument => Dane(b => b.Dokumenty.OfType<T>());
        private M.Konfiguracja Konfiguracja(string nazwa) => _baza.Konfiguracje[nazwa];

        IDaneObiektow<M.Uzytkownik> IUzytkownicy.Dane => Dane(b => b.Uzytkownicy);
        IDaneObiektow<M.StawkaVat> IStawkiVat.Dane => Dane(b => b.StawkiVat);
        IDaneObiektow<M.Asortyment> IAsortymenty.Dane => Dane(b => b.Asortymenty);
        IAsortyment IAsortymenty.Utworz() => new EdytorAsortymentu(_baza);
        IDaneObiektow<M.GrupaAsortymentu> IGrupyAsortymentu.Dane => Dane(b => b.GrupyAsortymentu);
        IDaneObiektow<M.JednostkaMiary> IJednostkiMiar.Dane => Dane(b => b.JednostkiMiar);
        IJednostkiMiarDaneDomyslne IJednostkiMiar.DaneDomyslne => this;
        M.JednostkaMiary IJednostkiMiarDaneDomyslne.Sztuka => _baza.JednostkiMiar.First(j => j.Symbol == "szt");
        IDaneObiektow<M.PoziomCen> IPoziomyCen.Dane => Dane(b => b.PoziomyCen);
        IDaneObiektow<M.Waluta> IWaluty.Dane => Dane(b => b.Waluty);
        IDaneObiektow<M.Podmiot> IPodmioty.Dane => Dane(b => b.Podmioty);
        IDaneObiektow<M.Magazyn> IMagazyny.Dane => Dane(b => b.Magazyny);
        IDaneObiektow<M.StatusDokumentu> IStatusyDokumentow.Dane => Dane(b => b.StatusyDokumentow);
        IStatusyDokumentowDaneDomyslne IStatusyDokumentow.DaneDomyslne => this;

        InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne IKonfiguracje.DaneDomyslne => this;
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.ZamowienieOdKlienta => Konfiguracja("ZamowienieOdKlienta");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.FakturaVAT => Konfiguracja("FakturaVAT");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.PrzychodWewnetrzny => Konfiguracja("PrzychodWewnetrzny");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.FakturaZakupuVAT => Konfiguracja("FakturaZakupuVAT");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.SpisInwentaryzacyjny => Konfiguracja("SpisInwentaryzacyjny");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.Inwentaryzacja => Konfiguracja("Inwentaryzacja");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.WydanieZewnetrzne => Konfiguracja("WydanieZewnetrzne");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.WydanieMiedzymagazynowe => Konfiguracja("WydanieMiedzymagazynowe");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.PrzyjecieZewnetrzne => Konfiguracja("PrzyjecieZewnetrzne");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.Paragon => Konfiguracja("Paragon");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.RozchodWewnetrzny => Konfiguracja("RozchodWewnetrzny");
        M.Konfiguracja InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne.ZamowienieDoDostawcy => Konfiguracja("ZamowienieDoDostawcy");

        IDaneObiektow<M.DokumentDS> IDokumentySprzedazy.Dane => Dokumenty<M.DokumentDS>();
        IDokumentSprzedazy IDokumentySprzedazy.Utworz(M.Konfiguracja k) => new EdytorDS(_baza, k, null);
        IDaneObiektow<M.DokumentDZ> IDokumentyZakupu.Dane => Dokumenty<M.DokumentDZ>();
        IDokumentZakupu IDokumentyZakupu.Utworz(M.Konfiguracja k) => new EdytorDZ(_baza, k, null);
        IDaneObiektow<M.DokumentZK> IZamowieniaOdKlientow.Dane => Dokumenty<M.DokumentZK>();
        IZamowienieOdKlienta IZamowieniaOdKlientow.Utworz(M.Konfiguracja k) => new EdytorZK(_baza, k, null);
        IZamowienieOdKlienta IZamowieniaOdKlientow.Znajdz(M.DokumentZK d) => new EdytorZK(_baza, null, Zapisany(d));
        IDaneObiektow<M.DokumentZD> IZamowieniaDoDostawcow.Dane => Dokumenty<M.DokumentZD>();
        IZamowienieDoDostawcy IZamowieniaDoDostawcow.Utworz(M.Konfiguracja k) => new EdytorZD(_baza, k, null);
        IZamowienieDoDostawcy IZamowieniaDoDostawcow.Znajdz(M.DokumentZD d) => new EdytorZD(_baza, null, Zapisany(d));
        IDaneObiektow<M.DokumentPW> IPrzychodyWewnetrzne.Dane => Dokumenty<M.DokumentPW>();
        IPrzychodWewnetrzny IPrzychodyWewnetrzne.Utworz(M.Konfiguracja k) => new EdytorPW(_baza, k, null);
        IDaneObiektow<M.DokumentPZ> IPrzyjeciaZewnetrzne.Dane => Dokumenty<M.DokumentPZ>();
        IPrzyjecieZewnetrzne IPrzyjeciaZewnetrzne.Utworz(M.Konfiguracja k) => new EdytorPZ(_baza, k, null);
        IDaneObiektow<M.DokumentRW> IRozchodyWewnetrzne.Dane => Dokumenty<M.DokumentRW>();
        IRozchodWewnetrzny IRozchodyWewnetrzne.Utworz(M.Konfiguracja k) => new EdytorRW(_baza, k, null);
        IDaneObiektow<M.DokumentWZ> IWydaniaZewnetrzne.Dane => Dokumenty<M.DokumentWZ>();
        IWydanieZewnetrzne IWydaniaZewnetrzne.Utworz(M.Konfiguracja k) => new EdytorWZ(_baza, k, null);
        IDaneObiektow<M.DokumentMMW> IWydaniaMiedzymagazynowe.Dane => Dokumenty<M.DokumentMMW>();
        IWydanieMiedzymagazynowe IWydaniaMiedzymagazynowe.Utworz(M.Konfiguracja k) => new EdytorMMW(_baza, k, null);

        IDaneObiektow<M.Inwentaryzacja> IInwentaryzacje.Dane => Dane(b => b.Inwentaryzacje);
        IInwentaryzacja IInwentaryzacje.Utworz(M.Konfiguracja k) => new EdytorInwentaryzacji(_baza, k);
        IDaneObiektow<M.SpisInwentaryzacyjny> ISpisyInwentaryzacyjne.Dane => Dane(b => b.Spisy);
        ISpisInwentaryzacyjny ISpisyInwentaryzacyjne.Utworz(M.Konfiguracja k) => new EdytorSpisu(_baza, k);

        IWydruk IWydruki.Utworz(TypWzorcaWydruku typ) => new Wydruk(_baza, typ);

        /// <summary>Only a stored document can be opened for editing.</summary>
        private T Zapisany<T>(T dokument) where T : M.Dokument
        {
            lock (_baza)
            {
                if (dokument == null || !_baza.Dokumenty.Contains(dokument))
                    throw new ArgumentException("Nie znaleziono dokumentu.");
                return dokument;
            }
        }
    }
}

namespace InsERT.Mox.ObiektyBiznesowe.Ograniczenia
{
    /// <summary>A validation error of an object being saved.</summary>
    class Blad : ITypedDataErrorInfo
    {
        private readonly string _tresc;

        public Blad(string tresc)
        {
            _tresc = tresc;
        }

        public override string ToString() => _tresc;
    }
}

namespace InsERT.Mox.DefinicjeObiektow
{
    /// <summary>An object being edited: Zapisz validates it and, when it is valid, stores it.</summary>
    abstract class ObiektBiznesowy<T> : IObiektBiznesowy<T>
    {
        protected readonly Baza _baza;
        protected readonly List<ITypedDataErrorInfo> _bledy = new List<ITypedDataErrorInfo>();

        protected ObiektBiznesowy(Baza baza, T dane)
        {
            _baza = baza;
            Dane = dane;
        }

        public T Dane { get; }

        public IEnumerable<ITypedDataErrorInfo> Bledy => _bledy;

        public bool Zapisz()
        {
            lock (_baza)
            {
                _bledy.Clear();
                Sprawdz();
                if (_bledy.Count > 0)
                    return false;
                Zachowaj();
                return true;
            }
        }

        protected void Blad(string tresc) => _bledy.Add(new Blad(tresc));

        protected abstract void Sprawdz();

        protected abstract void Zachowaj();

        public void Dispose()
        {
        }
    }
}

namespace InsERT.Moria.Sfera
{
    /// <summary>A trade or warehouse document being edited (a new one, or a stored one found again).</summary>
    abstract class EdytorDokumentu<T> : ObiektBiznesowy<T>, IDokumentLogistyczny<T>, IPozycjeDokumentu, IPlatnosciDokumentu
        where T : M.Dokument, new()
    {
        private readonly M.Konfiguracja _konfiguracja;

        protected EdytorDokumentu(Baza baza, M.Konfiguracja konfiguracja, T zapisany)
            : base(baza, zapisany ?? new T())
        {
            _konfiguracja = konfiguracja ?? baza.Konfiguracje.Values.First(k => k.Klasa == typeof(T) && (zapisany.Symbol == null || k.Symbol == zapisany.Symbol));
            if (_konfiguracja.Klasa != typeof(T))
                throw new ArgumentException($"Konfiguracja {_konfiguracja.Nazwa} nie dotyczy dokumentów {typeof(T).Name}.");
        }

        public IPozycjeDokumentu Pozycje => this;

        public IPlatnosciDokumentu Platnosci => this;

        /// <summary>Adds a line priced from the product's first price level.</summary>
        public M.PozycjaDokumentu Dodaj(M.Asortyment asortyment, decimal ilosc, M.JednostkaMiaryAsortymentu jednostka)
        {
            if (asortyment == null)
                throw new ArgumentNullException(nameof(asortyment));
            decimal cena = asortyment.PozycjeCennika.OrderBy(c => c.Cennik.PoziomCen.Id).Select(c => c.CenaNetto).FirstOrDefault();
            return DodajPozycje(asortyment, ilosc, jednostka ?? asortyment.PodstawowaJednostkaMiaryAsortymentu, cena, cena);
        }

        protected M.PozycjaDokumentu DodajPozycje(M.Asortyment asortyment, decimal ilosc, M.JednostkaMiaryAsortymentu jednostka, decimal przedRabatem, decimal poRabacie)
        {
            var pozycja = new M.PozycjaDokumentu()
            {
                AsortymentAktualny = asortyment,
                Ilosc = ilosc,
                JednostkaMiaryAs = jednostka,
                Cena = new M.CenaPozycji() { NettoPrzedRabatem = przedRabatem, NettoPoRabacie = poRabacie },
                Dokument = Dane
            };
            Dane.Pozycje.Add(pozycja);
            return pozycja;
        }

        public void DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu()
        {
            decimal kwota = Dane.Pozycje.Sum(p => Baza.Brutto(p.Ilosc * p.Cena.NettoPoRabacie, p.AsortymentAktualny.StawkaVatSprzedaz));
            Dane.Platnosci.Add(new M.Platnosc() { Kwota = kwota, Natychmiastowa = true });
        }

        /// <summary>Takes over the header of an order and the given lines of it.</summary>
        protected void WypelnijNaPodstawie(M.Dokument zamowienie, IEnumerable<M.PozycjaDokumentu> pozycje)
        {
            if (zamowienie == null)
                throw new ArgumentNullException(nameof(zamowienie));
            Dane.Magazyn = zamowienie.Magazyn;
            Dane.Podmiot = zamowienie.Podmiot;
            Dane.Odbiorca = zamowienie.Odbiorca;
            Dane.WystawilaOsoba = zamowienie.WystawilaOsoba;
            foreach (var pozycja in pozycje.ToList())
                WypelnijNaPodstawie(pozycja);
        }

        /// <summary>Takes over one order line, once, with the quantity not yet realised.</summary>
        protected void WypelnijNaPodstawie(M.PozycjaDokumentu pozycjaZamowienia)
        {
            if (Dane.Pozycje.Any(p => p.Realizowane.Contains(pozycjaZamowienia)))
                return;
            decimal zrealizowano;
            lock (_baza)
                zrealizowano = _baza.Dokumenty.SelectMany(d => d.Pozycje).Where(p => p.Realizowane.Contains(pozycjaZamowienia)).Sum(p => p.Ilosc);
            var pozycja = DodajPozycje(pozycjaZamowienia.AsortymentAktualny, Math.Max(0, pozycjaZamowienia.Ilosc - zrealizowano),
                pozycjaZamowienia.JednostkaMiaryAs, pozycjaZamowienia.Cena.NettoPrzedRabatem, pozycjaZamowienia.Cena.NettoPoRabacie);
            pozycja.Realizowane.Add(pozycjaZamowienia);
        }

        protected override void Sprawdz()
        {
            if (Dane.Magazyn == null)
                Blad("Nie wskazano magazynu.");
            if (_konfiguracja.WymagaPodmiotu && Dane.Podmiot == null)
                Blad("Nie wskazano kontrahenta.");
            if (Dane.Pozycje.Count == 0)
                Blad("Dokument nie zawiera pozycji.");
            if (Dane.Pozycje.Any(p => p.AsortymentAktualny == null || p.JednostkaMiaryAs == null))
                Blad("Pozycja dokumentu bez towaru lub jednostki miary.");
            if (Dane.Pozycje.Any(p => p.Ilosc < 0))
                Blad("Ilość na pozycji nie może być ujemna.");
            if ((Dane.StatusDokumentu ?? _baza.StatusDomyslny(_konfiguracja)) == null)
                Blad("Brak statusu dokumentu.");
        }

        protected override void Zachowaj()
        {
            if (Dane.Id == 0)
            {
                Dane.Id = _baza.NowyId("Dokument");
                Dane.Symbol = _konfiguracja.Symbol;
                Dane.NumerWewnetrzny = _baza.NowyNumer(_konfiguracja);
                Dane.DataWprowadzenia = DateTime.Now;
                _baza.Dokumenty.Add(Dane);
            }
            if (Dane.StatusDokumentu == null)
                Dane.StatusDokumentu = _baza.StatusDomyslny(_konfiguracja);
            foreach (var pozycja in Dane.Pozycje.Where(p => p.Id == 0))
                pozycja.Id = _baza.NowyId("PozycjaDokumentu");
        }
    }

    class EdytorDS : EdytorDokumentu<M.DokumentDS>, IDokumentSprzedazy
    {
        public EdytorDS(Baza baza, M.Konfiguracja k, M.DokumentDS d) : base(baza, k, d) { }
    }

    class EdytorDZ : EdytorDokumentu<M.DokumentDZ>, IDokumentZakupu
    {
        public EdytorDZ(Baza baza, M.Konfiguracja k, M.DokumentDZ d) : base(baza, k, d) { }
    }

    class EdytorZK : EdytorDokumentu<M.DokumentZK>, IZamowienieOdKlienta
    {
        public EdytorZK(Baza baza, M.Konfiguracja k, M.DokumentZK d) : base(baza, k, d) { }
    }

    class EdytorZD : EdytorDokumentu<M.DokumentZD>, IZamowienieDoDostawcy
    {
        public EdytorZD(Baza baza, M.Konfiguracja k, M.DokumentZD d) : base(baza, k, d) { }
    }

    class EdytorPW : EdytorDokumentu<M.DokumentPW>, IPrzychodWewnetrzny
    {
        public EdytorPW(Baza baza, M.Konfiguracja k, M.DokumentPW d) : base(baza, k, d) { }
    }

    class EdytorRW : EdytorDokumentu<M.DokumentRW>, IRozchodWewnetrzny
    {
        public EdytorRW(Baza baza, M.Konfiguracja k, M.DokumentRW d) : base(baza, k, d) { }
    }

    class EdytorMMW : EdytorDokumentu<M.DokumentMMW>, IWydanieMiedzymagazynowe
    {
        public EdytorMMW(Baza baza, M.Konfiguracja k, M.DokumentMMW d) : base(baza, k, d) { }

        protected override void Sprawdz()
        {
            base.Sprawdz();
            if (Dane.MagazynDocelowy == null || Dane.MagazynDocelowy == Dane.Magazyn)
                Blad("Magazyn docelowy musi być inny niż magazyn źródłowy.");
        }
    }

    class EdytorPZ : EdytorDokumentu<M.DokumentPZ>, IPrzyjecieZewnetrzne
    {
        public EdytorPZ(Baza baza, M.Konfiguracja k, M.DokumentPZ d) : base(baza, k, d) { }

        public void WypelnijNaPodstawieZD(ICollection<M.PozycjaDokumentu> pozycje, M.DokumentZD zd, M.ParametryGrupowaniaHandlowe parametry)
            => WypelnijNaPodstawie(zd, pozycje);

        public void WypelnijNaPodstawieZD(M.PozycjaDokumentu pozycja) => WypelnijNaPodstawie(pozycja);
    }

    class EdytorWZ : EdytorDokumentu<M.DokumentWZ>, IWydanieZewnetrzne
    {
        public EdytorWZ(Baza baza, M.Konfiguracja k, M.DokumentWZ d) : base(baza, k, d) { }

        public void WypelnijNaPodstawieZK(ICollection<M.PozycjaDokumentu> pozycje, M.DokumentZK zk, M.ParametryGrupowaniaHandlowe parametry)
            => WypelnijNaPodstawie(zk, pozycje);

        public void WypelnijNaPodstawieZK(M.PozycjaDokumentu pozycja) => WypelnijNaPodstawie(pozycja);
    }

    /// <summary>A new stocktaking of chosen products in one warehouse.</summary>
    class EdytorInwentaryzacji : ObiektBiznesowy<M.Inwentaryzacja>, IInwentaryzacja, IPozycjeInwentaryzacji
    {
        private readonly M.Konfiguracja _konfiguracja;

        public EdytorInwentaryzacji(Baza baza, M.Konfiguracja konfiguracja)
            : base(baza, new M.Inwentaryzacja() { MojaFirma = baza.MojaFirma })
        {
            _konfiguracja = konfiguracja;
        }

        public IPozycjeInwentaryzacji Pozycje => this;

        public void Dodaj(int asortymentId)
        {
            M.Asortyment asortyment;
            lock (_baza)
                asortyment = _baza.Asortymenty.FirstOrDefault(a => a.Id == asortymentId);
            if (asortyment == null)
                throw new ArgumentException($"Nie znaleziono towaru {asortymentId}.");
            Dane.Pozycje.Add(new M.PozycjaInwentaryzacji() { Asortyment = asortyment, JednostkaMiaryAsortymentu = asortyment.PodstawowaJednostkaMiaryAsortymentu });
        }

        public void UstawStatus(M.StatusDokumentu status, DateTime? data)
        {
            Dane.StatusInwentaryzacji = status;
        }

        protected override void Sprawdz()
        {
            if (Dane.Magazyn == null)
                Blad("Nie wskazano magazynu.");
            if ((Dane.StatusInwentaryzacji ?? _baza.StatusDomyslny(_konfiguracja)) == null)
                Blad("Brak statusu inwentaryzacji.");
        }

        protected override void Zachowaj()
        {
            Dane.Id = _baza.NowyId("Dokument");
            Dane.NumerInwentaryzacji = _baza.NowyNumer(_konfiguracja);
            Dane.DataWprowadzenia = DateTime.Now;
            Dane.StatusInwentaryzacji = Dane.StatusInwentaryzacji ?? _baza.StatusDomyslny(_konfiguracja);
            foreach (var pozycja in Dane.Pozycje)
                pozycja.Id = _baza.NowyId("PozycjaInwentaryzacji");
            _baza.Inwentaryzacje.Add(Dane);
        }
    }

    /// <summary>A new stocktaking sheet; its counted quantities go to the stocktaking it belongs to.</summary>
    class EdytorSpisu : ObiektBiznesowy<M.SpisInwentaryzacyjny>, ISpisInwentaryzacyjny, IPozycjeSpisu
    {
        private readonly M.Konfiguracja _konfiguracja;

        public EdytorSpisu(Baza baza, M.Konfiguracja konfiguracja)
            : base(baza, new M.SpisInwentaryzacyjny() { MojaFirma = baza.MojaFirma })
        {
            _konfiguracja = konfiguracja;
        }

        public IPozycjeSpisu Pozycje => this;

        public void Dodaj(M.Asortyment asortyment, decimal ilosc, M.JednostkaMiaryAsortymentu jednostka)
        {
            if (asortyment == null)
                throw new ArgumentNullException(nameof(asortyment));
            Dane.Pozycje.Add(new M.PozycjaSpisu() { Asortyment = asortyment, Ilosc = ilosc, JednostkaMiaryAsortymentu = jednostka ?? asortyment.PodstawowaJednostkaMiaryAsortymentu });
        }

        public void UstawStatus(M.StatusDokumentu status, bool zatwierdz)
        {
            Dane.StatusSpisu = status;
        }

        protected override void Sprawdz()
        {
            if (Dane.Magazyn == null)
                Blad("Nie wskazano magazynu.");
            if (Dane.Inwentaryzacja != null && Dane.Inwentaryzacja.Magazyn != Dane.Magazyn)
                Blad("Spis dotyczy innego magazynu niż inwentaryzacja.");
            if ((Dane.StatusSpisu ?? _baza.StatusDomyslny(_konfiguracja)) == null)
                Blad("Brak statusu spisu.");
        }

        protected override void Zachowaj()
        {
            Dane.Id = _baza.NowyId("Dokument");
            Dane.NumerSpisu = _baza.NowyNumer(_konfiguracja);
            Dane.DataWprowadzenia = DateTime.Now;
            Dane.StatusSpisu = Dane.StatusSpisu ?? _baza.StatusDomyslny(_konfiguracja);
            foreach (var pozycja in Dane.Pozycje)
            {
                pozycja.Id = _baza.NowyId("PozycjaSpisu");
                var policzona = Dane.Inwentaryzacja?.Pozycje.FirstOrDefault(p => p.Asortyment == pozycja.Asortyment);
                if (policzona != null)
                    policzona.StanWgSpisu += pozycja.Ilosc;
            }
            _baza.Spisy.Add(Dane);
        }
    }

    /// <summary>A new product.</summary>
    class EdytorAsortymentu : ObiektBiznesowy<M.Asortyment>, IAsortyment, IJednostkiMiaryAsortymentu
    {
        public EdytorAsortymentu(Baza baza) : base(baza, baza.NowyTowar())
        {
        }

        public IJednostkiMiaryAsortymentu JednostkiMiary => this;

        public void DodajPodstawowaJednostkeMiary(M.JednostkaMiary jednostka)
        {
            if (jednostka == null)
                throw new ArgumentNullException(nameof(jednostka));
            var jednostkaTowaru = new M.JednostkaMiaryAsortymentu() { JednostkaMiary = jednostka };
            Dane.JednostkiMiar.Add(jednostkaTowaru);
            Dane.PodstawowaJednostkaMiaryAsortymentu = jednostkaTowaru;
        }

        protected override void Sprawdz()
        {
            if (string.IsNullOrWhiteSpace(Dane.Symbol))
                Blad("Symbol towaru jest wymagany.");
            else if (_baza.Asortymenty.Any(a => a.Symbol == Dane.Symbol))
                Blad($"Towar o symbolu {Dane.Symbol} już istnieje.");
            if (string.IsNullOrWhiteSpace(Dane.Nazwa))
                Blad("Nazwa towaru jest wymagana.");
            if (Dane.StawkaVatSprzedaz == null)
                Blad("Stawka VAT sprzedaży jest wymagana.");
            if (Dane.PodstawowaJednostkaMiaryAsortymentu == null)
                Blad("Podstawowa jednostka miary jest wymagana.");
            var kody = Dane.JednostkiMiar.SelectMany(j => j.KodyKreskowe).Select(k => k.Kod).ToList();
            if (kody.Any(string.IsNullOrWhiteSpace))
                Blad("Kod kreskowy nie może być pusty.");
            foreach (var kod in kody.Where(k => _baza.Asortymenty.Any(a => a.JednostkiMiar.Any(j => j.KodyKreskowe.Any(kk => kk.Kod == k)))))
                Blad($"Kod kreskowy {kod} jest już przypisany do innego towaru.");
        }

        protected override void Zachowaj()
        {
            Dane.Id = _baza.NowyId("Asortyment");
            foreach (var cena in Dane.PozycjeCennika)
            {
                cena.Id = _baza.NowyId("PozycjaCennika");
                cena.CenaBrutto = Baza.Brutto(cena.CenaNetto, Dane.StawkaVatSprzedaz);
            }
            foreach (var stan in Dane.StanyMagazynowe)
                stan.Id = _baza.NowyId("StanMagazynowy");
            _baza.Asortymenty.Add(Dane);
        }
    }

    /// <summary>A printout: printing records the template and the object in the store.</summary>
    class Wydruk : IWydruk
    {
        private readonly Baza _baza;
        private readonly TypWzorcaWydruku _typ;

        public Wydruk(Baza baza, TypWzorcaWydruku typ)
        {
            _baza = baza;
            _typ = typ;
        }

        public object ObiektDoWydruku { get; set; }

        public void Drukuj(bool doDrukarki, System.Printing.PrintTicket ustawienia)
        {
            if (ObiektDoWydruku == null)
                throw new InvalidOperationException("Brak obiektu do wydruku.");
            lock (_baza)
                _baza.Wydruki.Add(new KeyValuePair<TypWzorcaWydruku, object>(_typ, ObiektDoWydruku));
        }

        public void Dispose()
        {
        }
    }
}
