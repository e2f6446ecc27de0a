/*
 * Maps each IModuleSettings property to a storage key and a default value, kept as
 * ModuleSettingsBinding records inside a single lazily created mapper. The private constructor
 * registers the bindings through Map, which takes the PropertyInfo out of a property lambda.
 * GetBinding and GetKey do the same extraction and look the member up in the dictionary.
 * Enumerating the mapper yields every binding, for callers that walk all settings with their
 * defaults.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Costs.Domain.Лимиты;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr;

namespace Costs.Infrastructure.Настройки
{
    /// <summary>
    /// One setting's binding: the property, its key and the default value boxed as object. Equality
    /// and hash use only the property, so two bindings for the same property with different keys or
    /// defaults count as equal.
    /// </summary>
    internal class ModuleSettingsBinding
    {
        public PropertyInfo MemberInfo { get; }
        public string Key { get; }
        public object DefaultValue { get; }

        public ModuleSettingsBinding(PropertyInfo memberInfo, string key, object defaultValue)
        {
            MemberInfo = memberInfo;
            Key = key;
            DefaultValue = defaultValue;
        }

        protected bool Equals(ModuleSettingsBinding other)
        {
            return Equals(MemberInfo, other.MemberInfo);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact runtime type match is required, so an instance of a subclass never equals a
            // base-class instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ModuleSettingsBinding)obj);
        }

        public override int GetHashCode()
        {
            return MemberInfo != null ? MemberInfo.GetHashCode() : 0;
        }
    }

    internal class ModuleSettingsMapper : IEnumerable<ModuleSettingsBinding>
    {
        /// <summary>
        /// Lazy&lt;T&gt; built from a factory is thread-safe by default, so the constructor and all
        /// its registrations run once, even on concurrent first access.
        /// </summary>
        private static readonly Lazy<ModuleSettingsMapper> InstanseProvider = new Lazy<ModuleSettingsMapper>(() => new ModuleSettingsMapper());

        /// <summary>
        /// Keyed by the property's MemberInfo rather than by the key string, so two properties
        /// could share a key while each property can be mapped only once.
        /// </summary>
        private readonly IDictionary<MemberInfo, ModuleSettingsBinding> _bindings =
            new ConcurrentDictionary<MemberInfo, ModuleSettingsBinding>();

        /// <summary>
        /// Registers the property taken from the lambda. Add on the IDictionary view of a
        /// ConcurrentDictionary throws on a duplicate member, so mapping a property twice would
        /// make the constructor, and with it the Lazy value, fail.
        /// </summary>
        private ModuleSettingsMapper Map<TProp>(Expression<Func<IModuleSettings, TProp>> property, string key, TProp defaultValue = default(TProp))
        {
            var memberInfo = (PropertyInfo)ReflectionHelper.GetMemberInfo(property);
            _bindings.Add(memberInfo, new ModuleSettingsBinding(memberInfo, key, defaultValue));
            return this;
        }

        private ModuleSettingsMapper()
        {

            // Keys are stored exactly as written: some carry the ModuleSettings_ prefix and others
            // are bare names, so a key cannot be derived from the property name.
            Map(x => x.Подразделения, "ModuleSettings_Подразделения",false);
            Map(x => x.КатегорииРасходов, "ModuleSettings_КатегорииРасходов",false);
            Map(x => x.ОтветственноеЛицо, "ModuleSettings_ОтветственноеЛицо", false);
            
            Map(x => x.Заказчики, "ModuleSettings_Заказчики", true);
            // The type of each default follows TProp: an enum value here, a string template and an
            // int counter below.
            Map(x => x.ИспользуемыйЗакон, "ИспользуемыйЗакон", Закон.ФЗ_44);
            Map(x => x.АвтоматическиГенерироватьРегНомер, "АвтоматическиГенерироватьРегНомер", false);
            Map(x => x.ШаблонГенерации, "ШаблонГенерации", "{N}/{MM}.{YY}");
            Map(x => x.СледующийНомерГенерации, "СледующийНомерГенерации", 1);
            Map(x => x.СпособРаспределенияЛимитов, "СпособРаспределенияЛимитов", СпособРаспределенияЛимитов.НаГод);

            Map(x => x.Автозагрузка223, "Автозагрузка223", false);
            Map(x => x.Автозагрузка44, "Автозагрузка44", false);
            Map(x => x.АвтозагрузкаИзвещение223, "АвтозагрузкаИзвещение223", false);
            Map(x => x.АвтозагрузкаИзвещение44, "АвтозагрузкаИзвещение44", false);
            Map(x => x.АвтозагрузкаИсполнение44, "АвтозагрузкаИсполнение44", false);
            Map(x => x.АвтозагрузкаКонтракт223, "АвтозагрузкаКонтракт223", false);
            Map(x => x.АвтозагрузкаКонтракт44, "АвтозагрузкаКонтракт44", false);
            Map(x => x.АвтозагрузкаРезультатПроведения44, "АвтозагрузкаРезультатПроведения44", false);
            // nameof keeps this key equal to the property name even if the property is renamed.
            Map(x => x.УдалятьПохожиеДокументыОбИсполнении, nameof(IModuleSettings.УдалятьПохожиеДокументыОбИсполнении), false);

            Map(x => x.ИмпортироватьДанныеЛК223, "ИмпортироватьДанныеЛК223", false);
            Map(x => x.ИмпортироватьДанныеЛК223ИзЛогов, "ИмпортироватьДанныеЛК223ИзЛогов", false);
            Map(x => x.ЛогироватьДанныеЛК223, "ЛогироватьДанныеЛК223", false);

            Map(x => x.ИспользуетсяСертификатМинцифры, "ИспользуетсяСертификатМинцифры", false);
            Map(x => x.EAP, "EAP", false);
            // This key does not match the property name, so any storage lookup must use the
            // binding's key, not the property name.
            Map(x => x.СистемаОграниченияДоступа, "ТребоватьАвторизацию", false);

            Map(x => x.МожноПоказыватьФормуЛояльности, "МожноПоказыватьФормуЛояльности", true);

            Map(x => x.ПоставкаЛекарствВУпаковках, "ModuleSettings_ПоставкаЛекарствВУпаковках", defaultValue: true);
        }

        /// <summary>
        /// Returns null when the property has no registered binding.
        /// </summary>
        public string GetKey<TProp>(Expression<Func<IModuleSettings, TProp>> property)
        {
            return GetBinding(property)?.Key;
        }

        public ModuleSettingsBinding GetBinding<TProp>(Expression<Func<IModuleSettings, TProp>> property)
        {
            // Uses the same extraction as Map, so a lookup succeeds only for properties registered
            // in the constructor and gives null for any other.
            var memberInfo = ReflectionHelper.GetMemberInfo(property);
            return _bindings.TryGetValue(memberInfo, out var binding) ? binding : null;
        }

        public static ModuleSettingsMapper Instanse => ModuleSettingsMapper.InstanseProvider.Value;

        public IEnumerator<ModuleSettingsBinding> GetEnumerator()
        {
            // ConcurrentDictionary does not promise registration order, so callers should not rely
            // on the enumeration order.
            return _bindings.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
