/*
 * Caps running thread-pool actions at maxParallel: when the list is full, one finished task is
 * removed before the next action starts. Await each call before the next.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mirivex.Clr.Standard_1_2
{
    public class ParallelTasks
    {
        public async Task<ParallelTasks> AddTask(int maxParallel, System.Action action)
        {
            if (Tasks.Count >= maxParallel)
            {
                var finishedTask = await Task.WhenAny(Tasks);
                Tasks.Remove(finishedTask);
            }

            Tasks.Add(Task.Run(action));

            return this;
        }

        public List<Task> Tasks = new List<Task>();
    }
}
