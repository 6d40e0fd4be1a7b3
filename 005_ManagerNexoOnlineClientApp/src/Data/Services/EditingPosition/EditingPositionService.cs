/*
 * Keeps the Position given at construction for GetPosition and saves edits through its own
 * PositionDatabaseRepository; EditPosition writes whichever position it receives, not necessarily
 * the stored one, and hands the ref ServiceInfo straight to UpdatePosition.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Data.DatabaseRepositories;

namespace ManagerNexoOnline.ClientApp.Data.Services.EditingPosition
{
    class EditingPositionService:IEditingPositionService
    {
        private Position _position;
        private PositionDatabaseRepository _positionDatabaseRepository;

        public EditingPositionService(Position position)
        {
            _position=position;
            _positionDatabaseRepository = new PositionDatabaseRepository();
        }

        public void EditPosition(Position position, ref ServiceInfo info)
        {
            _positionDatabaseRepository.UpdatePosition(position,ref info);
        }
        public Position GetPosition()
        {
            return _position;
        }
    }
}
