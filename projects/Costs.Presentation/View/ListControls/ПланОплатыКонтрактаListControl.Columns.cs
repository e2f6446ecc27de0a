using Costs.Domain.ПланыОплат;
using Mirivex.Clr;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
	public partial class ПланОплатыКонтрактаListControl
	{
		/// <summary>
		/// Columns of the contract's payment plan: year and month, the sum (with the national-project
		/// part and VAT), the budget classification, and the receipt code (short and in full) only when
		/// asked for; the department column follows the module setting. Remembers which receipt-code
		/// layout it built, for UpdateКодПоступленияColumnVisibility.
		/// </summary>
		private ColumnBuilder<ListElement<ПланОплатыКонтракта>> CreateColumnBuilder(bool кодПоступленияVisible)
		{
			кодПоступленияColumnVisible = кодПоступленияVisible;
			return new ColumnBuilder<ListElement<ПланОплатыКонтракта>>()
				.Int("Год", x => x.Element.Год)
				.Object("Месяц", x => new MonthObject(x.Element.Месяц, _culture))
				.DecimalSumm("Сумма", x => x.Element.СуммаВРублях)
				.DecimalSumm("В т.ч. по нацпроекту", x => x.Element.СуммаВРубляхНацПроект).HideByDefault()
				.DecimalSumm("НДС, руб.", x => x.Element.ЗначениеНДСВРублях).HideByDefault()
				.String("КБК", x => x.Element.КБК.With(k => k.Код))
				.String("Вид расхода", x => x.Element.КБК.With(k => k.ВидРасхода)).HideByDefault()
				.Object("Статья", x => x.Element.Статья).HideByDefault()
				.Object("Источник финансирования", x => x.Element.ИсточникФинансирования).HideByDefault()
				.Object("Подразделение", x => x.Element.Подразделение).ShowIf(_moduleSettings != null && _moduleSettings.Подразделения)
				.String("Код поступления", x => GetКодПоступленияКратко(x.Element.КодПоступления)).ShowIf(кодПоступленияVisible)
				.String("Код поступления (расшифровка)", x => GetКодПоступленияРасшифровка(x.Element.КодПоступления)).ShowIf(кодПоступленияVisible).HideByDefault()
				.String("Примечание", x => x.Element.Примечание);
		}
	}
}
