/*
 * Task 0 of contractor selection. Init creates the selecting-contractors view and wires its three
 * requests, and Execute ignores its parameters and shows and refreshes that view. A search request
 * forwards the typed text to task 1, a selection forwards the contractor to task 2, and a return
 * request closes the main page.
 */
using System.Reflection;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Views;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.ViewModels;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.Bussiness.SelectingContractors.Tasks
{
  internal class DisplaySelectingContractorsViewTask : BaseTaskPart
  {
    #region Fields

    private readonly string _selectingContractorViewName = typeof(SelectingContractorsView).FullName;

    #endregion Fields

    #region Constructor

    public DisplaySelectingContractorsViewTask()
    {
      TaskId = 0;
    }

    #endregion Constructor

    #region Methods

    public override void Execute(object[] parameters)
    {
      DisplayView(_selectingContractorViewName);
      RefreshView(_selectingContractorViewName);
    }

    public override void Init()
    {
      CreateSelectingContractorsView();
    }

    private void CreateSelectingContractorsView()
    {
      var viewModel = new SelectingContractorsViewModel();
      viewModel.SearchContractorRequestEvent += SearchContractorRequest;
      viewModel.SelectingContractorRequestEvent += SelectingContractorRequestEvent;
      viewModel.ReturnRequestEvent += viewModel_ReturnRequestEvent;

      CreateView(Assembly.GetExecutingAssembly(), _selectingContractorViewName, viewModel);
    }

    private void viewModel_ReturnRequestEvent()
    {
      CloseMainPage();
    }

    /// <summary>
    /// Unlike the documents list handlers, this has no null check, so a null contractor is still
    /// sent to task 2.
    /// </summary>
    private void SelectingContractorRequestEvent(Contractor contractor)
    {
      InvokeTaskExecutedEvent(2, new object[] { contractor });
    }

    private void SearchContractorRequest(string searchedText)
    {
      InvokeTaskExecutedEvent(1, new object[] { searchedText });
    }

    #endregion Methods
  }
}
