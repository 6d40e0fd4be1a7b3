/*
 * Looks up contractors by name on the server, sending the given name in the request and mapping
 * each row of the reply table to a Contractor with its id and name. Only a reply tagged
 * GetContractorsByName is read. An exception is stored in info, and the list built so far is
 * returned.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Data;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class GettingContractors : BaseServerRequest
    {
        // - - - -
        public List<Contractor> GetByName(string name, ref ServiceInfo info)
        {
            List<Contractor> contractors = new List<Contractor>();

            try
            {
                Komunikat komunikat = new SubiektCPU().GetContractorsByName(name);

                Komunikat response = SendCommuniqueAndGetResponse(komunikat);

                if (response.KomunikatKomenda == KomendaKomunikatu.GetContractorsByName)
                {
                    Contractor contractor;
                    foreach (DataRow item in response.Tabela.Rows)
                    {
                        contractor = GetContractorsFromResponse(item);
                        contractors.Add(contractor);
                    }
                }
            }
            catch (Exception e)
            {
                info.SetError(e.Message);
            }
            return contractors;
        }

        // - - - -
        private Contractor GetContractorsFromResponse(DataRow item)
        {
            // Id must be a boxed int, while Nazwa may be any value; a failed cast is caught in
            // GetByName.
            return new Contractor
            {
                IdTradingProgram = (int)item["Id"],
                Name = item["Nazwa"].ToString()
            };
        }
    }
}
