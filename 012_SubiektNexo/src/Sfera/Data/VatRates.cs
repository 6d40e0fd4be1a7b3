using System;
using System.Linq;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;

namespace SubiektNexo.Sfera.Data
{
    /// <summary>
    /// Read-only access to VAT rates.
    /// </summary>
    class VatRates
    {
        private IStawkiVat _VatRates;

        public VatRates(Uchwyt sfera)
        {
            _VatRates = sfera.PodajObiektTypu<IStawkiVat>();
        }

        public IQueryable<StawkaVat> GetAll()
        {
            return _VatRates.Dane.Wszystkie();
        }

        public StawkaVat GetById(Guid id)
        {
            // Returns null when no VAT rate has this id.
            return _VatRates.Dane.Wszystkie().Where(p => p.Id == id).FirstOrDefault();
        }
    }
}
