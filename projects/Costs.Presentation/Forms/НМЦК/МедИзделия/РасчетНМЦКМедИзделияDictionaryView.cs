using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
	/// <summary>
	/// Список расчетов НМЦК медицинских изделий.
	/// </summary>
	public class РасчетНМЦКМедИзделияDictionaryView
		: SimpleDxGridDictionaryView<РасчетНМЦКМедИзделия>
	{
		public РасчетНМЦКМедИзделияDictionaryView()
			: base()
		{
			Name = "РасчетНМЦКМедИзделияDictionaryView";
			Text = "Расчеты НМЦК (медицинские изделия)";
			// The dependencies button is hidden for this list, as for the other calculations.
			SetDependenciesButtonVisible(false);
		}

		protected override ColumnBuilder<РасчетНМЦКМедИзделия> CreateColumnBuilder()
		{
			return new ColumnBuilder<РасчетНМЦКМедИзделия>()
				.String("Название", z => z.Название)
				.Decimal("НМЦК", z => z.СуммаНМЦК, "{0:#,0.00}")
				.Date("Дата расчета", z => z.ДатаРасчета)
				.Width(200);
		}
	}
}
