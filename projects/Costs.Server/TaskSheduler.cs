/*
 * Collects scheduled tasks through chained calls and starts them together with StartTasks. Generic
 * overloads wrap the action in DoWork, which resolves the target type from the container at each
 * run, not at registration. Dispose disposes each task and drops the list and the container.
 */
using Costs.Server.Core;
using Costs.Server.Tasks;
using Mirivex.Clr;
using System;
using System.Collections.Generic;

namespace Costs.Server
{
    public class TaskSheduler : IDisposable
    {
		#region Ctor

		public TaskSheduler(ICostsDiContainer container, ILog log)
		{
			this.container = container;
			this.log = log;
		}

		#endregion

		#region Public methods

		public void StartTasks()
		{
			// Tasks added after this call are not started by it.
			tasks.ForEach(x => x.Start());
		}

		public TaskSheduler Periodically<T>(Action<T> action, TimeSpan interval) where T : class
		{
			// Starts with no delay.
			return Periodically(action, interval, TimeSpan.Zero);
		}

		public TaskSheduler Periodically<T>(Action<T> action, TimeSpan interval, TimeSpan startDelay) where T : class
		{
			Action anAction = () => DoWork<T>(action);
			return Periodically(anAction, interval, startDelay);
		}

		public TaskSheduler Periodically(Action anAction, TimeSpan interval, TimeSpan startDelay)
		{
			tasks.Add(new PeriodicallyTask(anAction: anAction, interval: interval, startDelay: startDelay));
			return this;
		}

        public TaskSheduler JustInTimeAndOnStart(Action anAction, int hours, int minutes, ILog log)
		{
			// This overload uses the passed log, not the scheduler's own.
			tasks.Add(new JustInTimeTask(anAction, hours, minutes, log, null));
			return this;
		}

		public TaskSheduler JustInTimeAndOnStart<T>(Action<T> action, int hours, int minutes, ILog log, TimeSpan? startDelay = null) where T : class
		{
			Action anAction = () => DoWork<T>(action);
			tasks.Add(new JustInTimeTask(action: anAction, hours: hours, minutes: minutes, log: log, startDelay: startDelay));
			return this;
		}

        public TaskSheduler AtTimeOfDay<T>(Action<T> action, int hours, int minutes) where T : class
        {
			Action anAction = () => DoWork<T>(action);
			// Differs from JustInTimeAndOnStart by the extra true argument and by using the
			// scheduler's own log.
			tasks.Add(new JustInTimeTask(anAction, hours, minutes, log, null, true));
			return this;
        }

        public TaskSheduler RunOnce<T>(Action<T> action, TimeSpan delay) where T : class
        {
			Action anAction = () => DoWork<T>(action);
			tasks.Add(new RunOnceTask(anAction, delay, log));
			return this;
        }
		#endregion

		#region Private methods

		private void DoWork<T>(Action<T> action) where T : class
		{
			var obj = container.Resolve<T>();

			// If the container returns null, the run is skipped without logging.
			if (obj != null)
			{
				log.Info("Начинается выполнение задания " + typeof(T).Name);
				try
				{
					action(obj);
					log.Info("Завершено выполнение задания " + typeof(T).Name);
				}
				catch (Exception ex)
				{
					log.Error("Ошибка при выполнении задания " + typeof(T).Name + " {0}", ex);
					// Rethrown after logging, so the task object sees the failure.
					throw;
				}
			}
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
			// The null-conditional makes a repeated Dispose do nothing; after the first call the
			// scheduler can no longer register or start tasks.
			tasks?.ForEach(x => x.Dispose());
			tasks = null;
			container = null;
		}

		#endregion

		#region Fields

		private ICostsDiContainer container;
		private List<ITask> tasks = new List<ITask>();
		private ILog log;

		#endregion
	}
}
