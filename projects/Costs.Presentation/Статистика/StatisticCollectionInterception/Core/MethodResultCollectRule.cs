using System;

namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Core
{
	/// <summary>
	/// Правило обработки исходящего параметра
	/// </summary>
	/// <typeparam name="T">Тип параметра</typeparam>
	public class MethodResultCollectRule<T> : IMethodResultCollectRule
	{
		/// <summary>
		/// Тэг для ссылки
		/// </summary>
		protected string  ResultTag { get; set; }

		/// <summary>
		/// Обработчик
		/// </summary>
		protected Func<T, string> ResultHandler { get; set; }

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="resultTag">Тэг для кода доступа к значению</param>
		/// <param name="resultHandler">Функция обработки результата</param>
		public MethodResultCollectRule(string resultTag, Func<T, string> resultHandler)
		{
			// Only the handler is checked here; resultTag may be null.
			if (resultHandler == null)
			{
				throw new ArgumentNullException("resultHandler");
			}

			ResultTag = resultTag;
			ResultHandler = resultHandler;
		}

		/// <summary>
		/// Обработчик параметра
		/// </summary>
		/// <param name="obj">Объект результата метода</param>
		public Tuple<string, string> HandleParam(object obj)
		{
			// Returns the tag paired with the handled text; the cast fails just as it does for
			// input rules.
			return new Tuple<string, string>(ResultTag, ResultHandler((T) obj));
		}
	}
}
