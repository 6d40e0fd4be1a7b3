// Stand-in for the ERP SDK's service interfaces (InsERT.Moria.*, InsERT.Mox.*) that 012 asks the
// connection handle for, and for System.Printing.PrintTicket (WPF's ReachFramework does not load
// under Mono). Only the members 012 calls; the working code is in Baza.cs and Obiekty.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace InsERT.Moria.DaneDomyslne
{
    using M = global::InsERT.Moria.ModelDanych;

    public interface IJednostkiMiarDaneDomyslne
    {
        M.JednostkaMiary Sztuka { get; }
    }

    public interface IStatusyDokumentowDaneDomyslne { }
}

namespace InsERT.Moria.Konfiguracja
{
    using M = global::InsERT.Moria.ModelDanych;

    public interface IKonfiguracjeDaneDomyslne
    {
        M.Konfiguracja ZamowienieOdKlienta { get; }
        M.Konfiguracja FakturaVAT { get; }
        M.Konfiguracja PrzychodWewnetrzny { get; }
        M.Konfiguracja FakturaZakupuVAT { get; }
        M.Konfiguracja SpisInwentaryzacyjny { get; }
        M.Konfiguracja Inwentaryzacja { get; }
        M.Konfiguracja WydanieZewnetrzne { get; }
        M.Konfiguracja WydanieMiedzymagazynowe { get; }
        M.Konfiguracja PrzyjecieZewnetrzne { get; }
        M.Konfiguracja Paragon { get; }
        M.Konfiguracja RozchodWewnetrzny { get; }
        M.Konfiguracja ZamowienieDoDostawcy { get; }
    }
}

namespace InsERT.Mox.Product
{
    public enum ProductId { Subiekt }
}

namespace InsERT.Mox.Validation
{
    public interface ITypedDataErrorInfo { }
}

namespace InsERT.Mox.ObiektyBiznesowe
{
    public interface IDaneObiektow<T> where T : class
    {
        IQueryable<T> Wszystkie();
    }

    public interface IObiektBiznesowy : IDisposable
    {
        bool Zapisz();
        IEnumerable<InsERT.Mox.Validation.ITypedDataErrorInfo> Bledy { get; }
    }

    public interface IObiektBiznesowy<TDane> : IObiektBiznesowy
    {
        TDane Dane { get; }
    }
}

namespace InsERT.Moria.Sfera
{
    using InsERT.Mox.ObiektyBiznesowe;
    using M = global::InsERT.Moria.ModelDanych;

    public interface IUzytkownicy
    {
        IDaneObiektow<M.Uzytkownik> Dane { get; }
    }

    public interface IStawkiVat
    {
        IDaneObiektow<M.StawkaVat> Dane { get; }
    }
}

namespace InsERT.Moria.Asortymenty
{
    using InsERT.Mox.ObiektyBiznesowe;
    using M = global::InsERT.Moria.ModelDanych;

    public interface IAsortymenty
    {
        IDaneObiektow<M.Asortyment> Dane { get; }
        IAsortyment Utworz();
    }

    public interface IJednostkiMiaryAsortymentu
    {
        void DodajPodstawowaJednostkeMiary(M.JednostkaMiary jednostka);
    }

    public interface IAsortyment : IObiektBiznesowy<M.Asortyment>
    {
        IJednostkiMiaryAsortymentu JednostkiMiary { get; }
    }

    public interface IGrupyAsortymentu
    {
        IDaneObiektow<M.GrupaAsortymentu> Dane { get; }
    }

    public interface IJednostkiMiar
    {
        IDaneObiektow<M.JednostkaMiary> Dane { get; }
        InsERT.Moria.DaneDomyslne.IJednostkiMiarDaneDomyslne DaneDomyslne { get; }
    }
}

namespace InsERT.Moria.CennikiICeny
{
    using InsERT.Mox.ObiektyBiznesowe;
    using M = global::InsERT.Moria.ModelDanych;

    public interface IPoziomyCen
    {
        IDaneObiektow<M.PoziomCen> Dane { get; }
    }
}

namespace InsERT.Moria.Waluty
{
    using InsERT.Mox.ObiektyBiznesowe;
    using M = global::InsERT.Moria.ModelDanych;

    public interface IWaluty
    {
        IDaneObiektow<M.Waluta> Dane { get; }
    }
}

namespace InsERT.Moria.Klienci
{
    using InsERT.Mox.ObiektyBiznesowe;
    using M = global::InsERT.Moria.ModelDanych;

    public interface IPodmioty
    {
        IDaneObiektow<M.Podmiot> Dane { get; }
    }
}

namespace InsERT.Moria.ModelOrganizacyjny
{
    using InsERT.Mox.ObiektyBiznesowe;
    using M = global::InsERT.Moria.ModelDanych;

    public interface IMagazyny
    {
        IDaneObiektow<M.Magazyn> Dane { get; }
    }
}

namespace InsERT.Moria.Dokumenty.Logistyka
{
    using InsERT.Mox.ObiektyBiznesowe;
    using M = global::InsERT.Moria.ModelDanych;

    public interface IKonfiguracje
    {
        InsERT.Moria.Konfiguracja.IKonfiguracjeDaneDomyslne DaneDomyslne { get; }
    }

    public interface IStatusyDokumentow
    {
        IDaneObiektow<M.StatusDokumentu> Dane { get; }
        InsERT.Moria.DaneDomyslne.IStatusyDokumentowDaneDomyslne DaneDomyslne { get; }
    }

    public interface IPozycjeDokumentu
    {
        M.PozycjaDokumentu Dodaj(M.Asortyment asortyment, decimal ilosc, M.JednostkaMiaryAsortymentu jednostka);
    }

    public interface IPlatnosciDokumentu
    {
        void DodajDomyslnaPlatnoscNatychmiastowaNaKwoteDokumentu();
    }

    public interface IDokumentLogistyczny<TDane> : IObiektBiznesowy<TDane>
    {
        IPozycjeDokumentu Pozycje { get; }
    }

    public interface IDokumentSprzedazy : IDokumentLogistyczny<M.DokumentDS> { IPlatnosciDokumentu Platnosci { get; } }
    public interface IDokumentZakupu : IDokumentLogistyczny<M.DokumentDZ> { IPlatnosciDokumentu Platnosci { get; } }
    public interface IZamowienieOdKlienta : IDokumentLogistyczny<M.DokumentZK> { }
    public interface IZamowienieDoDostawcy : IDokumentLogistyczny<M.DokumentZD> { }
    public interface IPrzychodWewnetrzny : IDokumentLogistyczny<M.DokumentPW> { }
    public interface IRozchodWewnetrzny : IDokumentLogistyczny<M.DokumentRW> { }
    public interface IWydanieMiedzymagazynowe : IDokumentLogistyczny<M.DokumentMMW> { }

    public interface IPrzyjecieZewnetrzne : IDokumentLogistyczny<M.DokumentPZ>
    {
        void WypelnijNaPodstawieZD(ICollection<M.PozycjaDokumentu> pozycje, M.DokumentZD zd, M.ParametryGrupowaniaHandlowe parametry);
        void WypelnijNaPodstawieZD(M.PozycjaDokumentu pozycja);
    }

    public interface IWydanieZewnetrzne : IDokumentLogistyczny<M.DokumentWZ>
    {
        void WypelnijNaPodstawieZK(ICollection<M.PozycjaDokumentu> pozycje, M.DokumentZK zk, M.ParametryGrupowaniaHandlowe parametry);
        void WypelnijNaPodstawieZK(M.PozycjaDokumentu pozycja);
    }

    public interface IDokumentySprzedazy
    {
        IDaneObiektow<M.DokumentDS> Dane { get; }
        IDokumentSprzedazy Utworz(M.Konfiguracja konfiguracja);
    }

    public interface IDokumentyZakupu
    {
        IDaneObiektow<M.DokumentDZ> Dane { get; }
        IDokumentZakupu Utworz(M.Konfiguracja konfiguracja);
    }

    public interface IZamowieniaOdKlientow
    {
        IDaneObiektow<M.DokumentZK> Dane { get; }
        IZamowienieOdKlienta Utworz(M.Konfiguracja konfiguracja);
        IZamowienieOdKlienta Znajdz(M.DokumentZK dokument);
    }

    public interface IZamowieniaDoDostawcow
    {
        IDaneObiektow<M.DokumentZD> Dane { get; }
        IZamowienieDoDostawcy Utworz(M.Konfiguracja konfiguracja);
        IZamowienieDoDostawcy Znajdz(M.DokumentZD dokument);
    }

    public interface IPrzychodyWewnetrzne
    {
        IDaneObiektow<M.DokumentPW> Dane { get; }
        IPrzychodWewnetrzny Utworz(M.Konfiguracja konfiguracja);
    }

    public interface IPrzyjeciaZewnetrzne
    {
        IDaneObiektow<M.DokumentPZ> Dane { get; }
        IPrzyjecieZewnetrzne Utworz(M.Konfiguracja konfiguracja);
    }

    public interface IRozchodyWewnetrzne
    {
        IDaneObiektow<M.DokumentRW> Dane { get; }
        IRozchodWewnetrzny Utworz(M.Konfiguracja konfiguracja);
    }

    public interface IWydaniaZewnetrzne
    {
        IDaneObiektow<M.DokumentWZ> Dane { get; }
        IWydanieZewnetrzne Utworz(M.Konfiguracja konfiguracja);
    }

    public interface IWydaniaMiedzymagazynowe
    {
        IDaneObiektow<M.DokumentMMW> Dane { get; }
        IWydanieMiedzymagazynowe Utworz(M.Konfiguracja konfiguracja);
    }
}

namespace InsERT.Moria.Inwentaryzacja
{
    using InsERT.Mox.ObiektyBiznesowe;
    using M = global::InsERT.Moria.ModelDanych;

    public interface IPozycjeInwentaryzacji
    {
        void Dodaj(int asortymentId);
    }

    public interface IPozycjeSpisu
    {
        void Dodaj(M.Asortyment asortyment, decimal ilosc, M.JednostkaMiaryAsortymentu jednostka);
    }

    public interface IInwentaryzacja : IObiektBiznesowy<M.Inwentaryzacja>
    {
        IPozycjeInwentaryzacji Pozycje { get; }
        void UstawStatus(M.StatusDokumentu status, DateTime? data);
    }

    public interface ISpisInwentaryzacyjny : IObiektBiznesowy<M.SpisInwentaryzacyjny>
    {
        IPozycjeSpisu Pozycje { get; }
        void UstawStatus(M.StatusDokumentu status, bool zatwierdz);
    }

    public interface IInwentaryzacje
    {
        IDaneObiektow<M.Inwentaryzacja> Dane { get; }
        IInwentaryzacja Utworz(M.Konfiguracja konfiguracja);
    }

    public interface ISpisyInwentaryzacyjne
    {
        IDaneObiektow<M.SpisInwentaryzacyjny> Dane { get; }
        ISpisInwentaryzacyjny Utworz(M.Konfiguracja konfiguracja);
    }
}

namespace InsERT.Moria.Wydruki.Enums
{
    public enum TypWzorcaWydruku
    {
        SprzedazWgWzorcaVat,
        ZakupWgWzorcaVat,
        TWZk,
        TWZkObcy,
        TWPw,
        TWPz,
        TWRw,
        TWWz,
        TWWm,
        TWPa,
        TWInwentaryzacja,
        SpisZNazwami
    }
}

namespace InsERT.Moria.Wydruki
{
    using InsERT.Moria.Wydruki.Enums;

    public interface IWydruki
    {
        IWydruk Utworz(TypWzorcaWydruku typ);
    }

    public interface IWydruk : IDisposable
    {
        object ObiektDoWydruku { get; set; }
        void Drukuj(bool doDrukarki, System.Printing.PrintTicket ustawienia);
    }
}

namespace System.Printing
{
    /// <summary>Print settings; the stand-in prints without any.</summary>
    public class PrintTicket { }
}
