namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    using ManagerNexoOnline.ClientApp.Nexo;
    using ManagerNexoOnline.Common;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using TradingPrograms.Data;

    /// <summary>
    /// Retrieves contractors by name sent by the client application.
    /// </summary>
    class ContractorsByNameRequest : ContractorsRequest
    {
        /// <summary>
        /// Contractor name.
        /// </summary>
        private string _name; 

        /// <summary>
        /// Initializes a new instance of the ContractorsByNameRequest class.
        /// </summary>
        /// <param name="clientId">Client application ID.</param>
        /// <param name="komunikat">Communication object.</param>
        public ContractorsByNameRequest(string clientId, KomunikatClass komunikat) 
            : base(clientId, komunikat.KomunikatKomenda)
        {
            _name = komunikat.ValueString;
        }

        /// <summary>
        /// Gets the contractors.
        /// </summary>
        /// <param name="user">Program user.</param>
        /// <returns>Contractors.</returns>
        protected override IEnumerable<IContractor> GetContractors(IUser user)
        {
            Contractors contractors = new Contractors();
            // Case-insensitive substring match on Name or Symbol, using current-culture
            // lowercasing. For example, "kow" matches Name "Kowalski" or Symbol "KOW1". An empty
            // name matches every contractor. A null name, Name or Symbol throws. ToList forces the
            // filter to run here, inside the try of BaseRequest.Execute, rather than later in
            // GetResponse.
            return contractors.GetAll(user).Where(x => x.Name.ToLower().Contains(_name.ToLower()) || x.Symbol.ToLower().Contains(_name.ToLower())).ToList();
        }     
    }
}
