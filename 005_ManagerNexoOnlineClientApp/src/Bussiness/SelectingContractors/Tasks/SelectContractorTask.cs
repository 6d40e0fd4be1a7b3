/*
 * Passes a chosen contractor to subscribers of ContractorSelectedRequestEvent, or tells the user
 * that none was chosen when the contractor is null. It reports through its own event rather than
 * InvokeTaskExecutedEvent, and Init does nothing.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Tasks
{
    internal class SelectContractorTask : BaseTaskPart
    {
        public delegate void ContractorSelectedRequestHandler(Contractor contractor);
        public event ContractorSelectedRequestHandler ContractorSelectedRequestEvent;

        private readonly string _selectingContractorViewName =
            "ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Views.SelectingContractorsView";
        //-------------------------------------------------------------------------
        public SelectContractorTask()
        {
            TaskId = 2;
        }
        //-------------------------------------------------------------------------
        public override void Execute(object[] parameters)
        {
            // parameters[0] must be a Contractor or null. Any other type throws
            // InvalidCastException, and null falls through to the message.
            var contractor = (Contractor)parameters[0];
            if (contractor != null)
            {
                InvokeContractorSelectedRequestEvent(contractor);
            }
            else
            {
                DisplayInfo("Nie wybrano kontrahenta", true);
            }
        }
        //-------------------------------------------------------------------------
        public void InvokeContractorSelectedRequestEvent(Contractor contractor)
        {
            // With no subscriber attached, the contractor is dropped silently and no message is
            // shown.
            if (ContractorSelectedRequestEvent != null)
            {
                ContractorSelectedRequestEvent(contractor);
            }
        }
        //-------------------------------------------------------------------------
        public override void Init()
        {

        }
    }
}
