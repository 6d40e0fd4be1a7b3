/*
 * Supplies the position being edited and saves an edited position, reporting failure through a
 * ServiceInfo.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Data.Services.EditingPosition
{
    public interface IEditingPositionService
    {
        void EditPosition(Position position, ref ServiceInfo info);

        Position GetPosition();
    }
}
