/*
 * Binding contract for the settings form. Each setting is an IDataSource the presenter binds to.
 * Most are bool switches, alongside a Закон choice, a numbering template with its next number and
 * a СпособРаспределенияЛимитов. It has no base interface, so it covers only the bindable values
 * and no window behaviour.
 */
using Costs.Domain.Лимиты;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ВыборИспользуемыхФункций
{
	public interface IВыборИспользуемыхФункцийMappingView
	{
		IDataSource<bool> ПоставкаЛекарствВУпаковках { get; }

		IDataSource<bool> Подразделения { get; }

		IDataSource<bool> КатегорииРасходов { get; }

		IDataSource<bool> ОтветственноеЛицо { get; }

		IDataSource<bool> СистемаОграниченияДоступа { get; }

		IDataSource<bool> Заказчики { get; }

		IDataSource<Закон> ИспользуемыйЗакон { get; }

		IDataSource<bool> EAP { get; }

		/// <summary>
		/// This switch, the template string and the int counter below form one group for generated
		/// registration numbers.
		/// </summary>
		IDataSource<bool> АвтоматическиГенерироватьРегНомер { get; }
		
		IDataSource<string> ШаблонГенерации { get; }

		IDataSource<int> СледующийНомерГенерации { get; }

		IDataSource<СпособРаспределенияЛимитов> СпособРаспределенияЛимитов { get; }

		IDataSource<bool> МожноПоказыватьФормуЛояльности { get; }

		IDataSource<bool> УдалятьПохожиеДокументыОбИсполнении { get; }

		/// <summary>
		/// Three related switches for ЛК223 data: import, import from logs, and logging.
		/// </summary>
		IDataSource<bool> ИмпортироватьДанныеЛК223 { get; }

		IDataSource<bool> ИмпортироватьДанныеЛК223ИзЛогов { get; }

		IDataSource<bool> ЛогироватьДанныеЛК223 { get; }

		IDataSource<bool> ИспользуетсяСертификатМинцифры { get; }

		/// <summary>
		/// Two overall switches, one per law, are followed by per-document switches for each law.
		/// How they combine is left to the presenter.
		/// </summary>
		IDataSource<bool> Автозагрузка44 { get; }

		IDataSource<bool> Автозагрузка223 { get; }

		IDataSource<bool> АвтозагрузкаИзвещение44 { get; }

		IDataSource<bool> АвтозагрузкаРезультатПроведения44 { get; }

		IDataSource<bool> АвтозагрузкаКонтракт44 { get; }

		IDataSource<bool> АвтозагрузкаИсполнение44 { get; }

		IDataSource<bool> АвтозагрузкаИзвещение223 { get; }

		IDataSource<bool> АвтозагрузкаКонтракт223 { get; }
	}
}
