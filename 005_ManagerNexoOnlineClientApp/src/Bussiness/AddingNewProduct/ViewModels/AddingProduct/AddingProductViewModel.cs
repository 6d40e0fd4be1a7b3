/*
 * Holds the state of the new-product form. It takes the assortment groups and VAT rates the user
 * can pick from and exposes them as bindable lists. The first entry of each list becomes the
 * current AssortmentGroup and VatRate, which are inherited from ProductViewModel. Replacing either
 * list raises a change notification so bound controls reload it.
 */
using System.Collections.Generic;
using System.Linq;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.AddingNewProduct.ViewModels.AddingProduct
{
    public class AddingProductViewModel : ProductViewModel
    {
        public ICollection<AssortmentGroup> _assortmentGroups;
        public ICollection<VatRate> _vatRates;

        public AddingProductViewModel(ICollection<AssortmentGroup> assortments, ICollection<VatRate> vatRates)
        {
            AssortmentGroups = assortments;
            // The lists are assigned before their defaults, so a bound list control already has
            // its items when the selected value arrives.
            AssortmentGroup = GetDefaultAssortmentGroup(assortments.ToList());
            VatRates = vatRates;
            VatRate = GetDefaultVatRate(vatRates.ToList());
        }

        /// <summary>
        /// Returns the first rate, or a new empty VatRate when the list is empty. Either way
        /// VatRate is never null right after construction.
        /// </summary>
        private VatRate GetDefaultVatRate(List<VatRate> vatRates)
        {
            if (vatRates.Count > 0)
            {
                return vatRates[0];
            }
            return new VatRate();
        }

        /// <summary>
        /// Uses the same rule as GetDefaultVatRate: an empty list gives a fresh AssortmentGroup,
        /// and a list such as [A, B] gives A.
        /// </summary>
        private AssortmentGroup GetDefaultAssortmentGroup(List<AssortmentGroup> assortmentGroups)
        {
            if (assortmentGroups.Count > 0)
            {
                return assortmentGroups[0];
            }
            return new AssortmentGroup();
        }

        public ICollection<AssortmentGroup> AssortmentGroups
        {
            get { return _assortmentGroups; }
            set
            {
                _assortmentGroups = value;
                OnPropertyChanged("AssortmentGroups");
            }
        }

        public ICollection<VatRate> VatRates
        {
            get { return _vatRates; }
            set
            {
                _vatRates = value;
                OnPropertyChanged("VatRates");
            }
        }
    }
}
