/*
 * Runs work on the thread pool and moves follow-up work onto the thread that owns an
 * ISynchronizeInvoke. Each public extension method checks its arguments and then calls
 * ContinueWith with a new instance of the nested scheduler. That scheduler hands each task to
 * BeginInvoke when the caller is on another thread, and runs it directly otherwise. No
 * continuation options are passed, so a continuation runs whether its antecedent succeeded,
 * faulted or was cancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Costs.Presentation
{
	public static class UiThread
	{
		[NotNull]
		public static Task StartTask(this ISynchronizeInvoke synchronizeInvoke, [NotNull] Action action, Action<Task> continuation)
		{
			if (action == null)
			{
				throw new ArgumentNullException(nameof(action));
			}

			// The target is needed only to build the scheduler, so a null target is accepted when
			// no continuation is given.
			if ((continuation != null) && (synchronizeInvoke == null))
			{
				throw new ArgumentNullException(nameof(synchronizeInvoke));
			}

			// StartNew is given the default scheduler, so the action runs on the thread pool even
			// when this is called from inside a task on another scheduler.
			var task = Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);

			// With no continuation, the caller gets the pool task itself. With one, the returned
			// task is the continuation, so it completes only after the UI-thread code has run and
			// carries any exception that code throws.
			return continuation == null
				? task
				: task.ContinueWith(continuation, new WinFormsTaskScheduler(synchronizeInvoke));
		}

		[NotNull]
		public static Task StartTask<T>(this ISynchronizeInvoke synchronizeInvoke, [NotNull] Func<T> func, Action<Task<T>> continuation)
		{
			if (func == null)
			{
				throw new ArgumentNullException(nameof(func));
			}

			if ((continuation != null) && (synchronizeInvoke == null))
			{
				throw new ArgumentNullException(nameof(synchronizeInvoke));
			}

			var task = Task.Factory.StartNew(func, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);

			// The return type is Task rather than Task<T>, so when a continuation is chained, the
			// func's result is reachable only through the antecedent passed to that continuation.
			return continuation == null
				? task
				: task.ContinueWith(continuation, new WinFormsTaskScheduler(synchronizeInvoke));
		}

		[NotNull]
		public static Task ContinueInUiThread([NotNull] this Task task, [NotNull] ISynchronizeInvoke synchronizeInvoke, [NotNull] Action<Task> continuation)
		{
			if (task == null)
			{
				throw new ArgumentNullException(nameof(task));
			}

			if (synchronizeInvoke == null)
			{
				throw new ArgumentNullException(nameof(synchronizeInvoke));
			}

			if (continuation == null)
			{
				throw new ArgumentNullException(nameof(continuation));
			}

			return task.ContinueWith(continuation, new WinFormsTaskScheduler(synchronizeInvoke));
		}

		[NotNull]
		public static Task ContinueInUiThread<T>([NotNull] this Task<T> task, [NotNull] ISynchronizeInvoke synchronizeInvoke, [NotNull] Action<Task<T>> continuation)
		{
			if (task == null)
			{
				throw new ArgumentNullException(nameof(task));
			}

			if (synchronizeInvoke == null)
			{
				throw new ArgumentNullException(nameof(synchronizeInvoke));
			}

			if (continuation == null)
			{
				throw new ArgumentNullException(nameof(continuation));
			}

			return task.ContinueWith(continuation, new WinFormsTaskScheduler(synchronizeInvoke));
		}

		/// <summary>
		/// The continuation's return value becomes the result of the returned task, so UI-thread
		/// code can hand a value on to later continuations.
		/// </summary>
		[NotNull]
		public static Task<TNewResult> ContinueInUiThread<TNewResult>([NotNull] this Task task, [NotNull] ISynchronizeInvoke synchronizeInvoke, [NotNull] Func<Task, TNewResult> continuation)
		{
			if (task == null)
			{
				throw new ArgumentNullException(nameof(task));
			}

			if (synchronizeInvoke == null)
			{
				throw new ArgumentNullException(nameof(synchronizeInvoke));
			}

			if (continuation == null)
			{
				throw new ArgumentNullException(nameof(continuation));
			}

			return task.ContinueWith(continuation, new WinFormsTaskScheduler(synchronizeInvoke));
		}

		[NotNull]
		public static Task<TNewResult> ContinueInUiThread<T, TNewResult>([NotNull] this Task<T> task, [NotNull] ISynchronizeInvoke synchronizeInvoke, [NotNull] Func<Task<T>, TNewResult> continuation)
		{
			if (task == null)
			{
				throw new ArgumentNullException(nameof(task));
			}

			if (synchronizeInvoke == null)
			{
				throw new ArgumentNullException(nameof(synchronizeInvoke));
			}

			if (continuation == null)
			{
				throw new ArgumentNullException(nameof(continuation));
			}

			return task.ContinueWith(continuation, new WinFormsTaskScheduler(synchronizeInvoke));
		}

		/// <summary>
		/// Each chaining call creates its own instance. The scheduler keeps no queue of its own, so
		/// GetScheduledTasks has nothing to report.
		/// </summary>
		private sealed class WinFormsTaskScheduler : TaskScheduler
		{
			private readonly ISynchronizeInvoke _synchronizeInvoke;

			public WinFormsTaskScheduler([NotNull] ISynchronizeInvoke synchronizeInvoke)
			{
				if (synchronizeInvoke == null)
					throw new ArgumentNullException(nameof(synchronizeInvoke));

				_synchronizeInvoke = synchronizeInvoke;
			}

			private void ExecuteTask(Task task)
			{
				// On the owning thread the task runs synchronously inside QueueTask. Otherwise
				// BeginInvoke only posts it, so QueueTask returns before the task runs.
				if (_synchronizeInvoke.InvokeRequired)
				{
					// The method group is assigned to a typed delegate because BeginInvoke takes a
					// Delegate plus an argument array.
					Func<Task, bool> action = TryExecuteTask;

					_synchronizeInvoke.BeginInvoke(action, new object[] { task });
				}
				else
				{
					TryExecuteTask(task);
				}
			}

			protected override void QueueTask(Task task)
			{
				ExecuteTask(task);
			}

			protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
			{
				// Returning false refuses inline execution off the owning thread, so the task is
				// run only through QueueTask's posting.
				if (_synchronizeInvoke.InvokeRequired)
				{
					return false;
				}

				return TryExecuteTask(task);
			}

			protected override IEnumerable<Task> GetScheduledTasks()
			{
				return new Task[0];
			}
		}
	}
}
