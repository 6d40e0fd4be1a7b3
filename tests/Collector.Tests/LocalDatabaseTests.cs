using System;
using System.IO;
using System.Linq;
using ManagerNexoOnline.ClientApp;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.BazaDanych.Repositories;
using Xunit;

namespace Collector.Tests
{
    /// <summary>
    /// The collector's local database as the program creates it at start (InitDatabase), on the
    /// SQL CE stand-in, in a folder of its own.
    /// </summary>
    public class LocalDatabaseTests : IDisposable
    {
        private readonly string _folder;
        private readonly string _applicationPath;

        public LocalDatabaseTests()
        {
            _applicationPath = Program.ApplicationPath;
            _folder = Path.Combine(Path.GetTempPath(), "collector-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            Program.ApplicationPath = _folder;
            Assert.True(new InitDatabase().Do());
            Program.ConnectionCE.Open();
        }

        public void Dispose()
        {
            Program.ConnectionCE.Close();
            Program.ConnectionCE = null;
            Program.ApplicationPath = _applicationPath;
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void Local_documents_are_added_read_updated_and_deleted()
        {
            var repository = new DocumentsRepository();
            var document = new Document { Name = "ZK 1/2026", ExternalNumber = "Z-7", Comments = "pilne" };
            document.DocumentType.IdTradingProgram = 2;
            document.DocumentType.Name = "ZK";
            document.Warehouse.IdTradingProgram = 1;
            document.Warehouse.Name = "Magazyn główny";
            document.Contractor.IdTradingProgram = 5;
            document.Contractor.Name = "Kowalski";
            // A contractor from the server's list carries only its id and name.
            document.Contractor.Street = null;
            var completion = new Document { Name = "ZK 2/2026", Completion = true };

            repository.Add(document);
            repository.Add(completion);

            Assert.True(document.Id > 0);
            Assert.NotEqual(document.Id, completion.Id);
            Document read = repository.GetById(document.Id);
            Assert.Equal("ZK 1/2026", read.Name);
            Assert.False(read.Completion);
            Assert.Equal(2, read.DocumentType.IdTradingProgram);
            Assert.Equal("ZK", read.DocumentType.Name);
            Assert.Equal("Magazyn główny", read.Warehouse.Name);
            Assert.Equal(-1, read.DestinationWarehouse.IdTradingProgram);
            Assert.Equal("Kowalski", read.Contractor.Name);
            Assert.Equal(string.Empty, read.Contractor.Street);

            read.Name = "ZK 1/2026 popr.";
            read.Warehouse.IdTradingProgram = 3;
            repository.Update(read);
            Assert.Equal("ZK 1/2026 popr.", repository.GetById(document.Id).Name);
            Assert.Equal(3, repository.GetById(document.Id).Warehouse.IdTradingProgram);

            // Delete all removes the local documents, not the ones taken for completion.
            repository.DeleteAll();
            Assert.Equal(new[] { completion.Id }, repository.GetAll().Select(d => d.Id));
            repository.Delete(completion.Id);
            Assert.Empty(repository.GetAll());
        }

        [Fact]
        public void Positions_of_a_document_are_added_read_updated_and_deleted()
        {
            var repository = new PositionsRepository();
            var position = new Position { ToDocumentId = 7, Quantity = 2.5m };
            position.Product.IdTradingProgram = 11;
            position.Product.Name = "Mleko 1L";
            position.Product.Barcode = "5900000000001";
            position.Product.PriceBrutto = 3.49m;
            position.Product.WarehouseState = 120.125m;
            var other = new Position { ToDocumentId = 8, Quantity = 1 };

            repository.Add(position);
            repository.Add(other);

            Position read = repository.GetAllForDocument(7).Single();
            Assert.True(read.Id > 0);
            Assert.Equal(2.5m, read.Quantity);
            Assert.Equal(0m, read.QuantityAlreadyCompleted);
            Assert.Equal(11, read.Product.IdTradingProgram);
            Assert.Equal("Mleko 1L", read.Product.Name);
            Assert.Equal("5900000000001", read.Product.Barcode);
            Assert.Equal(3.49m, read.Product.PriceBrutto);
            Assert.Equal(120.125m, read.Product.WarehouseState);

            read.QuantityAlreadyCompleted = 2.5m;
            repository.Update(read);
            Assert.Equal(2.5m, repository.GetById(read.Id).QuantityAlreadyCompleted);

            repository.Delete(read.Id);
            Assert.Empty(repository.GetAllForDocument(7));
            Assert.Single(repository.GetAllForDocument(8));
        }
    }
}
