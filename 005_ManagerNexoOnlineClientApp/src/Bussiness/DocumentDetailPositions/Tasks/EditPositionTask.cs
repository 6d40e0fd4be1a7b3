/*
 * Opens a modal editing dialog for the position passed in parameters[0] and signals completion
 * once it closes. An EditingPositionController is built over the page with a service wrapping that
 * position, ShowDialog blocks, and the page is disposed before the task-executed event is raised
 * with 0.
 */
using System.Windows.Forms;
using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Controller;
using ManagerNexoOnline.ClientApp.Bussiness.EditingPosition.Views;
using ManagerNexoOnline.ClientApp.Data.Services.EditingPosition;

namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentDetailPositions.Tasks
{
    /// <summary>
    /// Zadanie edytujące ilość produktów na dokumencie.
    /// </summary>
    internal class EditPositionTask : MVVMMVC.BaseTaskPart
    {
        #region konstruktor

        public EditPositionTask()
        {
            this.TaskId = 1;
        }

        #endregion

        #region metody publiczne

        public override void Execute(params object[] parameters)
        {
            var selectedPosition = (BazaDanych.Models.Position)parameters[0];

            using (var edditingPositionMainPage = new EditingPositionMainPage())
            {
                // The controller is kept only in a local. It is created before ShowDialog so it
                // exists while the dialog runs.
                var editingController = new EditingPositionController(edditingPositionMainPage, new EditingPositionService(selectedPosition));
                edditingPositionMainPage.ShowDialog();
            }

            // Raised after the using block, so listeners run only once the dialog has closed and
            // been disposed.
            InvokeTaskExecutedEvent(0);
        }

        public override void Init()
        {
        }

        #endregion

    }
}
