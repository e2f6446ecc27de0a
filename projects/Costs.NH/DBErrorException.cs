using System;

namespace Costs.NH
{
    /// <summary> Ошибка при работе с базой данных </summary>
    public abstract class DBErrorException : Exception
    {
        /// <summary> Инициализирует новый экземпляр класса <see cref="T:System.Exception" />.</summary>
        protected DBErrorException()
        {
        }

        /// <summary> Инициализирует новый экземпляр класса <see cref="T:System.Exception" /> с заданным сообщением об ошибке.</summary>
        /// <param name="message">Сообщение, описывающее ошибку.</param>
        protected DBErrorException(string message)
            : base(message)
        {
        }

        /// <summary> Инициализирует новый экземпляр класса <see cref="T:System.Exception" /> с заданным сообщением об ошибке и ссылкой на внутреннее исключение, вызвавшее это исключение.</summary>
        /// <param name="message">Сообщение об ошибке.</param>
        /// <param name="innerException">Исключение, являющееся причиной текущего исключения.Если параметр <paramref name="innerException" /> не равен нулю, то текущее исключение создается в блоке catch, перехватывающем внутреннее исключение.</param>
        protected DBErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
