namespace Costs.Statistic
{
	/// <summary>
	/// События статистики, сгруппированные по категориям: категория события - имя вложенного
	/// класса-группы, действие - имя класса события (см. StatisticsEventBase).
	/// </summary>
	public static class StatisticEvents
	{
		public static class UIUsage
		{
			/// <summary>
			/// Форма, из которой вызван поиск (передаётся в событиях поиска).
			/// </summary>
			public enum CallingForm
			{
				ЗаказчикПланЗакупок,
				грузополучатель_контракт,
				расчетНМЦКДляЛП,
			}

			/// <summary>
			/// Пользователь сохранил настройки таблицы в файл.
			/// </summary>
			public class GridSettingsSaved : StatisticsEventBase
			{
				public string Grid { get; set; }

				public string FileName { get; set; }
			}

			/// <summary>
			/// Пользователь выбрал лекарственные препараты в поиске по реестру.
			/// </summary>
			public class DrugSearched : StatisticsEventBase
			{
				public CallingForm CallingForm { get; set; }

				public bool ТорговоеНаименованиеVisible { get; set; }
			}
		}
	}
}
