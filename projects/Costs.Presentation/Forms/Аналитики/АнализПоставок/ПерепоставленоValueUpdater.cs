using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Аналитики.Поставки;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.Аналитики.АнализПоставок
{
	/// <summary>
	/// The "Перепоставлено" total of a group: over-delivered when any of its rows is.
	/// </summary>
	public class ПерепоставленоValueUpdater : AfterAggregationValueUpdater<АналитикаПоПоставкеDto, bool>
	{
		protected override bool UpdateValue(IList<АналитикаПоПоставкеDto> objects)
		{
			return objects.Any(x => x.Перепоставлено);
		}

		protected override string ValueAsString(bool value)
		{
			return value ? "Да" : "Нет";
		}
	}
}
