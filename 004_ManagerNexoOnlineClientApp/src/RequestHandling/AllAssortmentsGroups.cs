namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    using ManagerNexoOnline.ClientApp.Nexo;
    using ManagerNexoOnline.Common;
    using System.Collections.Generic;
    using TradingPrograms.Data;

    /// <summary>
    /// Retrieves all assortment groups for the client application.
    /// </summary>
    class AllAssortmentsGroups : AssortmentsGroupsRequest
    {
        /// <summary>
        /// Initializes a new instance of the AllAssortmentsGroups class.
        /// </summary>
        /// <param name="clientId">Client application ID.</param>
        /// <param name="communique">Communication object.</param>
        public AllAssortmentsGroups(string clientId, KomunikatClass communique) 
            : base(clientId, communique.KomunikatKomenda)
        {
        }

        /// <summary>
        /// Gets the assortments groups.
        /// </summary>
        /// <param name="user">Program user.</param>
        /// <returns>Assortment groups.</returns>
        protected override IEnumerable<IAssortmentGroup> GetAssortmentGroups(IUser user)
        {
            AssortmentsGroups assortmentsGroups = new AssortmentsGroups();
            // Returns every group for the user with no filtering. It runs inside
            // BaseRequest.Execute, so its exceptions become IsError and Error.
            return assortmentsGroups.GetAll(user);
        }
    }
}
