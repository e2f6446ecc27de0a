using System;

namespace Costs.Domain.Exceptions
{
    /// <summary>
    /// Ошибка возникающая во время создания или редактирования неправильной закупки
    /// </summary>
    public class ЗакупкаIncorrectException: ApplicationException
    {
        /// <summary>
        /// Derives from ApplicationException, so handlers for that type also catch this one.
        /// </summary>
        public ЗакупкаIncorrectException(string message) : base(message)
        {
        }
    }
}
