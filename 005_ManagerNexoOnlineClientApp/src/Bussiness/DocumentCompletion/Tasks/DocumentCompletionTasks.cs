/*
 * Task ids for document completion, in declaration order from AddingQuantity 0 to
 * DocumentRealisation 7.
 */
namespace ManagerNexoOnline.ClientApp.Bussiness.DocumentCompletion.Tasks
{
    enum DocumentCompletionTasks
    {
        AddingQuantity,
        DisplayDocumentRealisationView,
        DisplaySelectingPositionsView,
        FinishingCompletionProcess,
        UpdatingPosition,
        ValidateQuantity,
        CheckingIfCompletionIsFinished,
        DocumentRealisation
    }
}
