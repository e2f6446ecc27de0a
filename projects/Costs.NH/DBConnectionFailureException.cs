using System;

namespace Costs.NH
{
    /// <summary> Не удалось подключиться к базе данных </summary>
    public class DBConnectionFailureException : DBErrorException
    {
        /// <summary> Инициализирует новый экземпляр класса <see cref="T:System.Exception" />.</summary>
        public DBConnectionFailureException()
        {
        }

        /// <summary> Инициализирует новый экземпляр класса <see cref="T:System.Exception" /> с заданным сообщением об ошибке.</summary>
        /// <param name="message">Сообщение, описывающее ошибку.</param>
        public DBConnectionFailureException(string message)
            : base(message)
        {
        }

        /// <summary> Инициализирует новый экземпляр класса <see cref="T:System.Exception" /> с заданным сообщением об ошибке и ссылкой на внутреннее исключение, вызвавшее это исключение.</summary>
        /// <param name="message">Сообщение об ошибке.</param>
        /// <param name="innerException">Исключение, являющееся причиной текущего исключения.Если параметр <paramref name="innerException" /> не равен нулю, то текущее исключение создается в блоке catch, перехватывающем внутреннее исключение.</param>
        public DBConnectionFailureException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
