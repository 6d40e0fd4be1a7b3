using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;
using ManagerNexoOnline.ClientApp.Data.Parameters.DocumentDetailsPositions;

namespace ManagerNexoOnline.ClientApp.Data.Services.DocumentDetailsPositions
{
    /// <summary>
    /// Positions of one local document, read from and deleted in the local database.
    /// </summary>
    class DocumentDetailsPositionsService : IDocumentDetailsPositionsService
    {
        private Document _document;
        private PositionDatabaseRepository _positionDatabaseRepository;
        private DocumentDetailsPositionsParameters _documentDetailsPositionsParameters;

        public DocumentDetailsPositionsService(Document document)
        {
            _document = document;
            _positionDatabaseRepository = new PositionDatabaseRepository();
            _documentDetailsPositionsParameters = new DocumentDetailsPositionsParameters();
        }

        public ICollection<Position> GetPositions(ref ServiceInfo info)
        {
            return _positionDatabaseRepository.GetAllForDocument(_document.Id, ref info);
        }

        public void DeletePosition(Position position, ref ServiceInfo info)
        {
            _positionDatabaseRepository.DeletePosition(position, ref info);
        }

        public DisplayingProductsOnListSettings GetDisplayingProductsSettings()
        {
            return new DisplayingProductsSettings().GetSettingFromInt(_documentDetailsPositionsParameters.DisplayingProductsSetting);
        }
    }
}
