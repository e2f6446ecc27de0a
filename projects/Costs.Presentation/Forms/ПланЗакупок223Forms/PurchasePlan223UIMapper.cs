/*
 * Declares the bindings between ПланЗакупок223 properties and the controls of
 * IPurchasePlan223MappingView that the editor's uiMapper uses to fill the form from an entity and
 * to build an entity back from it.
 */
using Costs.Domain;
using Costs.Domain.ПЗ223;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
	public class PurchasePlan223UIMapper : UIMapper<ПланЗакупок223>
	{
		public PurchasePlan223UIMapper(IPurchasePlan223MappingView view)
			: base(null)
		{
			Bind(x => x.ДатаНачалаДействияПлана, view.ДатаНачалаДействияПлана);
			Bind(x => x.ДатаОкончанияДействияПлана, view.ДатаОкончанияДействияПлана);
			Bind(x => x.ДатаСоздания, view.ДатаСоздания);
			Bind(x => x.ДатаУтвержденияВерсии, view.ДатаУтвержденияВерсии);
			Bind(x => x.Заказчик, view.Заказчик);
			Bind(x => x.НормативноПравовойАкт, view.НормативноПравовойАкт);
			// This control is the one the editor trims on change and sends as the key to both ЕИС
			// lookups.
			Bind(x => x.РеестровыйНомер, view.РеестровыйНомерПЗ223);
			Bind(x => x.СсылкаId, view.СсылкаId);
			Bind(x => x.ПзId, view.ПзId);
			Bind(x => x.ОтчетныйГод, view.ОтчетныйГод);
			// GetEntityFromUI reads the version through this binding when CheckNewVersion compares
			// it with the version from ЕИС.
			Bind(x => x.ВерсияЕИС, view.ВерсияЕИС);
			// The editor appends copies to this list and scans it in GetNextНомер.
			Bind(x => x.Позиции, view.Позиции);
			Bind(x => x.Статус, view.Статус);

			// The summary volume and percentage fields are bound as well, so they are carried with
			// the entity whenever it is read from the form.
			Bind(x => x.СовокупныйОбъемЗакупок, view.СовокупныйОбъемЗакупок);
			Bind(x => x.ИсключаемыйОбъемЗакупок, view.ИсключаемыйОбъемЗакупок);
			Bind(x => x.ОбъемЗакупокСМП, view.ОбъемЗакупокСМП);
			Bind(x => x.ОбъемЗакупокСМППроцент, view.ОбъемЗакупокСМППроцент);

			Bind(x => x.СовокупныйОбъемИнновационныхЗакупок, view.СовокупныйОбъемИнновационныхЗакупок);
			Bind(x => x.СовокупныйОбъемИнновационныхЗакупокУвеличение, view.СовокупныйОбъемИнновационныхЗакупокУвеличение);
			Bind(x => x.СовокупныйОбъемИнновационныхЗакупокПроцент, view.СовокупныйОбъемИнновационныхЗакупокПроцент);

			Bind(x => x.СовокупныйОбъемИнновационныхЗакупокСМП, view.СовокупныйОбъемИнновационныхЗакупокСМП);
			Bind(x => x.СовокупныйОбъемИнновационныхЗакупокСМПУвеличение, view.СовокупныйОбъемИнновационныхЗакупокСМПУвеличение);
			Bind(x => x.СовокупныйОбъемИнновационныхЗакупокСМППроцент, view.СовокупныйОбъемИнновационныхЗакупокСМППроцент);
		}
	}
}
