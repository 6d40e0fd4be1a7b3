/*
 * Server-backed source of VAT rates. Each call creates a new GettingVatRats, and errors come back
 * in ServiceInfo.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DataFromServer;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.ServerRepositories
{
    class VatRatesServerRepository
    {
        public ICollection<VatRate> GetAll(ref ServiceInfo info)
        {
            return new GettingVatRats().GetAll(ref info);
        }
    }
}
