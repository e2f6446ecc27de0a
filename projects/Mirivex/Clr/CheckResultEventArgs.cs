using System;

namespace Mirivex.Clr
{
	/// <summary>
	///   Аргументы события Check.
	/// </summary>
	/// <typeparam name="T">Тип аргумента события, передаваемый на проверку.</typeparam>
	public class CheckResultEventArgs<T> : EventArgs
    {
        #region Constructors and Destructors

        /// <summary>
        /// CheckResult starts as default(CheckResult), which counts as a failure, so a handler that
        /// never sets it reports failure.
        /// </summary>
        public CheckResultEventArgs(T arg)
        {
            Arg = arg;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Аргумент, передаваемый на валидацию.
        /// </summary>
        public T Arg { get; private set; }

        /// <summary>
        ///   Результат проверки.
        /// </summary>
        public CheckResult CheckResult { get; set; }

        #endregion
    }
}
