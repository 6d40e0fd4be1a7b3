using System.Reflection;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.AddingQuantity;
using ManagerNexoOnline.ClientApp.Services;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    /// <summary>
    /// Shows the picked position with the quantity to add, which the user may change; the
    /// quantity goes on to ValidateQuantity, return goes back to the positions list.
    /// </summary>
    class DisplayAddingQuantityViewTask : AddingQuantityTask
    {
        private readonly string _addingQuantityViewName = "ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views.CompletionAddingQuantityView";

        public DisplayAddingQuantityViewTask(IDocumentCompletionService documentCompletionService)
            : base(documentCompletionService)
        {
        }

        /// <summary>
        /// parameters[0] must be the picked Position.
        /// </summary>
        public override void Execute(object[] parameters)
        {
            var position = (Position)parameters[0];
            var viewModel = (CompletionAddingQuantityViewModel)GetBindingContext(_addingQuantityViewName);
            viewModel.UpdateData(position);

            DisplayView(_addingQuantityViewName);
            RefreshView(_addingQuantityViewName);
        }

        public override void Init()
        {
            var viewModel = new CompletionAddingQuantityViewModel(_documentCompletionService.DefaultQuantityToAdd,
                _documentCompletionService.GetDisplayingAccuracyFormat());
            viewModel.UpdatePositionQuantity += UpdatePositionQuantity;
            viewModel.ReturnRequestEvent += ReturnRequestEvent;

            CreateView(Assembly.GetExecutingAssembly(), _addingQuantityViewName, viewModel);
        }

        private void UpdatePositionQuantity(Position position, int quantity)
        {
            InvokeTaskExecutedEvent((int)DocumentCompletionTasks.ValidateQuantity, position, quantity);
        }

        private void ReturnRequestEvent()
        {
            InvokeTaskExecutedEvent((int)DocumentCompletionTasks.DisplaySelectingPositionsView);
        }
    }
}
