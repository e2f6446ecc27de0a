namespace Costs.Statistic
{
	using System;

	/// <summary>
	/// Базовый класс события статистики. Классы событий вложены в классы-группы:
	/// категория события - имя внешнего класса, действие - имя класса события,
	/// значение - публичные свойства события.
	/// </summary>
	public abstract class StatisticsEventBase
	{
		public virtual string GetCategory()
		{
			var type = GetType();
			return (type.DeclaringType ?? type).Name;
		}

		public virtual string GetAction()
		{
			return GetType().Name;
		}
	}
}
