/*
 * Searches contractors by name, using the text passed as the first parameter, and hands the result
 * to the contractor selection view model. A service error is shown as a message, but the returned
 * collection still goes to UpdateData.
 */
using System.Collections.Generic;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.SelectingContractors;

using MVVMMVC;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Tasks
{
    class SearchContractorsTask : BaseTaskPart
    {
        private ISelectingContractorsService _selectingContractorsService;
        private readonly string _selectingContractorViewName = "ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Views.SelectingContractorsView";
        
        public SearchContractorsTask(ISelectingContractorsService selectingContractorsService)
        {
             TaskId = 1;
            _selectingContractorsService = selectingContractorsService;
        }

        public override void Execute(object[] parameters)
        {
            string searchedText = (string)parameters[0];

            var contractors = FindContractors(searchedText);

            var viewModel = (SelectingContractorsViewModel)base.GetBindingContext(_selectingContractorViewName);
            // UpdateData gets the collection as returned, empty or not. Unlike the price checker
            // search, no RefreshView call follows here.
            viewModel.UpdateData(contractors);
        }

        private ICollection<Contractor> FindContractors(string searchedText)
        {
            var serviceInfoObject = new ServiceInfo();
            ICollection<Contractor> contractors = _selectingContractorsService.GetContractorsByName(searchedText, ref serviceInfoObject);
            // IsError and Error on the ServiceInfo passed by ref carry the service's failure; the
            // message is shown and the method goes on.
            if (serviceInfoObject.IsError)
            {
                base.DisplayInfo(serviceInfoObject.Error,true);
            }
            return contractors;
        }

        public override void Init()
        {
     
        }
    }
}
