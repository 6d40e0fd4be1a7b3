using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System.Data;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.Data.DataFromServer
{
    /// <summary>
    /// Pobiera z serwera informacje o stawkach VAT.
    /// </summary>
    internal class GettingVatRats : BaseServerRequest
    {
        #region metody publiczne

        /// <summary>
        /// Metoda wysyła do serwera komunikat zawierający żądanie otrzymania informacji o wszystkich stawkach VAT w bazie danych.
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public List<VatRate> GetAll(ref ServiceInfo info)
        {
            List<VatRate> vatRates;
            vatRates = new List<VatRate>();

            try
            {
                //stworzenie komunikatu
                Klasy.Komunikat komunikatWysylany = new SubiektCPU().ZapytanieListaStawekVAT();
                //wysłanie komuniatu
                Klasy.Komunikat komunikatOdebrany = SendCommuniqueAndGetResponse(komunikatWysylany);
                
                //sprawdzenie czy otrzymany komunikat jest prawidlowy
                if (komunikatOdebrany.KomunikatKomenda == KomendaKomunikatu.GetAllVatsRates)
                {
                    VatRate vatRate;
                    foreach (DataRow item in komunikatOdebrany.Tabela.Rows)
                    {
                        vatRate = GetVatRateFromResponse(item);
                        vatRates.Add(vatRate);
                    }
                }
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }

            return vatRates;
        }

        #endregion

        #region metody prywatne

        /// <summary>
        /// Expects the columns Id as Guid, Nazwa and Stawka as decimal; a different column type
        /// throws an InvalidCastException, which GetAll reports through info.
        /// </summary>
        VatRate GetVatRateFromResponse(DataRow item)
        {
            VatRate vatRate = new VatRate()
            {
                IdTradingProgram = (Guid)item["Id"],
                Name = item["Nazwa"].ToString(),
                Value = (decimal)item["Stawka"]
            };

            return vatRate;
        }

        #endregion
    }
}
