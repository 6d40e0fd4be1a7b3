/*
 * Service for picking contractors; it passes name searches to a ContractorsServerRepository it
 * creates itself.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;

namespace ManagerNexoOnline.ClientApp.Data.Services.SelectingContractors
{
    class SelectingContractorsService : ISelectingContractorsService
    {
        private ContractorsServerRepository _contractorsServerRepository;

        public SelectingContractorsService()
        {
            _contractorsServerRepository = new ContractorsServerRepository();
        }

        /// <summary>
        /// Errors reach the caller through info rather than through exceptions from this method.
        /// </summary>
        public ICollection<Contractor> GetContractorsByName(String name, ref ServiceInfo info)
        {
            return _contractorsServerRepository.GetByName(name, ref info);
        }
    }
}
