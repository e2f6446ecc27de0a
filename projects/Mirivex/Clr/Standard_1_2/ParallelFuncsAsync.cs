/*
 * Caps running async functions at maxParallel: when the list is full, a call waits for any one to
 * finish and drops it before starting the next. Callers await each call in turn, then await the
 * remaining Tasks.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mirivex.Clr.Standard_1_2
{
    public class ParallelFuncsAsync
    {
        public async Task<ParallelFuncsAsync> AddFunc(int maxParallel, System.Func<Task> func)
        {
            if (Tasks.Count >= maxParallel)
            {
                var fisnishedTask = await Task.WhenAny(Tasks);
                Tasks.Remove(fisnishedTask);
            }

            Tasks.Add(Task.Run(func));

            return this;
        }

        public List<Task> Tasks = new List<Task>();
    }
}
