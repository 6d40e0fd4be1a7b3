using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Wydruki.Enums;
using SubiektNexo;
using TradingPrograms.Data;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// The ERP adapter (012) as the server creates it, on the ERP stand-in's database NexoDemo.
    /// </summary>
    public class ErpAdapterTests
    {
        private readonly ITradingPrograms _erp = new SubiektNexoAdapter();

        private static IUser Operator(string password = "nexo123")
        {
            return new User()
            {
                Login = "Szef",
                Password = password,
                SqlData = new SqlUserData() { Server = "127.0.0.1", Database = "NexoDemo", UserName = "sa", UserPassword = "" }
            };
        }

        /// <summary>As the server does: the operator's id is looked up by login before the work.</summary>
        private IUser LoggedOperator()
        {
            var user = Operator();
            user.Id = _erp.Users.GetAll(user).Single(p => p.Login == "Szef").Id;
            return user;
        }

        private static IPosition Line(int productId, decimal quantity, decimal priceNetto = 0)
        {
            return new Position() { ProductId = productId, Quantity = quantity, PriceNetto = priceNetto };
        }

        private static IDocument NewDocument(int typeId, IUser user, params IPosition[] lines)
        {
            IDocument document;
            if (typeId == 7)
                document = new StocktakingPart();
            else if (typeId == 8)
                document = new WarehouseTransfer() { TargetWarehouseId = 2, ReceiverId = user.Id };
            else
                document = new Document();
            document.DocumentTypeId = typeId;
            document.WarehouseId = 1;
            document.ContractorId = 2;
            document.IssuerId = user.Id;
            document.Subtitle = "Podtytuł " + typeId;
            document.Positions = lines;
            return document;
        }

        [Fact]
        public void IdentifiesOperatorByPassword()
        {
            Assert.True(_erp.Identification.Identify(Operator()));
            Assert.False(_erp.Identification.Identify(Operator("zle")));
            Assert.True(_erp.Identification.Identify(LoggedOperator()));
        }

        [Fact]
        public void ListsWarehousesVatRatesGroupsAndContractors()
        {
            var user = LoggedOperator();
            Assert.Equal(new[] { "Magazyn główny", "Magazyn sklep" }, _erp.Warehouses.GetAll(user).Select(p => p.Name));
            Assert.Contains(_erp.VatRates.GetAll(user), p => p.Name == "23%" && p.Value == 23);
            Assert.Contains(_erp.AssortmentsGroups.GetAll(user), p => p.Name == "Napoje");
            // The own company is not a contractor; the name matches whatever the case.
            Assert.Equal(3, _erp.Contractors.GetAll(user).Count());
            var contractor = _erp.Contractors.GetByName("kowal", user).Single();
            Assert.Equal("KOWALSKI", contractor.Symbol);
            Assert.Equal("7740001454", contractor.NIP);
        }

        [Fact]
        public void FindsProductsByBarcodeSymbolAndName()
        {
            var user = LoggedOperator();
            var juice = _erp.Products.GetByBarcode("5900000000039", user).Single();
            Assert.Equal("SOK1L", juice.Symbol);
            Assert.Equal(4.99m, juice.Prices.Single(p => p.PriceLevelId == 1).Netto);
            Assert.Equal(5.24m, juice.Prices.Single(p => p.PriceLevelId == 1).Brutto);
            Assert.Equal(12m, juice.WarehouseStates.Single(p => p.WarehouseId == 2).Quantity);
            // One product for each barcode: the water has one on the piece and one on the pack.
            Assert.Equal(new[] { "szt", "op" }, _erp.Products.GetBySymbol("WODA05", user).Select(p => p.BaseMeasurmentUnit.Symbol));
            var apples = _erp.Products.GetByName("Jabłka", user).Single();
            // 1.04 gross a piece, five pieces a kilogram.
            Assert.Equal(5.20m, apples.Prices.Single(p => p.PriceLevelId == 1).PriceInWeightOrCapacityUnit);
        }

        [Fact]
        public void AddsProductAndFindsItByBarcode()
        {
            var user = LoggedOperator();
            var vat = _erp.VatRates.GetAll(user).Single(p => p.Name == "8%");
            var product = new Product()
            {
                Symbol = "MAKA1", Name = "Mąka pszenna 1 kg", Barcode = "5900000000053", VatRateId = vat.Id, AssortmentGroupId = 3,
                CadastralPrice = 2m, Prices = new[] { new Price() { PriceLevelId = 2, Netto = 2.50m } }
            };
            _erp.Products.Add(product, user);

            var found = _erp.Products.GetByBarcode("5900000000053", user).Single();
            Assert.Equal("Mąka pszenna 1 kg", found.Name);
            Assert.Equal("szt", found.BaseMeasurmentUnit.Symbol);
            Assert.Equal(2.70m, found.Prices.Single(p => p.PriceLevelId == 2).Brutto);
            Assert.Throws<Exception>(() => _erp.Products.Add(product, user));
        }

        [Theory]
        [InlineData(1)] [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)] [InlineData(6)]
        [InlineData(7)] [InlineData(8)] [InlineData(9)] [InlineData(10)] [InlineData(11)] [InlineData(12)]
        public void CreatesDocumentAndReadsItBack(int typeId)
        {
            var user = LoggedOperator();
            var document = NewDocument(typeId, user, Line(2, 3, 4.50m), Line(3, 1));
            _erp.Documents.Create(document, user);
            Assert.NotEqual(0, document.Id);

            var byId = _erp.Documents.GetById(typeId, document.Id, user).Single();
            Assert.Equal(document.Signature, byId.Signature);
            Assert.Equal(1, byId.WarehouseId);
            Assert.Equal(new[] { 2, 3 }, byId.Positions.Select(p => p.ProductId.Value));
            if (typeId != 6)
                Assert.Equal(new[] { 3m, 1m }, byId.Positions.Select(p => p.Quantity));
            Assert.Contains(_erp.Documents.GetByName(typeId, document.Signature, user), p => p.Id == document.Id);
            Assert.Contains(_erp.Documents.GetByDateTime(typeId, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1), user), p => p.Id == document.Id);
            // Without a type the document is found among all kinds.
            Assert.Contains(_erp.Documents.GetByName(null, document.Signature, user), p => p.Id == document.Id);
        }

        [Fact]
        public void RefusesDocumentTheErpCannotSave()
        {
            var user = LoggedOperator();
            var document = NewDocument(1, user, Line(2, 1));
            document.WarehouseId = 99;
            var error = Assert.Throws<Exception>(() => _erp.Documents.Create(document, user));
            Assert.Contains("magazynu", error.Message);
            Assert.Equal(0, document.Id);
        }

        [Theory]
        [InlineData(2, 5)]
        [InlineData(12, 9)]
        public void CreatesReleaseOrReceiptFromOrderWithRealisedQuantities(int orderTypeId, int typeId)
        {
            var user = LoggedOperator();
            var order = NewDocument(orderTypeId, user, Line(1, 10), Line(4, 20));
            _erp.Documents.Create(order, user);
            var orderLines = _erp.Documents.GetById(orderTypeId, order.Id, user).Single().Positions.ToList();

            var based = NewDocument(typeId, user, new Position() { Id = orderLines[1].Id, Quantity = 7 });
            _erp.Documents.CreateBasedOn(based, user, order.Id, orderTypeId);

            var read = _erp.Documents.GetById(typeId, based.Id, user).Single();
            Assert.Equal(2, read.ContractorId);
            Assert.Equal(new[] { 0m, 7m }, read.Positions.Select(p => p.Quantity));
        }

        [Fact]
        public void UpdatesQuantitiesOfClientOrder()
        {
            var user = LoggedOperator();
            var order = NewDocument(2, user, Line(1, 10), Line(2, 5));
            _erp.Documents.Create(order, user);
            var stored = _erp.Documents.GetById(2, order.Id, user).Single();
            var lines = stored.Positions.ToList();
            lines[1].Quantity = 8;
            stored.Comments = "Zmieniono ilość";
            _erp.Documents.Update(stored, user);

            var read = _erp.Documents.GetById(2, order.Id, user).Single();
            Assert.Equal(new[] { 10m, 8m }, read.Positions.Select(p => p.Quantity));
            Assert.Equal("Zmieniono ilość", read.Comments);
            Assert.Equal(order.Signature, read.Signature);
        }

        [Theory]
        [InlineData(1, TypWzorcaWydruku.SprzedazWgWzorcaVat)]
        [InlineData(10, TypWzorcaWydruku.TWPa)]
        [InlineData(11, TypWzorcaWydruku.TWRw)]
        [InlineData(12, TypWzorcaWydruku.TWZkObcy)]
        [InlineData(6, TypWzorcaWydruku.TWInwentaryzacja)]
        public void PrintsDocumentWithItsTemplate(int typeId, TypWzorcaWydruku template)
        {
            var user = LoggedOperator();
            var document = NewDocument(typeId, user, Line(1, 2));
            _erp.Documents.Create(document, user);
            _erp.Documents.Print(document, user);

            var printed = InsERT.Moria.Sfera.Baza.Otworz("127.0.0.1", "NexoDemo").Wydruki.Last();
            Assert.Equal(template, printed.Key);
            var id = printed.Value is Dokument dokument ? dokument.Id : ((Inwentaryzacja)printed.Value).Id;
            Assert.Equal(document.Id, id);
        }
    }
}
