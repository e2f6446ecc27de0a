/*
 * Holds every module parameter as an in-memory auto-property. Defaults, Load, SaveTo, Update and
 * Clone all walk ModuleSettingsMapper.Instanse and match each binding to a property of this class
 * by name through reflection. Assignments stay in memory until SaveTo or SaveНомерГенерации writes
 * them out. The storage constructor first applies the binding defaults and then loads, so the
 * values it starts from never depend on an earlier instance.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Costs.Domain.Лимиты;
using Costs.KeyValueLib;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Infrastructure.Настройки
{
	/// <summary>
	/// Выбранные функции (модули) программы: снимок параметров, прочитанный из хранилища
	/// ключ-значение по ключам <see cref="ModuleSettingsMapper"/> и записываемый обратно через SaveTo.
	/// Без хранилища все параметры имеют значения по умолчанию.
	/// </summary>
	public class ModuleSettings : IModuleSettings
	{
		public ModuleSettings()
		{
			// Every binding name must match a property of this class. Otherwise Property returns
			// null and SetValue throws. A property with no binding keeps its C# default.
			foreach (var binding in ModuleSettingsMapper.Instanse)
			{
				Property(binding).SetValue(this, binding.DefaultValue);
			}
		}

		/// <summary>
		/// Read already falls back to the binding default when a key is missing or unreadable, so
		/// the defaults from the chained constructor only matter if Load throws partway through.
		/// </summary>
		public ModuleSettings(IKeyValueStorage storage) : this()
		{
			Load(storage);
		}

		/// <summary>
		/// Вызывается после каждой записи параметров в хранилище.
		/// </summary>
		public event EventHandler OnSave;

		public Boolean ПоставкаЛекарствВУпаковках { get; set; }
		public Boolean Подразделения { get; set; }
		public Boolean КатегорииРасходов { get; set; }
		public Boolean ОтветственноеЛицо { get; set; }
		public Boolean СистемаОграниченияДоступа { get; set; }
		public Boolean Заказчики { get; set; }
		public Закон ИспользуемыйЗакон { get; set; }
		public Boolean АвтоматическиГенерироватьРегНомер { get; set; }
		public String ШаблонГенерации { get; set; }
		public Int32 СледующийНомерГенерации { get; set; }
		public Boolean МожноПоказыватьФормуЛояльности { get; set; }
		public Boolean Автозагрузка44 { get; set; }
		public Boolean АвтозагрузкаИзвещение44 { get; set; }
		public Boolean АвтозагрузкаРезультатПроведения44 { get; set; }
		public Boolean АвтозагрузкаКонтракт44 { get; set; }
		public Boolean АвтозагрузкаИсполнение44 { get; set; }
		public Boolean Автозагрузка223 { get; set; }
		public Boolean АвтозагрузкаИзвещение223 { get; set; }
		public Boolean АвтозагрузкаКонтракт223 { get; set; }
		public Boolean УдалятьПохожиеДокументыОбИсполнении { get; set; }
		public Boolean ИмпортироватьДанныеЛК223 { get; set; }
		public Boolean ИмпортироватьДанныеЛК223ИзЛогов { get; set; }
		public Boolean ЛогироватьДанныеЛК223 { get; set; }
		public СпособРаспределенияЛимитов СпособРаспределенияЛимитов { get; set; }
		public Boolean ИспользуетсяСертификатМинцифры { get; set; }
		public Boolean EAP { get; set; }

		public void Load(IKeyValueStorage storage)
		{
			foreach (var binding in ModuleSettingsMapper.Instanse)
			{
				Property(binding).SetValue(this, ModuleSettingsStorage.Read(storage, binding));
			}
		}

		public void SaveTo(IKeyValueStorage storage)
		{
			foreach (var binding in ModuleSettingsMapper.Instanse)
			{
				// The value is read through the binding's interface property, which dispatches to
				// this object. OnSave fires only after every binding is written, so an exception
				// during the loop means the event is not raised.
				ModuleSettingsStorage.Write(storage, binding, binding.MemberInfo.GetValue(this));
			}

			OnSave?.Invoke(this, EventArgs.Empty);
		}

		public void SaveНомерГенерации(IKeyValueStorage storage)
		{
			// Writes only the generation counter and, unlike SaveTo, does not raise OnSave.
			Write(storage, x => x.СледующийНомерГенерации);
		}

		public void LoadНомерГенерации(IKeyValueStorage storage)
		{
			var binding = ModuleSettingsMapper.Instanse.GetBinding(x => x.СледующийНомерГенерации);
			СледующийНомерГенерации = (int)ModuleSettingsStorage.Read(storage, binding);
		}

		/// <summary>
		/// Принять значения всех параметров другого набора (подписчики OnSave сохраняются).
		/// </summary>
		public void Update(ModuleSettings other)
		{
			foreach (var binding in ModuleSettingsMapper.Instanse)
			{
				// The source value is read through the interface member on other, and the target
				// property is found by name on this class.
				Property(binding).SetValue(this, binding.MemberInfo.GetValue(other));
			}
		}

		public ModuleSettings Clone()
		{
			// The clone starts from defaults and then takes every bound value. It has no OnSave
			// subscribers, because events are not copied.
			var clone = new ModuleSettings();
			clone.Update(this);
			return clone;
		}

		/// <summary>
		/// Свойство этого класса для привязки (в привязке - свойство интерфейса, часть из них только для чтения).
		/// </summary>
		private static PropertyInfo Property(ModuleSettingsBinding binding) =>
			typeof(ModuleSettings).GetProperty(binding.MemberInfo.Name);

		private void Write<TProp>(IKeyValueStorage storage, Expression<Func<IModuleSettings, TProp>> property)
		{
			// The lambda only selects the binding. The value written is the current in-memory
			// value of this instance.
			var binding = ModuleSettingsMapper.Instanse.GetBinding(property);
			ModuleSettingsStorage.Write(storage, binding, binding.MemberInfo.GetValue(this));
		}
	}
}
