/*
 * Backs adding positions to a document. Product search comes in barcode, symbol and name forms,
 * and each returns a collection because one query may match several products. Methods that can
 * fail take a ref ServiceInfo. Settings such as default quantity, stock summing and the accuracy
 * formats come without one.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.Services.AddingPositionsToDocument
{
    public interface IAddingPositionsToDocumentService
    {
        string DocumentName { get; }

        ICollection<Product> GetProductsByBarcode(string barcode, ref ServiceInfo info);

        ICollection<Product> GetProductsBySymbol(string symbol, ref ServiceInfo info);

		ICollection<Product> GetProductsByName(string name, ref ServiceInfo info);

        void AddPositionToDocument(Position position, ref ServiceInfo info);

        int DefaultQuantityToAdd { get; }

        bool CanAddedNewProducts { get; }

        decimal GetProductQuantityAlreadyOnDocument(Product product, ref ServiceInfo info);

        Document GetDocument();

        bool GetProductWarehouseStateAsSumOfAll { get; }

        string GetPriceAccuracyFormat();

        string GetWarehouseStateAccuracyFormat();

        bool ClearSearchedTextIfProductNotFound();

        bool IsDemoVersion { get; }

    }
}
