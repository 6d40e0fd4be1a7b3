/*
 * Turns a scanner input into a view-model event: an empty reading confirms the currently selected
 * position by its Id, and any other text is passed on as a barcode.
 */
using System;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels.SelectingPosition
{
    class BarcodeReadedCommand : ICommand
    {
        private SelectingPositionViewModel _viewModel;

        public BarcodeReadedCommand(SelectingPositionViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Execute(object parameter)
        {
            String barCode = parameter.ToString();
            if (barCode.Equals(String.Empty))
            {
                Position p = _viewModel.SelectedPosition;
                // With nothing selected, an empty reading is ignored and no event is raised.
                if (p != null)
                {
                    _viewModel.InvokePositionSelectedEvent(p.Id);
                }
            }
            else
            {
                _viewModel.InvokeBarcodeReadedEvent(barCode);
            }
        }
    }
}
