/*
 * Fetches all assortment groups by delegating to a new GettingAssortmentsGroups on each call,
 * passing the status object through by reference.
 */
using System.Collections.Generic;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;

using ManagerNexoOnline.ClientApp.Data.DataFromServer;

namespace ManagerNexoOnline.ClientApp.Data.ServerRepositories
{
    class AssortmentsGroupsServerRepository
    {
        public ICollection<AssortmentGroup> GetAll(ref ServiceInfo info)
        {
            return new GettingAssortmentsGroups().GetAll(ref info);
        }
    }
}
