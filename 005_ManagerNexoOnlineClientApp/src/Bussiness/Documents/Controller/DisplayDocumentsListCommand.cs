/*
 * Executing this command asks the documents main view model, supplied at construction, to raise
 * its display-documents-list request. The execute parameter is ignored.
 */
using MVVMMVC;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Bussiness.Documents.ViewModels;
using ManagerNexoOnline.ClientApp.Klasy;


namespace ManagerNexoOnline.ClientApp.Bussiness.Documents.Controller 
{
    class DisplayDocumentsListCommand: ICommand
    {
        DocumentsMainViewModel _mainViewModel;


        // - - - - -
        public DisplayDocumentsListCommand(DocumentsMainViewModel mainViewModel)
        {
            _mainViewModel = mainViewModel;
        }

        // - - - - -
        public void Execute(object parameter)
        {
            _mainViewModel.InvokeDisplayDocumentsListRequestEvent();
        }
    }
}
