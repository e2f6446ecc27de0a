using System;
using System.Linq;
using JetBrains.Annotations;

namespace Mirivex.Clr
{
    /// <summary>
    ///     Результат упрощенной проверки <see cref="IsSuccess" />, или ошибка - <see cref="FailMessage" />.
    /// </summary>
    public struct CheckResult
    {
        #region Constructors and Destructors

        /// <summary>
        /// default(CheckResult) skips this constructor and reads as a failure with a null message.
        /// </summary>
        private CheckResult(bool successCheck, string failMessage) : this()
        {
            IsSuccess = successCheck;
            FailMessage = failMessage;
        }

        #endregion

        #region Operators

        /// <summary>
        ///     Сложить два ошибки проверки.
        /// </summary>
        public static CheckResult operator &(CheckResult x, CheckResult y)
        {
            // Success only if both sides succeed. Messages from both sides, skipping null or empty
            // ones, are joined by Environment.NewLine. Fail("a") & Fail("b") gives false with "a"
            // and "b" on separate lines, and Fail("a") & Success() gives false with "a".
            return new CheckResult(x.IsSuccess && y.IsSuccess, new[]
                                                               {
                                                                   x.FailMessage,
                                                                   y.FailMessage
                                                               }
                    .Where(xx => !xx.IsNullOrEmpty())
                    .Join(Environment.NewLine));
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Описание ошибки. (Пустая строка, в случае если IsSuccess == true).
        /// </summary>
        public string FailMessage { get; private set; }

        /// <summary>
        ///     Результат проверки. Для ошибки проверки IsSuccess = false.
        /// </summary>
        public bool IsSuccess { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Результат успешной проверки.
        /// </summary>
        [NotNull]
        public static CheckResult Success()
        {
            // FailMessage stays null for success.
            return new CheckResult(true, null);
        }

        /// <summary>
        ///     Результат провала проверки.
        /// </summary>
        [NotNull]
        public static CheckResult Fail([NotNull] string errorMessage)
        {
            // A null or empty message still makes a failure, but & then drops its text.
            return new CheckResult(false, errorMessage);
        }

        #endregion
    }
}
