namespace Costs.Statistic
{
	using System;

	/// <summary>
	/// Интерфейс сборщика статистики и телеметрии
	/// </summary>
	public interface IStatisticsCollector
	{
        /// <summary>
        /// Сбор статистики (Место, действие, значение как строка)
        /// Если нет конкретных значений, то возможно
        /// "value": "string с данными в формате json"
        /// </summary>
        void Event(string category, string action, string label = null);


        
	}
}
