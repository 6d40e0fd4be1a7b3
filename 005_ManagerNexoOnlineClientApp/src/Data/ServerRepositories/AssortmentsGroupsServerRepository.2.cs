/*
 * Server-backed source of assortment groups. Each call creates a new GettingAssortmentsGroups and
 * reports errors through the ServiceInfo passed by reference.
 */
using ManagerNexoOnline.ClientApp.Data.DataFromServer;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Collections.Generic;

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
