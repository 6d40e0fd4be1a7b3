/*
 * Task with id 4 that asks the document-completion service to update one position. An error
 * reported by the service is shown to the user as error info. Whether or not an error occurred,
 * the task then raises the task-executed event with 6 and null parameters.
 */
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Views;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Services;
using ManagerNexoOnline.ClientApp.Data;
using MVVMMVC;
using ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.ViewModels;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
  internal class UpdatingPositionTask : BaseTaskPart
  {
    #region Fields

    private IDocumentCompletionService _documentCompletionService;

    #endregion Fields

    #region Constructor

    public UpdatingPositionTask(IDocumentCompletionService documentCompletionService)
    {
      TaskId = 4;
      _documentCompletionService = documentCompletionService;
    }

    #endregion Constructor

    #region Methods

    public override void Execute(object[] parameters)
    {
      // Expects a Position at index 0 and a boxed int at index 1. Other types throw
      // InvalidCastException, and an array with fewer than two items throws
      // IndexOutOfRangeException.
      var position = (Position)parameters[0];
      int toUpdate = (int)parameters[1];

      var info = new ServiceInfo();

      _documentCompletionService.UpdatePosition(position, toUpdate, ref info);

      if (info.IsError)
      {
        DisplayInfo(info.Error, true);
      }

      InvokeTaskExecutedEvent(6,null);
    }

    public override void Init()
    {
    }

    #endregion Methods
  }
}
