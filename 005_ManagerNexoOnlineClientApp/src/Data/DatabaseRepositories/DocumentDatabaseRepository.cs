/*
 * Wraps DocumentsRepository calls so that each failure becomes an error on the ServiceInfo passed
 * by ref instead of an exception. Documents are split by their Completion flag: the read methods
 * filter the full list on it, and DeleteLastCompletion removes the documents with Completion true
 * one by one. Each method makes a new DocumentsRepository, so nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Repositories;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.DatabaseRepositories
{
    class DocumentDatabaseRepository
    {
        /// <summary>
        /// On failure it returns an empty list with the error in info, so only info tells a failed
        /// read from having no documents.
        /// </summary>
        public ICollection<Document> GetAllWithoutCompletion(ref ServiceInfo info)
        {
            List<Document> documents = new List<Document>();

            try
            {
                documents 
                    = new DocumentsRepository().GetAll().FindAll(p => p.Completion == false);
                return documents;
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
                return documents;
            }
        }

        /// <summary>
        /// Same as the method above, but keeps the documents with Completion true.
        /// </summary>
        public ICollection<Document> GetAllCompletionDocuments(ref ServiceInfo info)
        {
            List<Document> documents = new List<Document>();

            try
            {
                documents
                    = new DocumentsRepository().GetAll().FindAll(p => p.Completion == true);
                return documents;
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
                return documents;
            }
        }

        public void Add(Document document, ref ServiceInfo info)
        {
            try
            {
                new DocumentsRepository().Add(document);
            }
            catch (Exception ex)
            {
                // Only this method puts a fixed Polish prefix before the exception message.
                string message = string.Format("Wystąpił błąd podczas próby dodania dokumentu.\n{0}", ex.Message);
                info.SetError(message);
            }
        }

        public void Edit(Document document, ref ServiceInfo info)
        {
            try
            {
                new DocumentsRepository().Update(document);
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
        }

        public void DeleteAll(ref ServiceInfo info)
        {
            try
            {
                new DocumentsRepository().DeleteAll();
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
        }

        public void Delete(int documentId, ref ServiceInfo info)
        {
            try
            {
                new DocumentsRepository().Delete(documentId);
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
        }

        public void DeleteLastCompletion(ref ServiceInfo info)
        {
            try
            {
                DocumentsRepository repository = new DocumentsRepository();
                // All documents are read once, then each completion document is deleted by Id
                // through the same repository; if one delete throws, the earlier deletes stay done
                // and the rest are skipped.
                List<Document> completionDocuments = repository.GetAll().FindAll(p => p.Completion == true);

                foreach (Document document in completionDocuments)
                {
                    repository.Delete(document.Id);
                }
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }
        }

        /// <summary>
        /// Only documents whose Completion is false count, so a completion document with the same
        /// name gives false. The name match is exact and case-sensitive. A read error also gives
        /// false, with the error in info. The document exceptDocumentId (the one being edited) does not count.
        /// </summary>
        public bool CheckIfDocumentExistByName(string name, ref ServiceInfo info, int exceptDocumentId = -1)
        {
            bool result = false;
            
            try
            {
                List<Document> documents = new DocumentsRepository().GetAll();
                // Find stops at the first match, so one other document with the name is enough for
                // true.
                Document foundInDatabase = documents.Find(p => p.Completion == false && p.Name == name && p.Id != exceptDocumentId);

                if(foundInDatabase != null)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                info.SetError(ex.Message);
            }

            return result;
        }

    }
}
