/*
 * Maps a customer entity to its editing view, one property at a time. The authorized-body part is
 * handed to a nested mapper built from the view's own sub-view. ЗаказчикViewModelUIMapper reuses
 * this mapper as the customer part of its view model.
 */
using Costs.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	/// <summary>
	/// UI-маппер для <see cref="Заказчик"/>.
	/// </summary>
	public class ЗаказчикUIMapper : UIMapper<Заказчик>
	{
		#region .ctor

		/// <summary>
		/// .ctor
		/// </summary>
		public ЗаказчикUIMapper(IЗаказчикMappingView view)
		{
			Bind(x => x.Наименование, view.Наименование);
			Bind(x => x.Руководитель, view.Руководитель);
			Bind(x => x.Адрес, view.Адрес);
			Bind(x => x.ИНН, view.ИНН);
			Bind(x => x.КПП, view.КПП);
			Bind(x => x.ИКО, view.ИКО);
			Bind(x => x.ИКУ, view.ИКУ);
			Bind(x => x.ОГРН, view.ОГРН);
			Bind(x => x.ОКТМО, view.ОКТМО);
			Bind(x => x.ОКТМОППО, view.ОКТМОППО);
			Bind(x => x.РеестровыйНомерВСПЗ, view.РеестровыйНомерВСПЗ);
			Bind(x => x.ОргПравоваяФормаКод, view.ОргПравоваяФормаКод);
			Bind(x => x.ПубличноПравовоеОбразование, view.ПубличноПравовоеОбразование);
			Bind(x => x.ОКПО, view.ОКПО);
			Bind(x => x.ОКФС, view.ОКФС);
			Bind(x => x.ОКАТО, view.ОКАТО);
			Bind(x => x.ТипОрганизации, view.ТипОрганизации);
			// Some pairs have different names on the domain and view sides: ОбъемыЗакупокНаГод to
			// ОбъемыЗакупокПоГодам here, КонтактнаяИнформация to КонтактноеЛицо, and Бюджеты to
			// БюджетыЗаказчика. Renaming either side means updating the pair here.
			Bind(x => x.ОбъемыЗакупокНаГод, view.ОбъемыЗакупокПоГодам);
			Bind(x => x.КонтактнаяИнформация, view.КонтактноеЛицо);
			Bind(x => x.ДатаПостановкиНаУчет, view.ДатаПостановкиНаУчет);
			Bind(x => x.УровеньОрганизации, view.УровеньОрганизации);
			Bind(z => z.УчитыватьОграничениеНаЗакупкиМалогоОбъема, view.УчитыватьОграничениеНаЗакупкиМалогоОбъема);
			Bind(z => z.ЕстьСчета80и90, view.ЕстьСчета80и90);
			Bind(z => z.Бюджеты, view.БюджетыЗаказчика);
			Bind(z => z.ЧасоваяЗонаMsk, view.ЧасоваяЗонаMsk);
			// УполномоченныйОрган is the only member mapped as a component, through its own
			// mapper. That mapper is fed by the nested view rather than by a single field.
			ComponentBind(x => x.УполномоченныйОрган, new УполномоченныйОрганUIMapper(view.УполномоченныйОрганMappingView));
            Bind(z => z.СпециализированнаяОрганизация, view.СпециализированнаяОрганизация);
		}
		#endregion
	}
}
