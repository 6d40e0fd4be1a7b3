/*
 * Reads default document configurations from Sfera's configuration service, one method per
 * document type, each returning the matching entry of DaneDomyslne. These are what the document
 * services need when creating records; for example ClientOrders.Create takes the result of ForZK.
 */
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;

namespace SubiektNexo.Sfera.Data
{
    internal class Configurations
    {
        private Uchwyt _sfera;
        private IKonfiguracje _configurations;

        public Configurations(Uchwyt sfera)
        {
            _sfera = sfera;
            // Fetched once per instance; SferaContext.Configurations builds a new instance on
            // every read, so each use asks the handle for the service again.
            _configurations = _sfera.PodajObiektTypu<IKonfiguracje>();
        }

        /// <summary>
        /// Default for customer orders (ZamowienieOdKlienta), the configuration ClientOrders.Create
        /// expects.
        /// </summary>
        public Konfiguracja ForZK()
        {
            return _configurations.DaneDomyslne.ZamowienieOdKlienta;
        }

        public Konfiguracja ForFS()
        {
            // Default for sales VAT invoices (FakturaVAT).
            return _configurations.DaneDomyslne.FakturaVAT;
        }

        public Konfiguracja ForPW()
        {
            return _configurations.DaneDomyslne.PrzychodWewnetrzny;
        }

        public Konfiguracja ForFZ()
        {
            // Default for purchase VAT invoices (FakturaZakupuVAT).
            return _configurations.DaneDomyslne.FakturaZakupuVAT;
        }

        /// <summary>
        /// Default for stocktaking sheets (SpisInwentaryzacyjny), distinct from the stocktaking
        /// itself returned by ForIW.
        /// </summary>
        public Konfiguracja ForIS()
        {
            return _configurations.DaneDomyslne.SpisInwentaryzacyjny;
        }

        public Konfiguracja ForIW()
        {
            return _configurations.DaneDomyslne.Inwentaryzacja;
        }

        public Konfiguracja ForWZ()
        {
            return _configurations.DaneDomyslne.WydanieZewnetrzne;
        }

        public Konfiguracja ForWM()
        {
            return _configurations.DaneDomyslne.WydanieMiedzymagazynowe;
        }

        public Konfiguracja ForPZ()
        {
            return _configurations.DaneDomyslne.PrzyjecieZewnetrzne;
        }

        public Konfiguracja ForPA()
        {
            return _configurations.DaneDomyslne.Paragon;
        }

        public Konfiguracja ForRW()
        {
            return _configurations.DaneDomyslne.RozchodWewnetrzny;
        }

        public Konfiguracja ForZD()
        {
            return _configurations.DaneDomyslne.ZamowienieDoDostawcy;
        }
    }
}
