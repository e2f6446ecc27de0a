using Mirivex.Controls.Config;
using Mirivex.Controls.GroupList.Filters;
using Mirivex.UICommon;

namespace Mirivex.Controls.GroupList
{
	public interface ISmartStringMaker
	{
		string MakeSmart(string value);
	}

	/// <summary>
	/// Accumulation starts from GetEmptyAccumulator, and AggregateItem returns the new accumulator,
	/// which must be kept for the next call.
	/// </summary>
	public interface ISummaryAggregator
	{
        bool IsAggreagateInOlapMode { get; }
        bool IsUsableForGroupSort { get; }

		object GetEmptyAccumulator();
		object AggregateItem(object accumulator, object item, Column column);
		object DistinctItem(object accumulator, object item, Column column, int id);

		/// <summary>
		/// объединяет агрегатор группы и агрегатор конкретных итемов
		/// </summary>
		object AggregateCascade(object accumulator, object sourceAccumulator);
		
		string AsString(object accumulator);
		object AsExcel(object accumulator);
		string ToStringFormat { get; }

		// метод для полной очистки агрегатора и чтобы при новом пользовании агрегатором больше не появлялось возможных хвостов
		void NewAggregation();
	}
}
