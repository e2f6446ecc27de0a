/*
 * Exposes application settings as typed properties over two key-value storages. The shared storage
 * holds registration-number generation, tips, the limit distribution method, automatic purchase
 * loading and the installer source. The personal storage holds proxy, network check, skin and
 * dev-browser settings. Every getter reads the storage on each access and falls back to a default
 * when the key is missing. Every setter writes at once, so nothing is cached in this object.
 */
using System;
using System.Globalization;
using Costs.Domain.Лимиты;
using Costs.KeyValueLib;
using Costs.Настройки;

namespace Costs.Presentation
{
    /// <summary>
    /// Общие и персональные настройки приложения.
    /// </summary>
    public class НастройкиDAO : IНастройки, IApplicationState
    {
        private readonly IKeyValueStorage storage;
        private readonly IKeyValueStorage personalStorage;

        /// <summary>
        /// Создает экземпляр класса <see cref="НастройкиDAO"/>
        /// </summary>
        /// <param name="storage">Общее хранилище настроек</param>
        /// <param name="personalStorage">Персональное хранилище настроек</param>
        public НастройкиDAO(IKeyValueStorage storage, IKeyValueStorage personalStorage)
        {
            this.storage = storage;
            this.personalStorage = personalStorage;
        }

        public bool АвтоматическиГенерироватьРегНомер
        {
            get { return storage.LoadBoolValue("АвтоматическиГенерироватьРегНомер", false); }
            set { storage.SaveBoolValue("АвтоматическиГенерироватьРегНомер", value); }
        }

        public bool ПоказыватьПодсказки
        {
            get { return false; }
            set { storage.SaveBoolValue("ПоказыватьПодсказки", value); }
        }

        public int СледующийНомерПодсказки
        {
            get { return storage.LoadIntValue("СледующийНомерПодсказки", -1); }
            // The number is written as an invariant-culture string through SaveKeyValue and read
            // back with LoadIntValue; -1 is returned when the key is missing.
            set { storage.SaveKeyValue("СледующийНомерПодсказки", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public string ШаблонГенерации
        {
            // This template is returned only while no template has been saved.
            get { return storage.LoadStrValue("ШаблонГенерации", "{N}/{MM}.{YY}"); }
            set { storage.SaveKeyValue("ШаблонГенерации", value); }
        }

        public int СледующийНомерГенерации
        {
            // Numbering starts at 1 when nothing has been stored yet.
            get { return storage.LoadIntValue("СледующийНомерГенерации", 1); }
            set { storage.SaveKeyValue("СледующийНомерГенерации", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public СпособРаспределенияЛимитов СпособРаспределенияЛимитов
        {
            // The stored integer is cast straight to the enum without validation, and 1 is the
            // fallback. A number with no matching member still comes back as that raw value.
            get { return (СпособРаспределенияЛимитов)storage.LoadIntValue("СпособРаспределенияЛимитов", 1); }
            set { storage.SaveIntValue("СпособРаспределенияЛимитов", (int)value); }
        }

        public ProxySettings ProxySettings
        {
            get
            {
                ProxySettings proxySettings;
                // A missing or unparsable value yields ProxySettings.Empty instead of an
                // exception.
                if (!ProxySettings.TryParse(personalStorage.LoadValue("ProxySettings"), out proxySettings))
                    return ProxySettings.Empty;
                return proxySettings;
            }
            set
            {
                // Saving comes before SetAsDefault, so the settings are only applied after
                // serialization and storage succeed.
                var serialized = value.Serialize();
                personalStorage.SaveKeyValue("ProxySettings", serialized);
                value.SetAsDefault();
            }
        }

        public string InstallerSource
        {
            // Read-only; null when the key is absent.
            get { return storage.LoadStrValue("InstallerSource", null); }
        }

        public bool ПроверятьСеть
        {
            // Stored under the personal key "CheckNetwork", with true as the default.
            get { return personalStorage.LoadBoolValue("CheckNetwork", true); }
            set { personalStorage.SaveBoolValue("CheckNetwork", value); }
        }

        public string Skin
        {
            get { return personalStorage.LoadStrValue("Skin", null); }
            set { personalStorage.SaveKeyValue("Skin", value); }
        }

        public DateTime? SkinSetDate
        {
            // Null means no date has been stored.
            get { return personalStorage.LoadDateValue("SkinSetDate", null); }
            set { personalStorage.SaveDateValue("SkinSetDate", value); }
        }

        public bool АвтоматическаяЗагрузкаЗакупок
        {
            get { return storage.LoadBoolValue("АвтоматическаяЗагрузкаЗакупок", true); }
            set { storage.SaveBoolValue("АвтоматическаяЗагрузкаЗакупок", value); }
        }

        public bool EnableDevBrowser
        {
            // Read-only personal flag, false unless the key is set.
            get { return personalStorage.LoadBoolValue("EnableDevBrowser", false); }
        }
    }
}
