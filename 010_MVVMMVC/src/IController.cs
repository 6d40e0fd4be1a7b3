/*
 * Runs the task part registered under the given id with the given parameters.
 */
namespace MVVMMVC
{
    public interface IController
    {
        void ExecuteTask(int taskPartId, object[] parameters);
    }
}
