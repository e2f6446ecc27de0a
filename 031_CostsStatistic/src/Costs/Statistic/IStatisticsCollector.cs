namespace Costs.Statistic
{
	using System;

	/// <summary>
	/// Интерфейс сборщика статистики и телеметрии
	/// </summary>
	public interface IStatisticsCollector : IDisposable
	{
        /// <summary>
        /// Сбор статистики (Место, действие, значение как строка)
        /// Если нет конкретных значений, то возможно
        /// "value": "string с данными в формате json"
        /// </summary>
        void Event(string category, string action, string label, int? value = null);

		/// <summary>
		/// Сбор статистики (Место, Действие)
		/// </summary>
		void Event(string category, string action);

		/// <summary>
		/// Установка UserId пользователя
		/// </summary>
		void SetUserId(string userId);
        
        /// <summary>
        /// Установка ИНН и КПП
        /// </summary>
        void SetInnKpp(string inn, string kpp);
	}
}
