/*
 * Forwards a contractor name lookup to a new GettingContractors instance and returns its
 * collection; errors are reported through the ServiceInfo passed by reference.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DataFromServer;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.Data.ServerRepositories
{
  internal class ContractorsServerRepository
  {
    public ICollection<Contractor> GetByName(string name, ref ServiceInfo info)
    {
      return new GettingContractors().GetByName(name, ref info);
    }
  }
}
