using System;
using System.Timers;

namespace Mirivex.Clr
{
	/// <summary>
	/// Таймер с заданным интервалом и тиками, вычисляемыми по часам системы. В отличие от базового сlass Timer, учитывает продолжительность
	/// обработчика Elapsed.
	/// </summary>
	public class ClockBasedTimer : IDisposable
	{
		/// <summary>
		///   Интервал таймера.
		/// </summary>
		private TimeSpan interval { get; set; }

		#region Fields

		private readonly Timer timer;

		private readonly bool runOnce;

        private TimeSpan интервалПроверкиСостоянияТаймера = TimeSpan.FromSeconds(1);

		private TimeSpan startDelay;

		private DateTimeOffset? NextTimeStamp;

		private readonly bool skipEvents;

		private readonly object syncRoot = new object();

		private volatile bool stopRequested;

	    #endregion

	    #region Constructors and Destructors

		/// <summary>
		///   Таймер с заданным интервалом и тиками, вычисляемыми по часам системы. В отличие от базового сlass Timer, учитывает продолжительность
		///   обработчика Elapsed.
		/// </summary>
		/// <param name="interval">Интервал таймера.</param>
		/// <param name="runOnce">Однократный таймер.</param>
		/// <param name="skipEvents">Игнорировать пропущенные такты.</param>
		public ClockBasedTimer(TimeSpan interval, bool runOnce = false, bool skipEvents = false):this(TimeSpan.Zero, interval, runOnce, skipEvents)
		{
		}

		/// <summary>
		/// Таймер с заданным интервалом и тиками, вычисляемыми по часам системы. В отличие от базового сlass Timer, учитывает продолжительность
		/// обработчика Elapsed.
		/// </summary>
		/// <param name="startDelay">Задержка запуска таймера. TimeSpan.Zero - без задержки.</param>
		/// <param name="interval">Интервал таймера.</param>
		/// <param name="runOnce">Однократный таймер.</param>
		/// <param name="skipEvents">Игнорировать пропущенные такты.</param>
		public ClockBasedTimer(TimeSpan startDelay, TimeSpan interval, bool runOnce = false, bool skipEvents = false)
		{
			this.skipEvents = skipEvents;
			this.startDelay = startDelay;
			this.interval = interval;
			this.runOnce = runOnce;
			// The inner timer only polls once a second, so ticks fire up to about one second after
			// their due time.
			timer = new Timer(интервалПроверкиСостоянияТаймера.TotalMilliseconds);
			timer.AutoReset = true;
			timer.Elapsed += timer_Elapsed;
		}

		#endregion

		#region Public Events

		/// <summary>
		///   Событие Tick.
		/// </summary>
		public event ElapsedEventHandler Elapsed;

		#endregion

		/// <summary>
		/// Высвобождает все ресурсы, занимаемые объектом.
		/// </summary>
		public virtual void Dispose()
		{
			timer.Dispose();
		}

		#region Public Methods

		/// <summary>
		///   Запустить с новым интервалом.
		/// </summary>
		/// <param name="newInterval">Новый интервал.</param>
		public void Start(TimeSpan newInterval)
		{
		    startDelay = TimeSpan.Zero;
		    interval = newInterval;
			Start();
		}

		/// <summary>
		///   Запустить таймер.
		/// </summary>
		public void Start()
		{
			// A plain Start() after Stop() applies startDelay again, while Start(newInterval)
			// clears it first.
			if (startDelay != TimeSpan.Zero)
			{
				NextTimeStamp = DateTimeOffset.UtcNow.Add(startDelay);
			}
			else
			{
				NextTimeStamp = DateTimeOffset.UtcNow.Add(interval);
			}
			lock (syncRoot)
			{
				stopRequested = false;
				timer.Start();
			}
		}

		/// <summary>
		///   Остановить таймер.
		/// </summary>
		public void Stop()
		{
			lock (syncRoot)
			{
				stopRequested = true;
				timer.Stop();
			}
		}

		#endregion

		#region Methods

		private void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Polls before the due time return without effect.
			if (DateTimeOffset.UtcNow < NextTimeStamp)
			{
				return;
			}
			// Stopped during the handler so a slow handler is not re-entered by the next poll on
			// another thread.
			timer.Stop();
			if (runOnce)
			{
				// A one-shot timer returns without restarting.
				Elapsed(this, null);
				return;
			}

			var lastTimeStamp = NextTimeStamp.Value;
			// The next due time counts from the scheduled time, not from when the handler ends, so
			// handler duration does not shift the schedule.
			var nextTimeStampFromLast = lastTimeStamp.Add(interval);
			try
			{
				Elapsed(this, null);
			}
			finally
			{
				if (DateTimeOffset.UtcNow > nextTimeStampFromLast)
				{
					//пропускаем фреймы.
					var now = DateTimeOffset.UtcNow;
					// Example: with a 10 s interval and the handler done 35 s after due time T, 35/10
					// rounds up to 4. With skipEvents the next tick is T+40, the first future slot.
					// Without it the next tick is T+30, already due, so one missed tick fires at the
					// next poll.
					var currentDelay = TimeSpan.FromMilliseconds((Math.Ceiling((now - NextTimeStamp).Value.TotalMilliseconds / interval.TotalMilliseconds) + (skipEvents ? 0 : -1)) * interval.TotalMilliseconds);
					NextTimeStamp = NextTimeStamp.Value.Add(currentDelay);
				}
				else
				{
					NextTimeStamp = nextTimeStampFromLast;
				}
				lock (syncRoot)
				{
					if (!stopRequested)
					{
						timer.Start();
					}
				}
			}
		}

		#endregion
	}
}
