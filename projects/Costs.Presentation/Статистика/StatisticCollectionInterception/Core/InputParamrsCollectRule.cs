using System;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Core
{
	/// <summary>
	/// Правило обработки входящих параметров
	/// </summary>
	/// <typeparam name="T">Тип входящего параметра</typeparam>
	public class InputParamrsCollectRule<T> : IInputParamrsCollectRule
	{
		/// <summary>
		/// Функция обработки типа
		/// </summary>
		public readonly Func<T, string> Function;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="paramName">Название входного параметра</param>
		/// <param name="paramTag">Название для вывода в статистике</param>
		/// <param name="function">Функция обработки</param>
		public InputParamrsCollectRule(string paramName, string paramTag, Func<T, string> function)
		{
			// All three arguments are required, and the constructor fails at once if any is null.
			if (paramName == null) throw new ArgumentNullException("paramName");

			if (paramTag == null) throw new ArgumentNullException("paramTag");

			if (function == null) throw new ArgumentNullException("function");

			ParamName = paramName;
			ParamTag = paramTag;
			Function = function;
		}

		/// <summary>
		/// Обработчик параметра
		/// </summary>
		/// <param name="obj">Параметр</param>
		/// <returns>Строка для статистики</returns>
		public string HandleParam(object obj)
		{
			// The cast throws InvalidCastException when the argument is not of type T, and a null
			// passed for a value type T also throws.
			return Function((T) obj);
		}

		/// <summary>
		/// Свойство для доступа  тэгу
		/// </summary>
		public string ParamTag { get; private set; }

		/// <summary>
		/// Свойство для доступа к параметру
		/// </summary>
		public string ParamName { get; private set; }
	}
}
