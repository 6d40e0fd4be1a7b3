/*
 * Contractor lookup by name. It returns a collection, so one name may match several contractors.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.Services.SelectingContractors
{
	public interface ISelectingContractorsService
    {
        ICollection<Contractor> GetContractorsByName(string name, ref ServiceInfo info);
	}
}
