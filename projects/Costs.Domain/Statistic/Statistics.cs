namespace Costs.Statistic
{
	using System;
	using Costs.Statistic.Статистика;
	using Newtonsoft.Json;

	/// <summary>
	/// Точка входа сбора статистики: передаёт события сборщику, заданному через
	/// <see cref="CostsStatisticsInitializer.Init"/>. Пока сборщик не задан, события отбрасываются.
	/// </summary>
	public static class Statistics
	{
		private static volatile IStatisticsCollector collector;

		internal static IStatisticsCollector Collector
		{
			get { return collector; }
			set { collector = value; }
		}

		/// <summary>
		/// Событие (место, действие, значение строкой).
		/// </summary>
		public static void Event(string category, string action, string label = null)
		{
			var current = collector;
			if (current == null)
				return;

			try
			{
				current.Event(category, action, label);
			}
			catch
			{
				// сбор статистики не должен ломать работу программы
			}
		}

		/// <summary>
		/// Событие, значение которого - объект, передаваемый как json.
		/// </summary>
		public static void Event(string category, string action, object label)
		{
			Event(category, action, ToLabel(label));
		}

		/// <summary>
		/// Событие по описанию действия статистики.
		/// </summary>
		public static void Event(StatisticActionInfo action, object label = null)
		{
			Event(action.Category, action.Action, ToLabel(label));
		}

		/// <summary>
		/// Событие, описанное классом: категория - имя внешнего класса, действие - имя класса события,
		/// значение - json его свойств.
		/// </summary>
		public static void Event(StatisticsEventBase statisticsEvent)
		{
			Event(statisticsEvent.GetCategory(), statisticsEvent.GetAction(), ToLabel(statisticsEvent.GetLabel()));
		}

		private static string ToLabel(object label)
		{
			if (label == null)
				return null;

			if (label is string str)
				return str;

			try
			{
				return JsonConvert.SerializeObject(label, Formatting.None,
					new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
			}
			catch (Exception ex)
			{
				return label + " (" + ex.Message + ")";
			}
		}
	}
}
