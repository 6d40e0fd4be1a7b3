namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    using ManagerNexoOnline.Common;
    using System.Collections.Generic;
    using System.Data;
    using TradingPrograms.Data;

    /// <summary>
    /// Base class for all contractor requests.
    /// </summary>
    abstract class ContractorsRequest : BaseRequest
    {
        /// <summary>
        /// Contractors.
        /// </summary>
        private IEnumerable<IContractor> _contractors; 
        
        /// <summary>
        /// Client application command type.
        /// </summary>
        private Komenda _command;

        /// <summary>
        /// Initializes a new instance of the ContractorsRequest class.
        /// </summary>
        /// <param name="clientId">Client application ID.</param>
        public ContractorsRequest(string clientId, Komenda command)
            : base(clientId)
        {
            _command = command;
        }

        /// <summary>
        /// Executes the request.
        /// </summary>
        protected override void ExecuteRequest()
        {
            // All the work of the request happens here, inside BaseRequest's try. GetResponse only
            // formats the stored result.
            _contractors = GetContractors(User);
        }

        /// <summary>
        /// Gets the response.
        /// </summary>
        /// <returns>Response in communication object.</returns>
        public override KomunikatClass GetResponse()
        {
            // Requires a completed Execute. If it failed, the stored list is null and
            // PrepareResponse throws.
            return PrepareResponse(_contractors);
        }

        /// <summary>
        /// Gets the contractors.
        /// </summary>
        protected abstract IEnumerable<IContractor> GetContractors(IUser user);

        /// <summary>
        /// Prepares the response.
        /// </summary>
        /// <param name="contractors">Contractors.</param>
        /// <returns>Response in communication object.</returns>
        private KomunikatClass PrepareResponse(IEnumerable<IContractor> contractors)
        {
            KomunikatClass response = InitResponseForContractorsByNameRequest();
            foreach (var contractor in contractors)
            {
                DataRow row = response.Tabela.NewRow();
                row["Id"] = contractor.Id;
                row["Nazwa"] = contractor.Name;
                row["NazwaPelna"] = contractor.FullName;
                row["Nip"] = contractor.NIP;
                row["Symbol"] = contractor.Symbol;
                row["Kod"] = contractor.PostalCode;
                row["Miejscowosc"] = contractor.City;
                // The address is composed from street, house number and local number rather than
                // copied from a single field.
                row["Adres"] = GetStreetData(contractor);
                response.Tabela.Rows.Add(row);
            }

            return response;
        }

        /// <summary>
        /// Gets the street data.
        /// </summary>
        /// <param name="contractor">Contractor.</param>
        /// <returns>Street data.</returns>
        private string GetStreetData(IContractor contractor)
        {
            string result = string.Empty;
            // A null or empty local number leaves out the slash part. For example, Street "Main",
            // HouseNumber "5", LocalNumber "3" gives "Main 5/3", and with no LocalNumber it gives
            // "Main 5". An empty street leaves a leading space.
            if (!string.IsNullOrEmpty(contractor.LocalNumber))
            {
                result = $"{contractor.Street} {contractor.HouseNumber}/{contractor.LocalNumber}";
            }
            else
            {
                result = $"{contractor.Street} {contractor.HouseNumber}";
            }

            return result;
        }

        /// <summary>
        /// Inits the Response for Contractors By Name Request.
        /// </summary>
        /// <returns>Response.</returns>
        private KomunikatClass InitResponseForContractorsByNameRequest()
        {
            KomunikatClass response = new KomunikatClass(RodzajTabeli.Pusta);
            response.KomunikatKomenda = _command;
            response.KomunikatTyp = RodzajKomunikatu.answer;
            response.KomunikatWymagaOdpowiedzi = Odpowiedz.TAK;

            // The column order here sets the table layout. Rows are filled by column name, so the
            // order of assignments in PrepareResponse does not matter.
            response.Tabela.Columns.Add("Id", typeof(int));
            response.Tabela.Columns.Add("Symbol", typeof(string));
            response.Tabela.Columns.Add("Nazwa", typeof(string));
            response.Tabela.Columns.Add("Nip", typeof(string));
            response.Tabela.Columns.Add("NazwaPelna", typeof(string));
            response.Tabela.Columns.Add("Kod", typeof(string));
            response.Tabela.Columns.Add("Miejscowosc", typeof(string));
            response.Tabela.Columns.Add("Adres", typeof(string));

            return response;
        }
    }
}
