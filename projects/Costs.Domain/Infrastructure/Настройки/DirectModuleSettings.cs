/*
 * Implements IModuleSettings with the storage as its only state. Each getter turns a lambda on the
 * interface property into a binding through ModuleSettingsMapper.Instanse and reads that binding's
 * key through ModuleSettingsStorage. Each setter writes through the same binding. Six properties
 * have only a getter, so this class never writes them. The generation-number helpers copy that one
 * value between this storage and another storage. SaveTo copies every bound value by way of a
 * ModuleSettings snapshot.
 */
using System;
using System.Linq.Expressions;
using Costs.Domain.Лимиты;
using Costs.KeyValueLib;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Infrastructure.Настройки
{
	/// <summary>
	/// Параметры модулей без кэширования: каждое чтение свойства берёт значение из хранилища,
	/// каждая запись сразу сохраняется в него (сервер видит изменения, сделанные клиентами).
	/// </summary>
	public class DirectModuleSettings : IModuleSettings
	{
		/// <summary>
		/// Every property read and write goes to this storage. The class never disposes it, so its
		/// lifetime stays with the caller.
		/// </summary>
		private readonly IKeyValueStorage storage;

		public DirectModuleSettings(IKeyValueStorage storage)
		{
			// A null storage throws here instead of failing on the first property access.
			this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
		}

		/// <summary>
		/// Behaves exactly like the constructor, including the null check.
		/// </summary>
		public static DirectModuleSettings FromStorage(IKeyValueStorage storage) => new DirectModuleSettings(storage);

		/// <summary>
		/// The expression only identifies which interface property is meant. The binding supplies
		/// the key and the default, and Read returns a value of the binding's property type, so the
		/// cast to TProp matches.
		/// </summary>
		private TProp Get<TProp>(Expression<Func<IModuleSettings, TProp>> property) =>
			(TProp)ModuleSettingsStorage.Read(storage, ModuleSettingsMapper.Instanse.GetBinding(property));

		/// <summary>
		/// Nothing is cached or compared. Assigning the value a property already has still writes
		/// to the storage.
		/// </summary>
		private void Set<TProp>(Expression<Func<IModuleSettings, TProp>> property, TProp value) =>
			ModuleSettingsStorage.Write(storage, ModuleSettingsMapper.Instanse.GetBinding(property), value);

		/// <summary>
		/// Properties with only a getter here change only when something else writes their keys to
		/// the storage.
		/// </summary>
		public Boolean ПоставкаЛекарствВУпаковках => Get(x => x.ПоставкаЛекарствВУпаковках);
		public Boolean Подразделения => Get(x => x.Подразделения);
		public Boolean КатегорииРасходов => Get(x => x.КатегорииРасходов);
		public Boolean ОтветственноеЛицо => Get(x => x.ОтветственноеЛицо);
		public Boolean СистемаОграниченияДоступа => Get(x => x.СистемаОграниченияДоступа);
		public Boolean Заказчики { get => Get(x => x.Заказчики); set => Set(x => x.Заказчики, value); }
		public Закон ИспользуемыйЗакон => Get(x => x.ИспользуемыйЗакон);
		public Boolean АвтоматическиГенерироватьРегНомер { get => Get(x => x.АвтоматическиГенерироватьРегНомер); set => Set(x => x.АвтоматическиГенерироватьРегНомер, value); }
		public String ШаблонГенерации { get => Get(x => x.ШаблонГенерации); set => Set(x => x.ШаблонГенерации, value); }
		/// <summary>
		/// A read-modify-write, such as incrementing the counter, makes two separate storage calls,
		/// one to read and one to write.
		/// </summary>
		public Int32 СледующийНомерГенерации { get => Get(x => x.СледующийНомерГенерации); set => Set(x => x.СледующийНомерГенерации, value); }
		public Boolean МожноПоказыватьФормуЛояльности { get => Get(x => x.МожноПоказыватьФормуЛояльности); set => Set(x => x.МожноПоказыватьФормуЛояльности, value); }
		public Boolean Автозагрузка44 { get => Get(x => x.Автозагрузка44); set => Set(x => x.Автозагрузка44, value); }
		public Boolean АвтозагрузкаИзвещение44 { get => Get(x => x.АвтозагрузкаИзвещение44); set => Set(x => x.АвтозагрузкаИзвещение44, value); }
		public Boolean АвтозагрузкаРезультатПроведения44 { get => Get(x => x.АвтозагрузкаРезультатПроведения44); set => Set(x => x.АвтозагрузкаРезультатПроведения44, value); }
		public Boolean АвтозагрузкаКонтракт44 { get => Get(x => x.АвтозагрузкаКонтракт44); set => Set(x => x.АвтозагрузкаКонтракт44, value); }
		public Boolean АвтозагрузкаИсполнение44 { get => Get(x => x.АвтозагрузкаИсполнение44); set => Set(x => x.АвтозагрузкаИсполнение44, value); }
		public Boolean Автозагрузка223 { get => Get(x => x.Автозагрузка223); set => Set(x => x.Автозагрузка223, value); }
		public Boolean АвтозагрузкаИзвещение223 { get => Get(x => x.АвтозагрузкаИзвещение223); set => Set(x => x.АвтозагрузкаИзвещение223, value); }
		public Boolean АвтозагрузкаКонтракт223 { get => Get(x => x.АвтозагрузкаКонтракт223); set => Set(x => x.АвтозагрузкаКонтракт223, value); }
		public Boolean УдалятьПохожиеДокументыОбИсполнении { get => Get(x => x.УдалятьПохожиеДокументыОбИсполнении); set => Set(x => x.УдалятьПохожиеДокументыОбИсполнении, value); }
		public Boolean ИмпортироватьДанныеЛК223 { get => Get(x => x.ИмпортироватьДанныеЛК223); set => Set(x => x.ИмпортироватьДанныеЛК223, value); }
		public Boolean ИмпортироватьДанныеЛК223ИзЛогов { get => Get(x => x.ИмпортироватьДанныеЛК223ИзЛогов); set => Set(x => x.ИмпортироватьДанныеЛК223ИзЛогов, value); }
		public Boolean ЛогироватьДанныеЛК223 { get => Get(x => x.ЛогироватьДанныеЛК223); set => Set(x => x.ЛогироватьДанныеЛК223, value); }
		public СпособРаспределенияЛимитов СпособРаспределенияЛимитов { get => Get(x => x.СпособРаспределенияЛимитов); set => Set(x => x.СпособРаспределенияЛимитов, value); }
		public Boolean ИспользуетсяСертификатМинцифры { get => Get(x => x.ИспользуетсяСертификатМинцифры); set => Set(x => x.ИспользуетсяСертификатМинцифры, value); }
		public Boolean EAP { get => Get(x => x.EAP); set => Set(x => x.EAP, value); }

		/// <summary>
		/// The value written to target is read from this object's storage at the moment of the
		/// call, through the getter.
		/// </summary>
		public void SaveНомерГенерации(IKeyValueStorage target) => ModuleSettingsStorage.Write(target,
			ModuleSettingsMapper.Instanse.GetBinding(x => x.СледующийНомерГенерации), СледующийНомерГенерации);

		/// <summary>
		/// Reads the counter from source and writes it straight into this object's storage through
		/// the setter. The bound property is Int32, so Read goes through LoadIntValue and the cast
		/// holds.
		/// </summary>
		public void LoadНомерГенерации(IKeyValueStorage source) => СледующийНомерГенерации =
			(int)ModuleSettingsStorage.Read(source, ModuleSettingsMapper.Instanse.GetBinding(x => x.СледующийНомерГенерации));

		/// <summary>
		/// Loads a full ModuleSettings snapshot from this storage and then writes every binding to
		/// target. That snapshot has no OnSave subscribers, so no handler runs.
		/// </summary>
		public void SaveTo(IKeyValueStorage target) => new ModuleSettings(storage).SaveTo(target);
	}
}
