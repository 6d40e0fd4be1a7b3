/*
 * Adds the default quantity to a position: Execute takes the Position from parameters[0], reads
 * DefaultQuantityToAdd from the document completion service and passes both on through
 * InvokeTaskExecutedEvent with code 5; Init does nothing.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Services;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    class AddingQuantityAutomaticallyTask : AddingQuantityTask
    {
        public AddingQuantityAutomaticallyTask(IDocumentCompletionService documentCompletionService)
            : base(documentCompletionService)
        {

        }
        
        public override void Execute(object[] parameters)
        {
            Position positionToEdit = (Position)parameters[0];

            int quantityToAdd = _documentCompletionService.DefaultQuantityToAdd;

            InvokeTaskExecutedEvent(5, new object[] { positionToEdit, quantityToAdd });
        }
        public override void Init()
        {
            
        }
    }
}
