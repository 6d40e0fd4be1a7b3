using ManagerNexoOnline.ClientApp.Nexo;
using ManagerNexoOnline.Common;
using System;
using System.Collections.Generic;
using TradingPrograms.Data;

namespace ManagerNexoOnline.ClientApp.RequestHandling
{
    /// <summary>
    /// Adds a product built from the request fields. The reply has ValueInt 1 on success, or -1
    /// with the error in Pole10.
    /// </summary>
    class AddNewProductRequest : BaseRequest
    {
        private KomunikatClass _communique;
        public AddNewProductRequest(string clientId, KomunikatClass komunikat) : base(clientId)
        {
            _communique = komunikat;
        }

        protected override void ExecuteRequest()
        {
            AddProduct();
        }

        public override KomunikatClass GetResponse()
        {
            return PrepareResponse();
        }           

        private KomunikatClass PrepareResponse()
        {
            KomunikatClass response = InitResponseForAddingNewProductRequest();
            if (!IsError)
            {
                response.ValueInt = 1;
            }
            else
            {
                response.ValueInt = -1;
                response.Pole10 = Error;
            }

            return response;
        }

        private KomunikatClass InitResponseForAddingNewProductRequest()
        {
            KomunikatClass communique = new KomunikatClass(RodzajTabeli.Pusta);
            communique.Pole10 = string.Empty;
            // The reply carries the command of the request, which the collector checks.
            communique.KomunikatKomenda = _communique.KomunikatKomenda;
            communique.KomunikatTyp = RodzajKomunikatu.answer;
            communique.KomunikatWymagaOdpowiedzi = Odpowiedz.NIE;
            // Starts at -1, so a reply counts as a failure unless PrepareResponse sets 1.
            communique.ValueInt = -1;
            communique.ValueString = string.Empty;

            return communique;
        }

        private void AddProduct()
        {
            IProduct product = MapCommuniqueToProduct(_communique);
            new Products().Add(product, User);
        }

        private IProduct MapCommuniqueToProduct(KomunikatClass komunikat)
        {
            Product product = new Product();
            product.Name = komunikat.Pole03;
            product.Symbol = komunikat.Pole02;
            product.Barcode = komunikat.Pole01;
            // The dot is swapped for a comma and the price read as Polish, so "12.50" and "12,50"
            // (the collector writes it in its own culture) both give 12.5 on any machine.
            product.CadastralPrice = decimal.Parse(komunikat.Pole04.Replace(".", ","), new System.Globalization.CultureInfo("pl-PL"));
            product.AssortmentGroupId = int.Parse(komunikat.Pole06);
            // Pole07 must be a GUID string and Pole06 an integer, or parsing throws before Add is
            // called.
            product.VatRateId = Guid.Parse(komunikat.Pole07);
            product.Description = string.Empty;
            // The product starts with an empty price list and an empty description.
            product.Prices = new List<IPrice>();
            product.PKWIU = komunikat.Pole08;

            return product;
        }
    }
}
