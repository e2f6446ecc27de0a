/*
 * Three ways to run an action on a ClockBasedTimer: repeatedly at an interval, once a day at a
 * fixed local time, or once after a delay. Each constructor sets up its timers and attaches the
 * handlers. Start begins the schedule, and Dispose releases the timers.
 */
using System;
using System.Timers;


using Mirivex.Clr;


namespace Costs.Server.Tasks
{
	public interface ITask : IDisposable
	{
		void Start();
	}

	public class PeriodicallyTask : ITask
	{
		private ClockBasedTimer timer = null;
		private Action action = () => { };
		/// <summary>
		/// Re-entry guard: a tick that arrives while the action is still running returns at once
		/// and the action is not called.
		/// </summary>
		private bool _in = false;

		public PeriodicallyTask(Action anAction, TimeSpan interval)
		{
			Init(anAction, interval, TimeSpan.Zero);
		}

		public PeriodicallyTask(Action anAction, TimeSpan interval, TimeSpan startDelay)
		{
			Init(anAction, interval, startDelay);
		}

		private void Init(Action anAction, TimeSpan intervalIn, TimeSpan startDelay)
		{
			action = anAction;
			timer = new ClockBasedTimer(startDelay, intervalIn, false, true);
			timer.Elapsed += timer_Elapsed;
		}

		public virtual void Dispose()
		{
			timer.Dispose();
		}

		public void Start()
		{
			timer.Start();
		}

		private void timer_Elapsed(object sender, EventArgs e)
		{
			if (_in)
				return;

			// Exceptions from the action are caught here and not logged; the finally block always
			// clears the guard, so later ticks still run.
			try
			{
				_in = true;
				action.Invoke();
			}
			catch
			{
			}
			finally
			{
				_in = false;
			}
		}


	}

	public class JustInTimeTask : ITask
	{
		private Action action = () => { };
		private ClockBasedTimer runOnceTimer = null;
		private ClockBasedTimer inTimeTimer = null;
		private readonly ILog _log;

		/// <summary>
		/// Hours must be 0–23 and minutes 0–59; other values throw before any timer is created.
		/// </summary>
		public JustInTimeTask(Action action, int hours, int minutes, ILog log, TimeSpan? startDelay = null, bool skipFirst = false)
		{
			if (hours < 0 || hours >= 24)
				throw new ArgumentOutOfRangeException("hours", hours, "hours must be between 0 and 23");

			if (minutes < 0 || minutes >= 60)
				throw new ArgumentOutOfRangeException("minutes", minutes, "minutes must be between 0 and 59");

			InitInTimeTimer(hours, minutes);

			if (skipFirst)
			{
				InitInTimeTimer(hours, minutes);
			}
			else
			{
				// With no startDelay the first run comes after one minute. The daily timer is
				// started only from inside this callback, so the daily schedule begins after that
				// first run has finished.
				runOnceTimer = new ClockBasedTimer(startDelay ?? TimeSpan.FromMinutes(1), true, false);
				runOnceTimer.Elapsed += (s, e) =>
				{
					try
					{
						action();
					}
					catch (Exception exc)
					{
						// _log is assigned after this lambda is created, but the lambda runs only
						// after Start, when the constructor has finished.
						_log.Error("{0}", exc);
					}
					inTimeTimer.Start();
				};
			}

			this.action = action;
			_log = log;
		}

		public void Dispose()
		{
			if (runOnceTimer != null)
				runOnceTimer.Dispose();

			if (inTimeTimer != null)
				inTimeTimer.Dispose();
		}

		/// <summary>
		/// When the run-once timer exists it goes first, and its callback starts the daily timer.
		/// </summary>
		public void Start()
		{
			if (runOnceTimer != null)
				runOnceTimer.Start();
			else
				inTimeTimer.Start();
		}

		public void InitInTimeTimer(int hours, int minutes)
		{
			var interval = GetTimeSpanToNextStart(hours, minutes);

			// The first tick comes after the time left until the target, and later ticks come
			// every day.
			inTimeTimer = new ClockBasedTimer(interval, TimeSpan.FromDays(1), false, false);
			inTimeTimer.Elapsed += (s, e) =>
			{
				try
				{
					action();
				}
				catch (Exception exc)
				{
					_log.Error("{0}", exc);
				}
			};
		}

		private TimeSpan GetTimeSpanToNextStart(int hours, int minutes)
		{
			// Uses local time. For example, at 14:30 with a target of 03:00, today's 03:00 has
			// passed, so the target moves to tomorrow and the span is 12h30m. A target equal to
			// the current time gives a zero span.
			var now = DateTime.Now;
			var nextTime = new DateTime(now.Year, now.Month, now.Day, hours, minutes, 0);
			if (nextTime < now)
				nextTime = nextTime.AddDays(1);
			return nextTime - now;
		}


	}

	public class RunOnceTask : ITask
	{
		private readonly ClockBasedTimer timer = null;
		private Action action = () => { };
		private readonly ILog _log;

		public RunOnceTask(Action action, TimeSpan delay, ILog log)
		{
			this.action = action;
			_log = log;
			timer = new ClockBasedTimer(delay, true, false);
			timer.Elapsed += TimerOnElapsed;
		}

		/// <summary>
		/// Exceptions are logged and not rethrown, so the timer's caller never sees them.
		/// </summary>
		private void TimerOnElapsed(object sender, EventArgs elapsedEventArgs)
		{
			try
			{
				action();
			}
			catch (Exception exc)
			{
				_log.Error("{0}", exc);
			}
		}

		public void Start()
		{
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}


}
