/*
 * Task part that owns the position-editing view. Init creates the view, bound to a new
 * EditingPositionViewModel, and subscribes to that view model's quantity request. Execute reads
 * the view model back from the binding context registered under the same view name, so Init has to
 * have run first. Execute then fills in the position from the editing service and shows and
 * refreshes the view. A quantity request from the view is passed on as a ValidateQuantity
 * task-executed event that carries the position and the entered quantity.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Tasks
{
    using System.Reflection;
    using MVVMMVC;
    using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.ViewModels.EditingPosition;
    using ManagerNexoOnline.ClientApp.BazaDanych.Models;
    using ManagerNexoOnline.ClientApp.Data.Services.EditingPosition;

    internal class DisplayEditingPositionViewTask : BaseTaskPart
    {
        private IEditingPositionService _editingPositionService;
        private readonly string _editingPositionQuantityViewName = "ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Views.EditingPositionView";

        public DisplayEditingPositionViewTask(IEditingPositionService editingPositionService)
        {
            base.TaskId = (int)EditingPositionTasks.DisplayEditingPositionView;
            _editingPositionService = editingPositionService;
        }

        public override void Execute(object[] parameters)
        {
            EditingPositionViewModel editingPositionViewModel = (EditingPositionViewModel)base.GetBindingContext(_editingPositionQuantityViewName);

            // Set before DisplayView and RefreshView so the view shows the position the service
            // returns now.
            editingPositionViewModel.Position = _editingPositionService.GetPosition();

            base.DisplayView(_editingPositionQuantityViewName);
            base.RefreshView(_editingPositionQuantityViewName);
        }

        public override void Init()
        {
            CreateEditingPositionQuantityView();
        }

        private void CreateEditingPositionQuantityView()
        {
            EditingPositionViewModel editingPositionViewModel = new EditingPositionViewModel();
            editingPositionViewModel.EditingPositionQuantityRequestEvent += EditingPositiontQuantityRequest;
            base.CreateView(Assembly.GetExecutingAssembly(), _editingPositionQuantityViewName, editingPositionViewModel);
        }

        private void EditingPositiontQuantityRequest(Position position, string quantity)
        {
            base.InvokeTaskExecutedEvent((int)EditingPositionTasks.ValidateQuantity, position, quantity);
        }
    }
}
