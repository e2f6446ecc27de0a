using System;
using System.Collections.Generic;

namespace Mirivex.Clr
{
	/// <summary>
	///     Выполнение действия несколько раз.
	///     Алгоритм пытается выполнить действие несколько раз с тем ограничением, пока не возникнет исключение. В случае, если
	///     действия завершены не успешно, то выбрасывается AggregateException со всей информацией о возникших исключениях.
	/// </summary>
	public class Attempts
    {
        #region Nested Types

        /// <summary>
		///     Параметры передаваемые при неудачной попытки.
		/// </summary>
		public class AttemptFailedEventArgs : EventArgs
        {
            #region Constructors and Destructors

            public AttemptFailedEventArgs(int attempt, Exception exception)
            {
                Attempt = attempt;
                Exception = exception;
                Terminate = false;
            }

            #endregion

            #region Public Properties

            /// <summary>
            ///     Номер неудачной попытки.
            /// </summary>
            public int Attempt { get; private set; }

            /// <summary>
            ///     Исключение.
            /// </summary>
            public Exception Exception { get; private set; }

            /// <summary>
            ///     Устанавливается в true, если необходимо отменить выполнения быстро.
            /// </summary>
            public bool Terminate { get; set; }

            #endregion
        }

        #endregion

        #region Fields

        /// <summary>
        /// Three attempts by default. The setter keeps the value at 1 or more.
        /// </summary>
        private int _maxAttemptsCount = 3;

        #endregion

        #region Properties

        public int MaxAttemptsCount
        {
            get => _maxAttemptsCount;
	        set
            {
                // Zero or negative counts are rejected, so Run always makes at least one attempt.
                if (value < 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(MaxAttemptsCount) + " < 0");
                }
                _maxAttemptsCount = value;
            }
        }

        #endregion

        #region Public Events

        /// <summary>
        ///     Обработчик не успешных попыток.
        /// </summary>
        public event EventHandler<AttemptFailedEventArgs> OnAttemptFailed = delegate
                                                                            {
                                                                            };

        #endregion

        #region Public Methods

        /// <summary>
        /// Calls action up to MaxAttemptsCount times with no pause between calls and returns the
        /// first result. Every failure is kept in order, and after the last one all are thrown
        /// together as AggregateException.
        /// </summary>
        public T Run<T>(Func<T> action)
        {
            var exceptions = new List<Exception>(_maxAttemptsCount);
            for (var i = 1; i <= _maxAttemptsCount; i ++)
            {
                try
                {
                    return action();
                }
                catch (Exception e)
                {
                    exceptions.Add(e);
                    // Attempt numbers start at 1. A handler that sets Terminate rethrows this
                    // attempt's own exception at once, without the aggregate.
                    var args = new AttemptFailedEventArgs(i, e);
                    // The empty default handler means the event is never null here.
                    OnAttemptFailed(this, args);
                    if (args.Terminate)
                    {
                        // throw; keeps the original stack trace.
                        throw;
                    }
                }
            }
            throw new AggregateException(exceptions);
        }

        /// <summary>
        ///     Попытаться выполнить действие, если все попытки неудачны, возвращается returnOnError. Можно указать значение
        ///     возврата в случае ошибки.
        /// </summary>
        public static T RunSafe<T>(Func<T> action, int maxAttemptsCount = 3, T returnOnError = default(T))
        {
            // An invalid maxAttemptsCount throws here and is not caught below.
            var at = new Attempts
                     {
                         MaxAttemptsCount = maxAttemptsCount
                     };

            try
            {
                return at.Run(action);
            }
            catch (AggregateException)
            {
                // No handler is attached, so Terminate is never set and all failures arrive here
                // as the aggregate.
                return returnOnError;
            }
        }

        #endregion
    }
}
