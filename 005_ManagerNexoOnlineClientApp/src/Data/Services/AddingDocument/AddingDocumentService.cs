using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.Data.Parameters.AddingDocument;
using Lorrerio.DeviceInfo;
using ManagerNexoOnline.ClientApp.Data.ServerRepositories;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;

namespace ManagerNexoOnline.ClientApp.Data.Services.AddingDocument
{
    /// <summary>
    /// Serwis udostępnia metody pozwalające na utworzenie dokumentu.
    /// </summary>
    internal class AddingDocumentService : IAddingDocumentService
    {
        #region pola

        private WarehouseServerRepository _warehouseServerRepository;
        private DocumentTypeDatabaseRepository _documentTypeDatabaseRepository;
        private AddingDocumentParameters _addingDocumentParameters;
        private DocumentDatabaseRepository _documentDatabaseRepository;
        
        #endregion

        #region metody publiczne

        /// <summary>
        /// Ładuje magazyny z serwera oraz zwraca listę załadowanych magazynów
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ICollection<Warehouse> GetWarehouses(ref ServiceInfo info)
        {
            return _warehouseServerRepository.GetAll(ref info);
        }

        /// <summary>
        /// Ładuje typy dokumentów z bazy danych oraz zwraca załadowaną listę
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public ICollection<DocumentType> GetDocumentsTypes(ref ServiceInfo info)
        {
            return _documentTypeDatabaseRepository.GetAll(ref info);
        }

        /// <summary>
        /// Zwraca identyfikator domyślnego magazynu zdefiniowanego w parametrach
        /// </summary>
        /// <returns></returns>
        public int GetDefaultWarehouseId()
        {
            return _addingDocumentParameters.DefaultWarehouseId;
        }

        /// <summary>
        /// Zwraca identyfikator domyślnego typu dokumentu zdefiniowanego w parametrach
        /// </summary>
        /// <returns></returns>
        public int GetDefaultDocumentTypeId()
        {
            return _addingDocumentParameters.DefaultDocumentTypeId;
        }

        /// <summary>
        /// Wstawia do bazy danych informacje o dokumencie. Dodatkowo w przypadku wersji demo sprawdza, czy nie jest przekroczona maksymalna ilosc
        /// niezakończonych dokumentów. 
        /// </summary>
        /// <param name="document"></param>
        /// <param name="info"></param>
        public void AddDocument(Document document, ref ServiceInfo info)
        {
            //jezeli jest wersja demo sprawdz czy nie jest przekroczona dostepna ilosc nie zakonczonych dokumentow.
            if (IsDemoVersion)
            {
                // Counts every uncompleted document in the local database, not only those of the
                // current type or warehouse.
                int notCompletedDocumentsCount = _documentDatabaseRepository.GetAllWithoutCompletion(ref info).Count;

                // Demo limit: with 2 uncompleted documents already stored, the third is refused;
                // completing a document frees a slot.
                if (notCompletedDocumentsCount >= 2)
                {
                    string error = string.Format("W wersji demo można utworzyć maksymalnie 2 dokumenty!");
                    // The refusal is reported through info rather than an exception, and nothing
                    // is added.
                    info.SetError(error);
                    return;
                }

                _documentDatabaseRepository.Add(document, ref info);
            }
            else
            {
                _documentDatabaseRepository.Add(document, ref info);
            }
        }

        /// <summary>
        /// Zwraca nazwę dokumentu na podstawie nazwy typu dokumentu.
        /// </summary>
        /// <returns></returns>
        public string SetNewDefaultDocumentName(string documentTypeName, ref ServiceInfo info)
        {
            int documentNumber = 0;
            string documentName = string.Empty;


            do
            {
                ++documentNumber;
                documentName = string.Format("{0}{1}", documentTypeName, documentNumber);
            }
            while (CheckIfDocumentExistByName(documentName, ref info));

            return documentName;
        }

        public bool CheckIfDocumentExistByName(string name, ref ServiceInfo info)
        {
            return _documentDatabaseRepository.CheckIfDocumentExistByName(name, ref info);
        }

        #endregion

        #region dostęp do danych

        public bool IsDemoVersion
        {
            get
            {
                return _addingDocumentParameters.IsDemoVersion;
            }
        }

        #endregion

        #region konstruktor

        /// <summary>
        /// Repositories and parameters are created here directly, so each service instance has its
        /// own copies.
        /// </summary>
        public AddingDocumentService()
        {
            _warehouseServerRepository = new WarehouseServerRepository();
            _documentTypeDatabaseRepository = new DocumentTypeDatabaseRepository();
            _addingDocumentParameters = new AddingDocumentParameters();
            _documentDatabaseRepository = new DocumentDatabaseRepository();
        }

        #endregion
    }
}
