/*
 * Task 1 of the position-editing flow. It sets a new quantity on a position and saves it through
 * the service. On failure it shows the service error; on success it closes the main page.
 */
using MVVMMVC;

using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.EditingPosition;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Tasks
{
    class EditPositionQuantityTask : BaseTaskPart
    {
        IEditingPositionService _editingPositionService;

        public EditPositionQuantityTask(IEditingPositionService editingPositionService)
        {
            TaskId = 1;

            _editingPositionService = editingPositionService;
        }

        public override void Execute(object[] parameters)
        {
            // parameters must hold the Position at index 0 and a boxed int at index 1; any other
            // shape throws an invalid cast or index exception.
            var position = (Position)parameters[0];
            int newQuantity = (int)parameters[1];

            // The quantity is written to the object before saving, so after a service error the
            // in-memory position still holds the new value.
            position.Quantity = newQuantity;

            var serviceInfo = new ServiceInfo();
            _editingPositionService.EditPosition(position, ref serviceInfo);

            if (serviceInfo.IsError)
            {
                DisplayInfo(serviceInfo.Error, true);
                return;
            }

            CloseMainPage();
        }

        public override void Init() { }
    }
}
