using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;

namespace Costs.Controls.Utilities {
	/// <summary>
	/// Используется для вывода реактивного [rx.net] потока сообщений в UI thread.
	/// Делает debounce сообщений: не обрабатывает часто приходящие сообщения, обрабатывает сообщение только если они перестают приходить в течение указанного таймаута.
	///См. также:
	///https://habr.com/post/250651/
	/// </summary>
	public class WinformsDebouncer : IDisposable {
        private readonly IScheduler _uiScheduler;
        // "горячий" observable 
        private readonly Subject<EventArgs> _subject;

        /// <summary>
        /// Обработчик, который выполняется в UI thread после того как от Debouncer'а перестают приходить сообщения в течении таймаута
        /// </summary>
        public event EventHandler<EventArgs> DoAction;

        /// <summary>
        /// Captures the current context, so construct this on the UI thread; with no context set,
        /// the scheduler gets null.
        /// </summary>
        public WinformsDebouncer() : this(SynchronizationContext.Current) {
        }

        public WinformsDebouncer(SynchronizationContext context) {
            _uiScheduler = new SynchronizationContextScheduler(context); // loop the actions back to the current context
            _subject = new Subject<EventArgs>();
        }

        /// <summary>
        /// Can be called from any thread; events are pushed to every current subscriber.
        /// </summary>
        public void SendEvent(EventArgs args) {
            _subject.OnNext(args);
        }

        /// <summary>
        /// Each call adds its own subscription with its own delay; only the last event of a burst
        /// that stays quiet for the delay is passed to the action.
        /// </summary>
        public IDisposable Subscribe(Action<EventArgs> action, TimeSpan delay) {
            var observable = _subject.Throttle(delay);
            // Throttle fires on a timer thread, so results are marshalled back to the captured
            // context.
            var observableOnUiThread = observable.ObserveOn(_uiScheduler); // Access the UI thread  
            var disposable = observableOnUiThread.Subscribe(action);
            return disposable;
        }

        /// <summary>
        /// Disposing the subject makes later SendEvent calls throw; returned subscriptions should
        /// be disposed by their owners.
        /// </summary>
        public void Dispose() {
            _subject.Dispose();
        }
    }
}
