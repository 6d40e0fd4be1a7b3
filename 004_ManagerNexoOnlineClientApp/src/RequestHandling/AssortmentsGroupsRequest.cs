namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    using ManagerNexoOnline.Common;
    using System.Collections.Generic;
    using System.Data;
    using TradingPrograms.Data;

    /// <summary>
    /// Base class for all assortment group requests.
    /// </summary>
    abstract class AssortmentsGroupsRequest : BaseRequest
    {
        private IEnumerable<IAssortmentGroup> _assortmentsGroups { get; set; }

        /// <summary>
        /// Client application command type.
        /// </summary>
        private Komenda _command;

        /// <summary>
        /// Initializes a new instance of the AssortmentsGroupsRequest class.
        /// </summary>
        /// <param name="clientId">Client application ID.</param>
        public AssortmentsGroupsRequest(string clientId, Komenda command)
            : base(clientId)
        {
            _command = command;
        }

        /// <summary>
        /// Executes the request.
        /// </summary>
        protected override void ExecuteRequest()
        {
            // User has already been set by BaseRequest.Execute before this runs.
            _assortmentsGroups = GetAssortmentGroups(User);
        }

        /// <summary>
        /// Gets the response.
        /// </summary>
        /// <returns>Response in communication object.</returns>
        public override KomunikatClass GetResponse()
        {
            // Valid only after a successful Execute. Otherwise the list is null and the foreach in
            // PrepareResponse throws, outside the try in BaseRequest.
            return PrepareResponse(_assortmentsGroups);
        }

        /// <summary>
        /// Gets the assortments groups.
        /// </summary>
        /// <param name="user">Program user.</param>
        /// <returns>Assortment groups.</returns>
        protected abstract IEnumerable<IAssortmentGroup> GetAssortmentGroups(IUser user);

        /// <summary>
        /// Prepares the response.
        /// </summary>
        /// <param name="assortmentsGroups">Assortment goups.</param>
        /// <returns>Response in communication object.</returns>
        private KomunikatClass PrepareResponse(IEnumerable<IAssortmentGroup> assortmentsGroups)
        {
            // Despite its name, the helper builds the table for groups. An empty group list gives
            // a table with its columns and no rows.
            KomunikatClass response = InitResponseForProductByBarcodeRequest();
            foreach (var group in assortmentsGroups)
            {
                // NewRow takes the columns defined in the init helper. The names used here must
                // match them exactly, or the indexer throws.
                DataRow row = response.Tabela.NewRow();
                row["Id"] = group.Id;
                row["Nazwa"] = group.Name;
                response.Tabela.Rows.Add(row);
            }

            return response;
        }

        /// <summary>
        /// Inits the response.
        /// </summary>
        /// <returns>Response.</returns>
        private KomunikatClass InitResponseForProductByBarcodeRequest()
        {
            KomunikatClass response = new KomunikatClass(RodzajTabeli.Pusta);
            // The response carries the same command that came in with the request.
            response.KomunikatKomenda = _command;
            response.KomunikatTyp = RodzajKomunikatu.answer;
            response.KomunikatWymagaOdpowiedzi = Odpowiedz.TAK;

            // Id is an int column. A group Id that cannot be converted to int fails when the row
            // is filled.
            response.Tabela.Columns.Add("Id", typeof(int));
            response.Tabela.Columns.Add("Nazwa", typeof(string));
            return response;
        }
    }
}
