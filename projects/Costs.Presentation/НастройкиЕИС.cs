/*
 * Keeps EIS integration settings in a SecureKeyValueFileStorage. It holds single legacy login,
 * password and certificate thumbprint values, plus a per-customer credentials dictionary stored as
 * one JSON string under "OosCredentials". That dictionary is loaded lazily on first use and kept
 * in memory. Every delete or update rewrites the whole JSON. Callers receive copies made by a JSON
 * round trip, so editing a returned object changes nothing until it is passed to
 * UpdateЗаказчикCredentials. Effective credentials belong to the authorized body's customer when
 * one is set, otherwise to the customer itself.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Infrastructure.Настройки;
using Costs.KeyValueLib;
using Costs.Настройки;
using JetBrains.Annotations;
using Newtonsoft.Json;
using Mirivex.Clr;

namespace Costs.Presentation
{
    /// <summary>
    /// Настройки интеграции с ЕИС.
    /// </summary>
    public class НастройкиЕИС : IНастройкиЕИС
    {
        private const string CredentialsStorageName = "OosCredentials";

        private readonly SecureKeyValueFileStorage personalStorage;
        private readonly IEntityService<Заказчик> заказчикService;
        /// <summary>
        /// Created in the constructor but filled by GetOosCredentials only on first access, then
        /// reused for the life of this instance.
        /// </summary>
        private readonly Lazy<Dictionary<int, ЗаказчикCredentials>> oosCredentials;

        private Dictionary<int, ЗаказчикCredentials> OosCredentials
        {
            get { return oosCredentials.Value; }
        }

        /// <summary>
        /// Создает экземпляр класса <see cref="НастройкиЕИС"/>
        /// </summary>
        /// <param name="personalStorage">Защищенное персональное хранилище</param>
        /// <param name="заказчикService">Сервис заказчиков</param>
        public НастройкиЕИС(SecureKeyValueFileStorage personalStorage, IEntityService<Заказчик> заказчикService)
        {
            this.personalStorage = personalStorage;
            this.заказчикService = заказчикService;
            oosCredentials = new Lazy<Dictionary<int, ЗаказчикCredentials>>(GetOosCredentials);
        }

        private Dictionary<int, ЗаказчикCredentials> GetOosCredentials()
        {
            // A missing or empty value gives an empty dictionary, so the first update creates the
            // stored entry.
            var json = personalStorage.LoadSecureStrValue(CredentialsStorageName, null);
            if (string.IsNullOrEmpty(json))
                return new Dictionary<int, ЗаказчикCredentials>();

            // Each entry's ЗаказчикId is overwritten with its dictionary key, so the key is what
            // identifies the customer.
            var credentials = JsonConvert.DeserializeObject<Dictionary<int, ЗаказчикCredentials>>(json);
            foreach (var pair in credentials)
                pair.Value.ЗаказчикId = pair.Key;
            return credentials;
        }

        public string OosLoginOld
        {
            // The login and thumbprint go through the plain load/save methods of
            // KeyValueStorageBase, while the password uses the secure ones.
            get { return ((KeyValueStorageBase)personalStorage).LoadStrValue("OosIntegrationLogin", null); }
            set { ((KeyValueStorageBase)personalStorage).SaveKeyValue("OosIntegrationLogin", value); }
        }

        public string OosPasswordOld
        {
            get { return personalStorage.LoadSecureStrValue("OosIntegrationPassword", null); }
            set
            {
                // A null or empty password clears the key by saving null through the plain API,
                // rather than writing an encrypted empty string.
                if (string.IsNullOrEmpty(value))
                {
                    ((KeyValueStorageBase)personalStorage).SaveKeyValue("OosIntegrationPassword", null);
                    return;
                }
                personalStorage.SaveSecureStrValue("OosIntegrationPassword", value);
            }
        }

        public string OosCertificateThumbprintOld
        {
            get { return ((KeyValueStorageBase)personalStorage).LoadStrValue("OOSCertificateThumbprint", null); }
            set { ((KeyValueStorageBase)personalStorage).SaveKeyValue("OOSCertificateThumbprint", value); }
        }

        public bool ЗапретПо14СТатьеКак155Приказ_Согласен
        {
            get { return ((KeyValueStorageBase)personalStorage).LoadBoolValue("zapret14stAs155Prikaz", false); }
            set { ((KeyValueStorageBase)personalStorage).SaveBoolValue("zapret14stAs155Prikaz", value); }
        }

        [CanBeNull]
        public ЗаказчикCredentials GetEffectiveЗаказчикCredentials(int заказчикId)
        {
            // The service must also implement IEntityDictionaryService<Заказчик>, or the cast
            // throws InvalidCastException. An unknown id returns null.
            var заказчик = ((IEntityDictionaryService<Заказчик>)заказчикService).Get(заказчикId);
            if (заказчик == null)
                return null;
            return GetEffectiveЗаказчикCredentials(заказчик);
        }

        [NotNull]
        public ЗаказчикCredentials GetEffectiveЗаказчикCredentials([NotNull] Заказчик заказчик)
        {
            CommonExtensions.CheckNotNull(заказчик);

            // The id is null when either УполномоченныйОрган or its Заказчик is null. Example:
            // customer 10 whose authorized body points to customer 3 gets id 3; without an
            // authorized body it falls back to 10.
            var уполномоченныйЗаказчикId = Maybe.WithStruct(
                Maybe.With(заказчик.УполномоченныйОрган, x => x.Заказчик),
                x => x.Id);
            var effectiveId = уполномоченныйЗаказчикId ?? заказчик.Id;

            var credentials = GetЗаказчикCredentials(effectiveId);
            // Never returns null: with no stored entry, a blank object carrying the effective id
            // is returned, and it is not added to the dictionary.
            if (credentials == null)
            {
                credentials = new ЗаказчикCredentials();
                credentials.ЗаказчикId = effectiveId;
            }
            return credentials;
        }

        [CanBeNull]
        public ЗаказчикCredentials GetЗаказчикCredentials(int заказчикId)
        {
            if (!OosCredentials.ContainsKey(заказчикId))
                return null;

            var credentials = OosCredentials[заказчикId];
            // The id is written into the cached entry itself before the copy is made.
            credentials.ЗаказчикId = заказчикId;
            // Serializing and deserializing makes a deep copy, so the caller cannot change the
            // cached entry.
            return JsonConvert.DeserializeObject<ЗаказчикCredentials>(JsonConvert.SerializeObject(credentials));
        }

        public void DeleteЗаказчикCredentials(int заказчикId)
        {
            // Removing a missing id does nothing, but the storage is still rewritten.
            OosCredentials.Remove(заказчикId);
            SyncCredentialsStorage();
        }

        public void UpdateЗаказчикCredentials([NotNull] ЗаказчикCredentials creds)
        {
            CommonExtensions.CheckNotNull(creds);
            // Remove followed by Add replaces any existing entry. A copy is stored, so later
            // changes to creds do not reach the cache.
            OosCredentials.Remove(creds.ЗаказчикId);
            OosCredentials.Add(creds.ЗаказчикId, JsonConvert.DeserializeObject<ЗаказчикCredentials>(JsonConvert.SerializeObject(creds)));
            SyncCredentialsStorage();
        }

        private void SyncCredentialsStorage()
        {
            // The whole dictionary is serialized and encrypted on every change, with the customer
            // ids as JSON property names.
            personalStorage.SaveSecureStrValue(CredentialsStorageName, JsonConvert.SerializeObject(OosCredentials));
        }
    }
}
