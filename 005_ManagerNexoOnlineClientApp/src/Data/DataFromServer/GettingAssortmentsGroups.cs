/*
 * Asks the server for every assortment group and turns each row of the reply table into an
 * AssortmentGroup. A reply carrying a different command is ignored, which gives an empty list with
 * no error set. Any exception is written to info, and the rows converted before it are still
 * returned.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Klasy;
using ManagerNexoOnline.ClientApp.Data;
using System.Data;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    class GettingAssortmentsGroups : BaseServerRequest
    {
        // - - - -
        public List<AssortmentGroup> GetAll(ref ServiceInfo info)
        {
            List<AssortmentGroup> assortmentsGroups = new List<AssortmentGroup>();

            try
            {
                Komunikat komunikat = new SubiektCPU().ZapytanieListaGrupTowarowych();

                Komunikat response = SendCommuniqueAndGetResponse(komunikat);

                if (response.KomunikatKomenda == KomendaKomunikatu.GetAllAssortmentsGroups)
                {
                    AssortmentGroup assortmentGroup;
                    foreach (DataRow item in response.Tabela.Rows)
                    {
                        assortmentGroup = GetAssortmentGroupFromResponse(item);
                        assortmentsGroups.Add(assortmentGroup);
                    }
                }
            }
            catch (Exception e)
            {
                info.SetError(e.Message);
            }

            return assortmentsGroups;
        }

        // - - - -
        private AssortmentGroup GetAssortmentGroupFromResponse(DataRow item)
        {
            // The Id column must hold a boxed int, or the cast throws and GetAll records the
            // error.
            return new AssortmentGroup
            {
                IdTradingProgram = (int)item["Id"],
                Name = item["Nazwa"].ToString()
            };
        }
    }
}
