/*
 * Keeps task parts keyed by TaskId. Adding a duplicate id throws ArgumentException, and looking up
 * an unknown id throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace MVVMMVC
{
    class TaskManager
    {
        private Dictionary<int, ITaskPart> _tasks;

        public TaskManager()
        {
            _tasks = new Dictionary<int, ITaskPart>();
        }

        public void Add(ITaskPart taskPart)
        {
            _tasks.Add(taskPart.TaskId, taskPart);
        }

        public ITaskPart GetById(int taskId)
        {
            return _tasks[taskId];
        }
    }
}
