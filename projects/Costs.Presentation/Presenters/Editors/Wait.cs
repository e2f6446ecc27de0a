/*
 * Runs a delegate as a thread-pool task and blocks for at most the given timeout. On timeout, Func
 * and Action throw TimeoutException, while FuncSafe returns a fallback value. The task is never
 * cancelled and keeps running in the background.
 */
using System;
using System.Threading.Tasks;

namespace Costs.Presentation.Presenters.Editors
{
  public static class Wait
  {
    public static T Func<T>(Func<T> func, TimeSpan timeout)
    {
      var task = Task<T>.Factory.StartNew(func);
      if (!task.Wait(timeout))
      {
        throw new TimeoutException();
      }
      // If the delegate threw, Result rethrows it wrapped in an AggregateException.
      return task.Result;
    }

    public static void Action(Action action, TimeSpan timeout)
    {
      var task = Task.Factory.StartNew(action);
      if (!task.Wait(timeout))
      {
        // Reading the abandoned task's exception marks it observed, so a later failure does not
        // surface as an unobserved task exception.
        task.ContinueWith(t => { var _ = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        throw new TimeoutException();
      }
    }

    public static T FuncSafe<T>(Func<T> func, TimeSpan timeout, T @default = default(T))
    {
      var task = Task<T>.Factory.StartNew(func);
      if (!task.Wait(timeout))
      {
        task.ContinueWith(t => { var _ = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        return @default;
      }
      return task.Result;
    }
  }
}
