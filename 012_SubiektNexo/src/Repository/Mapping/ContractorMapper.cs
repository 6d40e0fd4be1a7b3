/*
 * Builds a Contractor from a Podmiot. Id, short name and NIP are copied directly, while symbol and
 * full name come from optional nested objects. The address fields come from the first entry of
 * Adresy, when there is one.
 */
using TradingPrograms.Data;
using System.Linq;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class ContractorMapper
    {
        /// <summary>
        /// entity must be non-null, because its Id is read at once.
        /// </summary>
        public IContractor Map(Podmiot entity)
        {
            Contractor contractor = new Contractor();
            contractor.Id = entity.Id;
            contractor.Name = entity.NazwaSkrocona;
            contractor.NIP = entity.NIP;
            contractor.Symbol = GetSymbol(entity.Sygnatura);
            contractor.FullName = GetFullName(entity.Firma);
            // Only the first address in the collection is used; if Adresy is empty, all six
            // address fields stay unset.
            AdresPodmiotu address = entity.Adresy.FirstOrDefault();

            if (address != null)
            {
                contractor.FullAddress = address.LiniaCalosc;
                contractor.PostalCode = address.Szczegoly.KodPocztowy;
                contractor.City = address.Szczegoly.Miejscowosc;
                contractor.Street = address.Szczegoly.Ulica;
                contractor.LocalNumber = address.Szczegoly.NrLokalu;
                contractor.HouseNumber = address.Szczegoly.NrDomu;
            }

            return contractor;
        }

        /// <summary>
        /// A null company gives an empty string instead of null; GetSymbol follows the same rule
        /// for a missing Sygnatura.
        /// </summary>
        private string GetFullName(Firma company)
        {
            string fullName = string.Empty;

            if (company != null)
            {
                fullName = company.Nazwa;
            }

            return fullName;
        }

        private string GetSymbol(Sygnatura signature)
        {
            string symbol = string.Empty;

            if (signature != null)
            {
                symbol = signature.PelnaSygnatura;
            }

            return symbol;
        }
    }
}
