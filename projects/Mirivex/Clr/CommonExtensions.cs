using System;
using JetBrains.Annotations;

namespace Mirivex.Clr
{
	/// <summary>
	///   Удобные расширения для объектов.
	/// </summary>
	[PublicAPI]
    public static class CommonExtensions
    {
        #region Public Methods

		/// <summary>
		///   Значение равно одному из перечисленных (by Equals).
		/// </summary>
		public static bool Is<T>(this T value, params T[] values)
		{
			return values != null && Array.IndexOf(values, value) >= 0;
		}

		/// <summary>
		///   Выбросить исключение, если значение null.
		/// </summary>
		/// <param name="value">Значение.</param>
		/// <typeparam name="T">Тип</typeparam>
		/// <returns>Значение</returns>
		/// <exception cref="NullReferenceException">
		///   Значение null
		/// </exception>
		public static T CheckNotNull<T>(this T value)
		{
			// For value types this check is always false. It throws NullReferenceException, not
			// ArgumentNullException, and returns value for chaining.
			if (value == null)
			{
				throw new NullReferenceException();
			}
			return value;
		}

		/// <summary>
		///   Выбросить исключение, если значение null.
		/// </summary>
		/// <param name="value">Значение.</param>
		/// <param name="message">Сообщение об ошибке.</param>
		/// <typeparam name="T">Тип</typeparam>
		/// <returns>Значение</returns>
		/// <exception cref="NullReferenceException">
		///   Значение null
		/// </exception>
		public static T CheckNotNull<T>(this T value, string message)
		{
			// Same as the overload above, with the message passed to the exception.
			if (value == null)
			{
				throw new NullReferenceException(message);
			}
			return value;
		}

		/// <summary>
		///   Получить хэш код для объекта, с проверкой на null.
		/// </summary>
		/// <param name="value">Значение.</param>
		/// <param name="defaultValue">Значение для null.</param>
		/// <typeparam name="T">Тип.</typeparam>
		/// <returns>Хэш код для объекта. null => defaultValue.</returns>
		/// <remarks>
		///   Данный метод может быть применен только для объекта.
		/// </remarks>
		public static int SafeGetHashCode<T>(this T value, int defaultValue = 0) where T : class
		{
			// Null gives defaultValue, which is 0 unless given.
			return value.GetNotNullResult(x => x.GetHashCode(), defaultValue);
		}

		/// <summary>
		///   Получить результат для элемента, с проверкой на null.
		/// </summary>
		/// <param name="value">Объект.</param>
		/// <param name="resultFunc">Функция результата для объекта value.</param>
		/// <param name="defaultValue">Результат в случае null.</param>
		/// <typeparam name="T">Тип аргумента value.</typeparam>
		/// <typeparam name="TResult">Тип результата.</typeparam>
		/// <returns>defaultValue, в случае value == null, resultFunc(value), в случае value != null.</returns>
		public static TResult GetNotNullResult<T, TResult>(this T value, Func<T, TResult> resultFunc, TResult defaultValue)
			where T : class
		{
			if (value == null)
			{
				return defaultValue;
			}
			return resultFunc(value);
		}

		/// <summary>
		///   Получить результат для элемента, с проверкой на null.
		/// </summary>
		/// <param name="value">Объект.</param>
		/// <param name="resultFunc">Функция результата для объекта value.</param>
		/// <param name="defaultValue">Результат в случае null.</param>
		/// <typeparam name="T">Тип аргумента value.</typeparam>
		/// <typeparam name="TResult">Тип результата.</typeparam>
		/// <returns>defaultValue, в случае value == null, resultFunc(value), в случае value != null.</returns>
		public static TResult GetNotNullResult<T, TResult>(this T? value, Func<T?, TResult> resultFunc, TResult defaultValue)
			where T : struct
		{
			if (!value.HasValue)
			{
				return defaultValue;
			}
			// resultFunc receives the nullable itself, not .Value, even though it is known to have
			// a value here.
			return resultFunc(value);
		}

		#endregion
	}
}
