/*
 * Binds each payment-details property to its field on the view, all in the constructor. Some view
 * names differ from the property names, so a mismatch here is the first place to check when a
 * field does not save.
 */
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Controls;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков
{
	public class ПлатежныеРеквизитыЗаказчикаUIMapper: UIMapper<ПлатежныеРеквизитыЗаказчика>
	{
		public ПлатежныеРеквизитыЗаказчикаUIMapper(IПлатежныеРеквизитыЗаказчикаView view)
		{
			Bind(x => x.ТипЛицевогоСчета, view.ТипЛицевогоСчетаValueSource);
			Bind(x => x.НомерЛицевогоСчета, view.НомерЛицевогоСчета);
			// The account number property maps to the view's bank account field, not a field with
			// the same name.
			Bind(x => x.НомерРасчетногоСчета, view.НомерБанковскогоСчета);
			Bind(x => x.БИК, view.БИКБанка);
			Bind(x => x.КорреспондентскийСчет, view.КоррСчетБанка);
			Bind(x => x.НаименованиеКонтрагента, view.НаименованиеКонтрагента);
			Bind(x => x.Заказчик, view.Заказчик);
		}
	}
}
