/*
 * Prepares the two-part new-product form. Init loads assortment groups and VAT rates, builds one
 * view model, and prefills it with the text the user searched for. It then creates both view parts
 * on that same view model, so the two parts share its state. Execute shows only part one; part two
 * must be displayed by name elsewhere.
 */
using System.Collections.Generic;

using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.AddingProduct;
using ManagerNexoOnline.ClientApp.Bussiness.AddingPositionsToDocument.ViewModels.SearchingProducts;
using ManagerNexoOnline.ClientApp.Data;
using ManagerNexoOnline.ClientApp.Data.Services.AddingNewProduct;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.Tasks
{
    class DisplayAddingProductViewTask : MVVMMVC.BaseTaskPart
    {
        private IAddingNewProductService _addingNewProductService;

        private readonly string _addingProductViewPart1Name = "ManagerNexoOnline.ClientApp.Bussiness" +
                                                              ".AddingNewProduct.Views.AddingProductViewPart1";

        /// <summary>
        /// Second page of the same form. Init creates it, but Execute does not display it.
        /// </summary>
        private readonly string _addingProductViewPart2Name = "ManagerNexoOnline.ClientApp.Bussiness" +
                                                              ".AddingNewProduct.Views.AddingProductViewPart2";


		public DisplayAddingProductViewTask(IAddingNewProductService addingNewProductService)
		{
			this.TaskId = (int) AddingProductTasks.DisplayAddingProductView;
			_addingNewProductService = addingNewProductService;
		}

        public override void Execute(object[] parameters)
        {
            DisplayView(_addingProductViewPart1Name);
        }

        public override void Init()
        {
            CreateAddingProductView();
        }

        private void CreateAddingProductView()
        {
			var assortmentGroups = GetAssortmentsGroups();

            var vatRates = GetVatRates();

	        var addingProductViewModel = new AddingProductViewModel(assortmentGroups, vatRates);

	        // The search method's Id is compared with SearchingProductsMehod values, so the
	        // searched text lands in the field that was searched. Id 2 (ByName) sets ProductName,
	        // 0 sets ProductBarcode and 1 sets ProductSymbol. Any other Id leaves all three unset.
	        switch (_addingNewProductService.SearchingProductMethod.Id)
	        {
		        case (int) SearchingProductsMehod.ByBarcode:
					addingProductViewModel.ProductBarcode = _addingNewProductService.SearchedText;
			        break;
				case (int)SearchingProductsMehod.ByName:
					addingProductViewModel.ProductName = _addingNewProductService.SearchedText;
					break;
				case (int)SearchingProductsMehod.BySymbol:
					addingProductViewModel.ProductSymbol = _addingNewProductService.SearchedText;
					break;
	        }

            CreateView(System.Reflection.Assembly.GetExecutingAssembly(),
                       _addingProductViewPart1Name, addingProductViewModel);

            // Both parts get the same view model instance, so values entered in part one are
            // visible in part two.
            CreateView(System.Reflection.Assembly.GetExecutingAssembly(),
                       _addingProductViewPart2Name, addingProductViewModel);
        }

        private ICollection<VatRate> GetVatRates()
        {
            var info = new ServiceInfo();

            ICollection<VatRate> vatRates = _addingNewProductService.GetVatRates(ref info);

            // Errors are shown, but whatever collection the service returned still reaches the
            // view model.
            if (info.IsError)
                DisplayInfo(info.Error, true);
            return vatRates;
        }

        private ICollection<AssortmentGroup> GetAssortmentsGroups()
        {
            var info = new ServiceInfo();

            ICollection<AssortmentGroup> assortmentGroups =
                _addingNewProductService.GetAssortmentsGroups(ref info);

            if (info.IsError)
                DisplayInfo(info.Error, true);
            return assortmentGroups;
        }
    }
}
