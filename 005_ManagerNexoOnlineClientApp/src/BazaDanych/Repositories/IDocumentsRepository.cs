using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System;
using System.Collections.Generic;

namespace ManagerNexoOnline.ClientApp.BazaDanych.Repositories
{
    /// <summary>
    /// Local documents (the dokumenty table).
    /// </summary>
    interface IDocumentsRepository
    {
        void Add(Document document);
        void Update(Document document);
        void Delete(Int32 documentId);
        void DeleteAll();
        Document GetById(Int32 documentId);
        List<Document> GetAll();
    }
}
