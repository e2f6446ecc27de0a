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
		private readonly string category;
		private readonly string action;
		private readonly object label;

		protected StatisticsEventBase()
		{
		}

		/// <summary>
		/// An event named by a path instead of by its classes: the part after the last '/' is the
		/// action, the part before it the category; label is sent as the event's value.
		/// </summary>
		protected StatisticsEventBase(string path, object label)
		{
			var i = path.LastIndexOf('/');
			category = i < 0 ? path : path.Substring(0, i);
			action = i < 0 ? path : path.Substring(i + 1);
			this.label = label;
		}

		public virtual string GetCategory()
		{
			if (category != null)
				return category;
			var type = GetType();
			return (type.DeclaringType ?? type).Name;
		}

		public virtual string GetAction()
		{
			return action ?? GetType().Name;
		}

		/// <summary>
		/// The event's value: the label given to the constructor, else the event itself (its
		/// public properties).
		/// </summary>
		public virtual object GetLabel()
		{
			return label ?? this;
		}
	}
}
