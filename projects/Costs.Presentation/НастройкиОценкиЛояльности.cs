/*
 * Keeps per-user loyalty-survey dates, the refusal count and a workplace GUID in personal storage,
 * under static key names shared with ИнформацияОбОценкеMigrator. The full constructor first runs a
 * one-time migration from shared storage, guarded by the "isUpdate" flag. It then fills the
 * first-run dates and the workplace id where they are missing, and finally reports the workplace
 * id to the remote service, ignoring any exception. The parameterless constructor leaves
 * personalStorage unset, so the virtual properties of such an instance only work when overridden.
 */
using System;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.KeyValueLib;

namespace Costs.Presentation
{
    /// <summary>
    /// Персональные настройки оценки лояльности и рабочего места.
    /// </summary>
    public class НастройкиОценкиЛояльности
    {
        private readonly IKeyValueStorage personalStorage;
        private readonly string миграцияВыполненаTagName = "isUpdate";

        /// <summary>
        /// Создает экземпляр класса <see cref="НастройкиОценкиЛояльности"/>
        /// </summary>
        public НастройкиОценкиЛояльности()
        {
        }

        /// <summary>
        /// Создает экземпляр класса <see cref="НастройкиОценкиЛояльности"/>
        /// </summary>
        /// <param name="storage">Общее хранилище</param>
        /// <param name="personalStorage">Персональное хранилище</param>
        /// <param name="wpRemoteService">Сервис рабочих мест</param>
        public НастройкиОценкиЛояльности(IKeyValueStorage storage, IKeyValueStorage personalStorage, IWorkingPlaceRemoteService wpRemoteService)
        {
            // Only the two storages are checked here; wpRemoteService is used later inside the try
            // block.
            if (storage == null || personalStorage == null)
                throw new ArgumentNullException();

            // Must be assigned before миграцияВыполнена is read, since that property reads
            // personalStorage.
            this.personalStorage = personalStorage;

            // Migration runs before the first-run date is filled, so a date copied from shared
            // storage is kept instead of DateTime.Now. The flag is set even when nothing was
            // copied, so Run happens once per personal storage.
            if (!миграцияВыполнена)
            {
                new ИнформацияОбОценкеMigrator(storage, personalStorage).Run();
                миграцияВыполнена = true;
            }

            // These checks test the raw stored string, so existing values are never overwritten.
            if (string.IsNullOrEmpty(personalStorage.LoadValue(ДатаПервогоЗапускаTagName)))
                ДатаПервогоЗапуска = DateTime.Now;

            if (string.IsNullOrEmpty(personalStorage.LoadValue(ДатаПервогоЗапускаВерсииСПодсчетомРМTagName)))
                ДатаПервогоЗапускаВерсииСПодсчетомРМ = DateTime.Now;

            // A new GUID is created once and saved, and later runs reuse it.
            if (string.IsNullOrEmpty(personalStorage.LoadValue(ИдентификаторРабочегоМестаTagName)))
                ИдентификаторРабочегоМеста = Guid.NewGuid();

            // Any exception from the remote call is swallowed, so a failed report never prevents
            // construction.
            try
            {
                wpRemoteService.UpdateLastConnectionDateTime(ИдентификаторРабочегоМеста);
            }
            catch
            {
            }
        }

        public virtual DateTime ДатаПервогоЗапуска
        {
            // DateTime.MinValue is passed as the fallback, so .Value returns MinValue for a
            // missing key.
            get { return personalStorage.LoadDateValue(ДатаПервогоЗапускаTagName, DateTime.MinValue).Value; }
            set { personalStorage.SaveDateValue(ДатаПервогоЗапускаTagName, value); }
        }

        public virtual DateTime ДатаПервогоЗапускаВерсииСПодсчетомРМ
        {
            get { return personalStorage.LoadDateValue(ДатаПервогоЗапускаВерсииСПодсчетомРМTagName, DateTime.MinValue).Value; }
            set { personalStorage.SaveDateValue(ДатаПервогоЗапускаВерсииСПодсчетомРМTagName, value); }
        }

        public virtual DateTime ЗапланированнаяДатаПоказаФормы
        {
            get { return personalStorage.LoadDateValue(ЗапланированнаяДатаПоказаФормыTagName, DateTime.MinValue).Value; }
            set { personalStorage.SaveDateValue(ЗапланированнаяДатаПоказаФормыTagName, value); }
        }

        public virtual Guid ИдентификаторРабочегоМеста
        {
            get
            {
                Guid идентификатор;
                // A missing key falls back to Guid.Empty's text, and a failed parse leaves
                // идентификатор as Guid.Empty, so both cases return Guid.Empty.
                Guid.TryParse(personalStorage.LoadStrValue(ИдентификаторРабочегоМестаTagName, Guid.Empty.ToString()), out идентификатор);
                return идентификатор;
            }
            set { personalStorage.SaveKeyValue(ИдентификаторРабочегоМестаTagName, value.ToString()); }
        }

        public virtual DateTime ДатаПоследнейОценкиЛояльности
        {
            get { return personalStorage.LoadDateValue(ДатаПоследнейОценкиTagName, DateTime.MinValue).Value; }
            set { personalStorage.SaveDateValue(ДатаПоследнейОценкиTagName, value); }
        }

        public virtual int ОтказовОтЗаполненияОценкиЛояльности
        {
            get { return personalStorage.LoadIntValue(ОтказовОтЗаполненияTagName, 0); }
            set { personalStorage.SaveIntValue(ОтказовОтЗаполненияTagName, value); }
        }

        public virtual DateTime ДатаПоследнегоОтказаОтЗаполненияОценкиЛояльности
        {
            get { return personalStorage.LoadDateValue(ДатаПоследнегоОтказаTagName, DateTime.MinValue).Value; }
            set { personalStorage.SaveDateValue(ДатаПоследнегоОтказаTagName, value); }
        }

        private bool миграцияВыполнена
        {
            // Stored under the key "isUpdate", false until the migration has run.
            get { return personalStorage.LoadBoolValue(миграцияВыполненаTagName, false); }
            set { personalStorage.SaveBoolValue(миграцияВыполненаTagName, value); }
        }

        /// <summary>
        /// Existing personal data is found through these key strings, so changing one makes the
        /// data saved under the old key unreadable.
        /// </summary>
        public static readonly string ДатаПервогоЗапускаTagName = "firstRunDate";
        public static readonly string ДатаПоследнегоОтказаTagName = "lastDenyLoyaltyDate";
        public static readonly string ДатаПоследнейОценкиTagName = "lastLoyaltyDate";
        public static readonly string ОтказовОтЗаполненияTagName = "denyLoyalty";
        public static readonly string ЗапланированнаяДатаПоказаФормыTagName = "planningRunDate";
        public static readonly string ИдентификаторРабочегоМестаTagName = "workingPlaceGUID";
        public static readonly string ДатаПервогоЗапускаВерсииСПодсчетомРМTagName = "newVersionRunDate";
    }
}
