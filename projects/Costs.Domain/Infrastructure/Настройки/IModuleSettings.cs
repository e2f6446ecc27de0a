/*
 * Declares the module's settings as one contract: read-only feature switches, the law in use,
 * editable options for registration-number generation, automatic loading of 44-ФЗ and 223-ФЗ
 * documents, ЛК223 import and logging, and the limit distribution method. Settings are written to
 * an IKeyValueStorage through SaveTo. The generation counter also has its own separate save and
 * load pair.
 */
using System;

using Costs.Domain.Лимиты;
using Costs.KeyValueLib;

using Mirivex.Domain.Standard_1_2;

namespace Costs.Infrastructure.Настройки
{
	public interface IModuleSettings
	{
		Boolean ПоставкаЛекарствВУпаковках { get; }
		Boolean Подразделения { get; }
		Boolean КатегорииРасходов { get; }
		Boolean ОтветственноеЛицо { get; }
		Boolean СистемаОграниченияДоступа { get; }
		Boolean Заказчики { get; set; }
		Закон ИспользуемыйЗакон { get; }
		Boolean АвтоматическиГенерироватьРегНомер { get; set; }
		String ШаблонГенерации { get; set; }
		/// <summary>
		/// Has its own storage pair, SaveНомерГенерации and LoadНомерГенерации, besides SaveTo.
		/// </summary>
		Int32 СледующийНомерГенерации { get; set; }
		Boolean МожноПоказыватьФормуЛояльности { get; set; }
		void SaveНомерГенерации(IKeyValueStorage storage);
		void LoadНомерГенерации(IKeyValueStorage storage);
		void SaveTo(IKeyValueStorage storage);
		Boolean Автозагрузка44 { get; set; }
		Boolean АвтозагрузкаИзвещение44 { get; set; }
		Boolean АвтозагрузкаРезультатПроведения44 { get; set; }
		Boolean АвтозагрузкаКонтракт44 { get; set; }
		Boolean АвтозагрузкаИсполнение44 { get; set; }
		Boolean Автозагрузка223 { get; set; }
		Boolean АвтозагрузкаИзвещение223 { get; set; }
		Boolean АвтозагрузкаКонтракт223 { get; set; }
		Boolean УдалятьПохожиеДокументыОбИсполнении { get; set; }
		Boolean ИмпортироватьДанныеЛК223 { get; set; }
		Boolean ИмпортироватьДанныеЛК223ИзЛогов { get; set; }
		Boolean ЛогироватьДанныеЛК223 { get; set; }
		СпособРаспределенияЛимитов СпособРаспределенияЛимитов { get; set; }
		/// <summary>Есть ли сертификат минцифры в Хранилище / Реестре сертификатов Windows </summary>
		Boolean ИспользуетсяСертификатМинцифры { get; set; }
		Boolean EAP { get; set; }
	}
}
