/*
 * Holds one procurement as an aggregate of an optional planning stage (the notice), an optional
 * conduct stage, an optional contract, attached files and notifications, and carries out domain
 * operations across them. Constructors and setters assign the parts. Denormalize restores parent
 * links and keeps the "quantity cannot be determined" flag in step between planning and contract.
 * RecalculateCache then derives year-grouped payment JSON, CSV strings, activity years and cached
 * notifications, and stamps the cache-algorithm version last. Validate calls Denormalize first and
 * then gathers warnings and errors from every part into a general result and a notice-level
 * result, which it merges at the end.
 */
using Costs.Domain.Interfaces;
using Costs.Domain.Validators;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Domain.Уведомления;
using Costs.VersionInfo;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// Закупка (несмотря на название объекта является агрегатом с корнем Извещение).
    /// Все операции бизнес логики должны быть реализованы на закупке, по закупки, через закупку, иначе вокруг закупки будут появляться бесконечные 
    /// InvariantExceptions на каждый новый аспект бизнес логики, например, при выгрузке закупки и корректировке ответов ЕИС.
    /// </summary>
    [Description("Закупка")]
    public class Закупка : VersionedEntityImpl, ICopyFactory<Закупка>, IAggregateRoot, IЗакупкаДляПостановлений, IValidable
    {
        /// <summary>
        /// Backing field for СпособЗакупки. Validate, GetГодыАктивности and the constructors read
        /// or write it directly, and it may be null, so most readers go through null-conditional
        /// access.
        /// </summary>
        private СпособЗакупки способЗакупки;
        /// <summary>
        /// Не использовать. Для получения необходимо обратиться к <see cref="ПланированиеЗакупки"/>.
        /// Для возможности его изменения необходимо обратиться к <see cref="EnsureExplicitSpecifiedПланированиеЗакупки"/>
        /// </summary>
        private ПланированиеЗакупки explicitSpecifiedПланированиеЗакупки;
        /// <summary>
        /// Written only through the ExplicitSpecifiedПроведениеЗакупки property, whose setter also
        /// links the conduct stage back to this procurement through SetЗакупка.
        /// </summary>
        private ПроведениеЗакупки explicitSpecifiedПроведениеЗакупки;
        /// <summary>
        /// Backing field for Контракт, assigned only through SetКонтракт. Unlike the conduct stage,
        /// assigning it does not set a back-link; the contract's parent is set later by
        /// PropagateParent during Denormalize.
        /// </summary>
        private Контракты.Контракт контракт;
        /// <summary>
        /// Basis for a single-supplier contract. ПрямойДоговор, ИзвещениеРазмещаетсяНаЕИС,
        /// ExplainСпособЗакупки and validation compare it against ЕдинственныйПоставщикHelper.
        /// </summary>
        private ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП;
        /// <summary>
        /// Files, user notifications and cached notifications start as empty collections, so a
        /// newly built procurement can be enumerated at once; the property setters can replace them
        /// with any collection, including null.
        /// </summary>
        private ICollection<ПрикрепленныйФайлВЗакупке> прикрепленныеФайлы = new Collection<ПрикрепленныйФайлВЗакупке>();
        private ICollection<ПользовательскоеУведомление> пользовательскиеУведомления = new Collection<ПользовательскоеУведомление>();
        /// <summary>
        /// Kept in step with the computed notifications by CalculateКэшированныеУведомления, which
        /// adds and removes entries in place rather than replacing the collection, so unchanged
        /// entries remain the same objects.
        /// </summary>
        private ICollection<КэшУведомлений> кэшированныеУведомления = new Collection<КэшУведомлений>();

        /// <summary>
        /// Leaves every part null; the richer constructors chain here and then assign the customer,
        /// method, planning or contract.
        /// </summary>
        public Закупка()
        {
        }

        /// <summary>
        /// Filled by CacheГодАктивности with one entry per distinct year returned by
        /// GetГодыАктивности; it is excluded from dumps and JSON because it is recomputed on each
        /// cache refresh.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual ICollection<ГодАктивностиЗакупки> Cache_ГодыАктивности { get; set; } = new List<ГодАктивностиЗакупки>();

        /// <summary>
        /// Set only by UpdateVersion at the very end of RecalculateCache, so a null value means the
        /// caches have never been computed for this instance.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual VersionInfo.VersionInfo.ЗакупкаCacheAlgorithmVersions? CacheAlgorithmVersion { get; set; }

        public virtual ОтветственноеЛицо ОтветственноеЛицо { get; set; }

        public virtual ИнформацияОбИнтеграцииСООС ИнформацияОбИнтеграцииСООС { get; set; }

        public virtual bool МноголотоваяЗакупка { get; set; }

        /// <summary>
        /// CreateCopy resets this and МноголотоваяЗакупка, so a copy never keeps lot numbering.
        /// </summary>
        public virtual int? НомерЛота { get; set; }
        public virtual string НомерТиповогоКонтракта { get; set; }

        /// <summary>
        /// Set once by UpdateEntityTime, and only while the entity is unsaved (Id is 0).
        /// GetГодыАктивности also uses it as the activity year for single-supplier drafts that have
        /// no contract.
        /// </summary>
        [NonDumped]
        public virtual DateTime? EntityCreationUtc { get; set; }

        [NonDumped]
        public virtual DateTime? EntityModificationUtc { get; set; }

        /// <summary>
        /// Last modification source written by UpdateEntityTime; any of the four import sources
        /// also stamps the import time in ИнформацияОбИнтеграцииСООС.
        /// </summary>
        [NonDumped]
        public virtual ModificationSource ModificationSource { get; set; }

        /// <summary>
        /// Comma-joined country names from contract specifications, cut to 1000 characters by
        /// RecalculateCache.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_СтранаПроизводителя { get; set; }
        public virtual ИсточникДанныхEnum ИсточникДанных { get; set; }
        /// <summary>
        /// JSON of a budget-year to amount dictionary from
        /// GetЗапланированоВыплатитьПоГодамПоЗакупкеExplicitly; RecalculateCache stores null
        /// instead of an empty object when no year has a non-zero sum.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ПланОплатыЗакупкиJson { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ПланОплатыКонтрактаJson { get; set; }
        /// <summary>
        /// JSON of actual payments grouped by the year of the payment document's date, not its
        /// budget year; null when there are no non-zero sums.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ОплатыПоДатеОплатыJson { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ПереплатыПоДатеJson { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ВозвратыПоДатеJson { get; set; }
        /// <summary>
        /// Holds at most the first 20 specification names, joined with "; " and followed by an
        /// ellipsis when more exist, then cut to 1000 characters.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_СпецификацииCsv { get; set; }
        /// <summary>
        /// Unlike the neighbouring caches, these three carry no NonDumped or JsonIgnore attribute,
        /// and RecalculateCache does not assign them.
        /// </summary>
        public virtual string Cache_МестаПоставкиCsv { get; set; }
        public virtual string Cache_МестаПоставкиГарCsv { get; set; }
        public virtual string Cache_КодыКладрCsv { get; set; }
        public virtual ЗапросЦен ЗапросЦен { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual bool? Cache_Антидемпинг { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_КбкCsv { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ВидыРасходовCsv { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ПодразделенияCsv { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_СтатьяCsv { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_КатегорияРасходовCsv { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ИсточникиФинансированияCsv { get; set; }
        /// <summary>
        /// Copy of ДатаПубликацииГод taken by RecalculateCache, so for direct contracts it holds
        /// the contract's conclusion year.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual int? Cache_ДатаПубликацииГод { get; set; }
        [NonDumped]
        [JsonIgnore]
        public virtual bool? Cache_ИсполнениеЗавершено { get; set; }
        /// <summary>
        /// True when either ПрямойДоговор or МалыйОбъемПо223ФЗ holds at refresh time.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual bool? Cache_ПрямойДоговорИлиМалыйОбъемПо223ФЗ { get; set; }

        /// <summary>
        /// Если информации об интеграции не было, создаёт экземпляр
        /// </summary>
        /// <returns></returns>
        public virtual ИнформацияОбИнтеграцииСООС EnsureИнформацияОбИнтеграцииСООС()
        {
            // Creates the integration info on first use and stores it in the property, so later
            // calls return the same instance.
            return ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС());
        }

        /// <summary>
        /// Проверяет, что закупка проводится с услоием "единственный поставщик", без использования конкурсных способов
        /// </summary>
        public virtual bool ПрямойДоговор =>
            СпособЗакупки?.Закон == Закон.ФЗ_44 &&
            СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
            ЕдинственныйПоставщикHelper.ОснованияПрямыеДоговоры().Contains(ОснованиеЗаключенияКонтрактаЕП);

        /// <summary>
        /// Identifiers for the planning stage are generated only while no registry number is
        /// present, so a notice that already has a registry number keeps its identifiers; contract
        /// identifiers are generated in every case.
        /// </summary>
        public virtual void GenerateExternalSids()
        {
            if (string.IsNullOrWhiteSpace(ИнформацияОбИнтеграцииСООС?.РеестровыйНомер))
            {
                ExplicitSpecifiedПланированиеЗакупки?.GenerateExternalSids();
            }

            Контракт?.GenerateExternalIds();
        }

        /// <summary>
        /// Проверяет, что закупка является малым объемом упрощенного способа по 223-ФЗ
        /// </summary>
        public virtual bool МалыйОбъемПо223ФЗ =>
            СпособЗакупки?.Закон == Закон.ФЗ_223 &&
            СпособЗакупки.ТипРазмещения == ТипРазмещения.МалыйОбъем;

        /// <summary>
        /// Информация о неограниченном/ограниченном круге участников для 223-ФЗ.
        /// ВАЖНО! Закупки из рамочных договоров, не работать с null.
        /// </summary>
        public virtual УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ? УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ =>
            ExplicitSpecifiedПланированиеЗакупки?.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ
            // из-за null значения УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ, проверка на ??
            ?? Контракт?.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ;

        /// <summary>
        /// Возвращает все платежные реквизиты. Основное предназначение метода в валидации.
        /// </summary>
        /// <returns></returns>
        public virtual IList<ПлатежныеРеквизитыValue> GetПлатежныеРеквизиты()
        {
            // Gathers the payment details of six security and documentation slots in fixed order.
            // A null parent or null detail yields null, and `x?.IsValid() ?? false` drops both
            // nulls and invalid details, so the result is never null but may be empty.
            return
            (
                from x in
                    new[]
                    {
                        ExplicitSpecifiedПланированиеЗакупки?.КонкурснаяДокументация?.ПлатежныеРеквизиты,
                        ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеГарантии?.ПлатежныеРеквизиты,
                        ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеЗаявок?.ПлатежныеРеквизиты,
                        ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеИсполненияКонтракта?.ПлатежныеРеквизиты,
                        ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеОбслуживания?.ПлатежныеРеквизиты,
                        ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеПоставки?.ПлатежныеРеквизиты
                    }
                where x?.IsValid() ?? false
                select x
            ).ToList();
        }

        /// <summary>
        /// Завершенность исполнения закупки
        /// </summary>
        /// <returns></returns>
        public virtual bool? GetИсполнениеЗавершено() => контракт?.GetИсполнениеЗавершено();

        /// <summary>
        /// Publication year used for filtering and cached in Cache_ДатаПубликацииГод; null when the
        /// source date is missing.
        /// </summary>
        public virtual int? ДатаПубликацииГод
        {
            get
            {
                // Обработка прямых договоров
                if (ЕдинственныйПоставщикHelper.IsПрямойДоговор(this))
                {
                    // For a direct contract the conclusion year of the contract is used instead of
                    // the notice date; the result is null only when there is no contract.
                    return Контракт?.ДатаЗаключения.Year;
                }

                // All other procurements use the planning stage's publication date; no planning
                // stage or no date gives null.
                return ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации?.Year;
            }
        }

        // - конструкторы -

        /// <summary>
        /// Конструктор закупки с указанием способа закупки, заказчика и этапа планирования
        /// </summary>
        public Закупка(СпособЗакупки способЗакупки, Заказчик заказчик, ПланированиеЗакупки планированиеЗакупки)
            : this()
        {
            // The constructor writes fields directly and does not call PropagateParent, so the
            // planning stage's parent link is set only when Denormalize runs later.
            Заказчик = заказчик;
            this.способЗакупки = способЗакупки;
            SetExplicitSpecifiedПланированиеЗакупки(планированиеЗакупки);
        }

        /// <summary>
        /// Конструктор закупки с указанием способа закупки, заказчика и контракта
        /// </summary>
        public Закупка(СпособЗакупки способЗакупки, Заказчик заказчик, Контракты.Контракт контракт)
            : this()
        {
            Заказчик = заказчик;
            this.способЗакупки = способЗакупки;
            SetКонтракт(контракт);
        }

        /// <summary>
        /// Конструктор закупки с указанием способа закупки и заказчика
        /// </summary>
        public Закупка(СпособЗакупки способЗакупки, Заказчик заказчик)
            : this()
        {
            Заказчик = заказчик;
            this.способЗакупки = способЗакупки;
        }

        /// <summary>
        /// Конструктор закупки с указанием способа закупки, основания заключения к ЕС, заказчика и этапа планирования
        /// </summary>
        public Закупка(СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП, Заказчик заказчик, ПланированиеЗакупки планированиеЗакупки)
            : this(способЗакупки, заказчик, планированиеЗакупки)
        {
            // The single-supplier basis is set after the chained constructor has assigned the
            // customer, method and planning stage.
            this.основаниеЗаключенияКонтрактаЕП = основаниеЗаключенияКонтрактаЕП;
        }

        /// <summary>
        /// Конструктор закупки с указанием способа закупки, основания заключения к ЕС, заказчика и контракта
        /// </summary>
        public Закупка(СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП, Заказчик заказчик, Контракты.Контракт контракт) : this(способЗакупки, заказчик, контракт)
        {
            this.основаниеЗаключенияКонтрактаЕП = основаниеЗаключенияКонтрактаЕП;
        }

        /// <summary>
        /// Конструктор закупки с указанием только способа закупки - по сути недостаточно полная закупка, используется преимущественно для заполнения из xml
        /// дэфолтной закупки
        /// </summary>
        /// <param name="способ">Способ закупки</param>
        public Закупка(СпособЗакупки способ)
        {
            // This constructor does not chain to the parameterless one, but field initialisers
            // still run, so the collections exist while the customer, planning and contract stay
            // null.
            способЗакупки = способ;
        }

        /// <summary>
        /// Сброс ссылок на закупку и этап планирования в поставках
        /// </summary>
        public virtual void КаскадноеУдалениеСсылокНаПоставку()
        {
            // Execution info comes from the contract; without a contract or execution info nothing
            // is changed.
            var информацияОбИсполнении = Контракт?.ИнформацияОбИсполнении;// Гетер. Подтаскивает информацию об исполнении из контракта.
            if (информацияОбИсполнении != null)
            {
                // Flattens the delivery and payment documents of every execution-info entry, so
                // the comparison below spans the whole contract.
                var поставки = информацияОбИсполнении.SelectMany(x => x.ДокументыОПоставке).ToList();
                var платежи = информацияОбИсполнении.SelectMany(x => x.ДокументыОбОплате).ToList();

                var существующиеидентификаторы = поставки.Select(x => x.Id).ToList();

                // удаление поставок, ненужных в платежках
                foreach (var документОПоставке in платежи
                    .SelectMany(x => x.ДокументыОПоставке)
                    .Where(x => !поставки.Any(y => y.Equals(x)))
                    .ToList())
                {
                    // Every delivery document that a payment references but that is not among the
                    // execution-level delivery documents, compared with Equals, is removed from
                    // each payment's list. The candidate list is materialised first, so the
                    // payment collections are not changed while they are being enumerated.
                    foreach (var документОбОплате in платежи)
                    {
                        документОбОплате.ДокументыОПоставке.Remove(документОПоставке);
                    }
                }
            }
        }

        /// <summary>
        /// Проверяет, что закупка размещается на ЕИС: заполнен Тип размещения = 07 по единственному поставщику (п 4-5 ч.1 стю 93 44-ФЗ)
        /// </summary>
        /// <returns></returns>
        public virtual bool ИзвещениеРазмещаетсяНаЕИС()
        {
            // Only single-supplier procurements can skip publishing; every other placement type
            // returns true.
            if (СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
            {
                // A single-supplier contract concluded on or after the fixed cutoff date is never
                // published; without a contract, or with an earlier one, the helper decides from
                // the basis.
                if (Контракт != null &&
                    Контракт?.ДатаЗаключения >= new DateTime(2019, 8, 1))
                {
                    return false;
                }
                return ЕдинственныйПоставщикHelper.ИзвещениеРазмещаетсяНаЕИСДоАвгуста2019(ОснованиеЗаключенияКонтрактаЕП);
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the cached notifications from five fetchers, maps each to a cache entry, drops
        /// entries the mapper returns as null, and collapses duplicates by content.
        /// </summary>
        public virtual void CalculateКэшированныеУведомления()
        {
            var notifications = new List<Уведомление>();
            // Four of the fetchers receive a type provider that ignores NHibernate proxies; the
            // reporting-deadline fetcher takes no arguments.
            var originalProvider = new OriginalTypeProvider(OriginalTypeProviderGallery.NoNHibernateProxy);
            notifications.AddRange(new УведомленияПоЗакупкеПользовательскиеFetcher(originalProvider).GetУведомления(this).ToList());
            notifications.AddRange(new УведомленияПоЗакупкеРазместитьИзвещениеFetcher(originalProvider).GetУведомления(this).ToList());
            notifications.AddRange(new УведомленияПоЗакупкеСрокЗаверешенияКонтрактаFetcher(originalProvider).GetУведомления(this).ToList());
            notifications.AddRange(new УведомленияПоЗакупкеЭтапПроведенияFetcher(originalProvider).GetУведомления(this).ToList());
            notifications.AddRange(new УведомленияПоСрокамОтчетностиFetcher().GetУведомления(this).ToList());

            // The set uses content equality, so two notifications with equal content become one
            // entry regardless of object identity.
            var calculatedNotifications = new HashSet<КэшУведомлений>(
                notifications.Select(x => MapperКэшУведомленийToУведомление.Map(x)).Where(x => x != null),
                new КэшУведомленийContentEqualityComparer()
            );


            // Old entries whose content is no longer produced are removed, and only computed
            // entries with no content match among the old ones are added. For example, if the old
            // set is {A, B} and the computed set is {B, C}, A is removed, C is added and B stays
            // as the same object.
            var forDelete = КэшированныеУведомления.Where(x => !calculatedNotifications.Contains(x)).ToList();
            var oldNotifications = new HashSet<КэшУведомлений>(КэшированныеУведомления, new КэшУведомленийContentEqualityComparer());
            var forAdd = calculatedNotifications.Where(x => !oldNotifications.Contains(x)).ToList();

            foreach (var notification in forDelete)
            {
                КэшированныеУведомления.Remove(notification);
            }

            foreach (var notification in forAdd)
            {
                КэшированныеУведомления.Add(notification);
            }
        }

        /// <summary>
        /// Пересчитывает кеш закупки и входящих в нее сущностей
        /// </summary>
        public virtual void RecalculateCache()
        {
            // Computes the procurement's own caches first, then asks each part that is present to
            // recompute its caches, then rebuilds notifications, and finally stamps the version;
            // text caches are cut to 1000 characters.
            Cache_СтранаПроизводителя = GetCommaSeparatedСтранаПроизводителя().TrimLength(1000);

            var плановые = GetЗапланированоВыплатитьПоГодамПоЗакупкеExplicitly();
            // JSON is written only when some year has a non-zero amount. For example, {2023: 100,
            // 2024: 50} is serialised, and an empty dictionary stores null.
            Cache_ПланОплатыЗакупкиJson = плановые.Values.Any(x => x != decimal.Zero) ? JsonConvert.SerializeObject(плановые) : null;

            var плановыеКонтрактные = GetЗапланированоВыплатитьПоГодамПоКонтрактуExplicitly();
            Cache_ПланОплатыКонтрактаJson = плановыеКонтрактные.Values.Any(x => x != decimal.Zero) ? JsonConvert.SerializeObject(плановыеКонтрактные) : null;

            var выплаты = GetФактическиОплаченоПоГодамПоДатеДокумента();
            Cache_ОплатыПоДатеОплатыJson = выплаты.Values.Any(x => x != decimal.Zero) ? JsonConvert.SerializeObject(выплаты) : null;

            var переплаты = GetПереплатыПоГодамПоДатеДокумента();
            Cache_ПереплатыПоДатеJson = переплаты.Values.Any(x => x != decimal.Zero) ? JsonConvert.SerializeObject(переплаты) : null;

            var возвраты = GetВозвратыПоГодамПоДатеДокумента();
            Cache_ВозвратыПоДатеJson = возвраты.Values.Any(x => x != decimal.Zero) ? JsonConvert.SerializeObject(возвраты) : null;

            Cache_Антидемпинг = IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры();

            // The specification list is capped at 20 names before the 1000-character trim.
            Cache_СпецификацииCsv = GetCommaSeparatedСпецификации(20).TrimLength(1000);
            Cache_КбкCsv = GetCommaSeparatedКБК().TrimLength(1000);
            Cache_ВидыРасходовCsv = GetCommaSeparatedВидыРасходов().TrimLength(1000);
            Cache_ПодразделенияCsv = GetCommaSeparatedПодразделения().TrimLength(1000);
            Cache_СтатьяCsv = GetSemicolonSeparatedСтатья().TrimLength(1000);
            Cache_КатегорияРасходовCsv = GetCommaSeparatedКатегорияРасходов().TrimLength(1000);
            Cache_ИсточникиФинансированияCsv = GetCommaSeparatedИсточникиФинансирования().TrimLength(1000);

            Cache_ДатаПубликацииГод = ДатаПубликацииГод;

            Cache_ИсполнениеЗавершено = GetИсполнениеЗавершено();

            // Stored as a plain boolean, so it is never null after a refresh even though the
            // property type allows null.
            Cache_ПрямойДоговорИлиМалыйОбъемПо223ФЗ = ПрямойДоговор || МалыйОбъемПо223ФЗ;

            CacheГодАктивности();

            // Each child recomputes its own caches only when it exists; a procurement with neither
            // stage nor contract refreshes only its own fields.
            ExplicitSpecifiedПланированиеЗакупки?.RecalculateCache();
            ExplicitSpecifiedПроведениеЗакупки?.RecalculateCache();
            Контракт?.RecalculateCache();
            CalculateКэшированныеУведомления();
            // The version is stamped only after every cache above has been written.
            UpdateVersion();
        }

        /// <summary>
        /// Clears and refills the existing collection rather than assigning a new one, creating a
        /// list only when the property is null, so a mapped collection keeps its identity.
        /// </summary>
        private void CacheГодАктивности()
        {
            var years = GetГодыАктивности();

            if (Cache_ГодыАктивности == null)
                Cache_ГодыАктивности = new List<ГодАктивностиЗакупки>();
            Cache_ГодыАктивности.Clear();
            years.ToList().ForEach(x =>
            {
                Cache_ГодыАктивности.Add(new ГодАктивностиЗакупки()
                {
                    ActivityYear = x,
                });
            });
        }

        /// <summary>
        /// Вычленяем год действия закупки чтобы использовать в фильтрации
        /// </summary>
        /// <returns></returns>
        private ISet<short> GetГодыАктивности()
        {
            // The set removes duplicate years that come from several sources, so each year appears
            // once in the cache.
            var years = new HashSet<short>();
            // Upper bound for accepted years, taken from the local clock.
            var nowYear = DateTime.Now.Year;

            // Добавляет в список годов значения
            void addYears(IEnumerable<int> yearsToAdd)
            {
                foreach (var yearToAdd in yearsToAdd)
                {
                    addYear(yearToAdd);
                }
            }

            // Преобразует дату в год
            void addDateYear(DateTime? date)
            {
                // A missing date contributes nothing.
                if (!date.HasValue) return;
                addYear(date.Value.Year);
            }


            // Accepts years strictly between 1900 and the current year plus 100. For example, with
            // the current year 2024 the accepted range is 1901 to 2123, and a default date year of
            // 1 is rejected; the bounds also keep the cast to short in range.
            void addYear(int? year)
            {
                if (!year.HasValue) return;
                if (year <= 1900 || year >= nowYear + 100) return;
                years.Add((short)year);
            }

            // Years from the contract cover payments, deliveries, overpayments, refunds,
            // penalties, terminations, write-offs, conclusion date, payment plans, supplementary
            // agreements and execution stages.
            if (контракт != null)
            {
                // Годы на основе документов по оплате
                addYears(контракт.ИнформацияОбИсполнении.SelectMany(z => z.ДокументыОбОплате).Select(документОбОплате => документОбОплате.Дата.Year));

                // Годы на основе документов по поставке
                addYears(контракт.ИнформацияОбИсполнении.SelectMany(z => z.ДокументыОПоставке).Select(x => x.Дата.Year));

                // Годы на основе переплат
                addYears(контракт.ИнформацияОбИсполнении.SelectMany(z => z.Переплаты).Select(x => x.Дата.Year));

                // Годы на основе возвратов переплат
                addYears(контракт.ИнформацияОбИсполнении.SelectMany(z => z.ВозвратыПереплат).Select(x => x.Дата.Year));

                // Годы на основе пеней
                addYears(контракт.ИнформацияОбИсполнении.SelectMany(z => z.Неустойки).SelectMany(x => x.GetActivityDates()).Select(x => x.Year));

                // Годы на основе расторжений
                addYears(контракт.ИнформацияОбИсполнении.Where(x => x.Расторжение != null).Select(z => z.Расторжение.ДатаРасторженияКонтракта.Year));

                // Годы на основе списаний
                addYears(контракт.ИнформацияОбИсполнении.Where(x => x.СписанияНеустойкиШтрафаПени != null && x.СписанияНеустойкиШтрафаПени.ДатаДокумента != null).Select(z => z.СписанияНеустойкиШтрафаПени.ДатаДокумента.Value.Year));
                // Write-offs contribute both the document date and the write-off date, each only
                // when it is set.
                addYears(контракт.ИнформацияОбИсполнении.Where(x => x.СписанияНеустойкиШтрафаПени != null && x.СписанияНеустойкиШтрафаПени.ДатаСписания != null).Select(z => z.СписанияНеустойкиШтрафаПени.ДатаСписания.Value.Year));

                // Годы на основе даты заключения контракта
                addDateYear(контракт.ДатаЗаключения);

                // Годы на основе срока действия
                addYears(контракт.ExplicitSpecifiedПланОплаты.Select(x => x.Год));


                // Годы на основе доп.соглашений
                addYears(контракт.ДопСоглашения.Select(x => x.ДатаЗаключения.Year));

                //Годы на основе этапов исполнения
                if (контракт.ЭтапыИсполнения.Any())
                {
                    // Only stages with both a start and an end date count, and every year between
                    // the earliest start and the latest end is added.
                    var значащиеЭтапы = контракт.ЭтапыИсполнения.Where(x => x.StartDate != null && x.EndDate != null).ToList();
                    if (значащиеЭтапы.Any())
                    {
                        // The range is clamped to 2014 through 2050. For example, stages running
                        // from 2012 to 2016 and from 2015 to 2017 add 2014, 2015, 2016 and 2017;
                        // when the clamped start is after the end, the loop adds nothing.
                        int годВвода = Math.Max(2014, значащиеЭтапы.Min(x => x.StartDate.Value.Year));
                        int годВывода = Math.Min(2050, значащиеЭтапы.Max(x => x.EndDate.Value.Year));
                        for (int iGod = годВвода; iGod <= годВывода; iGod++)
                        {
                            addYear(iGod);
                        }
                    }
                }
            }

            // Годы на основе проведения закупок
            if (ExplicitSpecifiedПроведениеЗакупки != null)
            {
                // The conduct date contributes when the conduct stage exists and has a date.
                addDateYear(ExplicitSpecifiedПроведениеЗакупки.ДатаПроведения);
            }

            // Годы на основе планирования закупки
            if (ExplicitSpecifiedПланированиеЗакупки != null)
            {
                // For direct contracts the notice publication date is skipped; their year comes
                // from the contract or from the creation-date fallback below.
                if (!ПрямойДоговор)
                {
                    addDateYear(ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации);
                }


                // Planning payment-plan years are added whatever the procurement method.
                addYears(ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Select(x => x.Год));
            }

            // Single-supplier procurements with a specified placement case, a planning stage and
            // no contract take the year of the entity creation time converted to local time; a
            // null creation time adds nothing.
            if (способЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик &&
                способЗакупки?.СлучайРазмещения != СлучайРазмещения.НеУказан &&
                контракт == null &&
                explicitSpecifiedПланированиеЗакупки != null
                )
            {//для прямых договоров при просмотре в списках при создании из веб изначально ставим год на основе даты создания
                addDateYear(EntityCreationUtc?.ToLocalTime());
            }

            return years;
        }

        // - методы -

        private void UpdateVersion()
        {
            // Records which cache algorithm produced the current cached values.
            CacheAlgorithmVersion = VersionInfo.VersionInfo.ЗакупкаCacheAlgorithmVersion;
        }

        /// <summary>
        /// Донный метод для получения списка спецификаций закупки (из разных сущностей по состоянию закупки)
        /// </summary>
        /// <returns></returns>
        public virtual IEnumerable<Спецификация> GetСпецификации()
        {
            // Without a contract the specifications come from ПланированиеЗакупки. With a contract
            // they come from the contract only, even if the planning stage has its own, and any
            // item that is not a Спецификация becomes null through the `as` cast.
            if (Контракт == default)
            {
                return ПланированиеЗакупки.GetСпецификации();
            }
            return Контракт.Спецификации.Select(x => x as Спецификация);
        }

        /// <summary>
        /// Проведение закупки 
        /// Если не указан этап проведения необходимо использовать MockПроведениеЗакупки.
        /// Это поможет избежать NullReferenceException.
        /// </summary>
        /// <returns>данные проведения закупки</returns>
        public virtual IПроведениеЗакупки ПроведениеЗакупки
        {
            get
            {
                // Never returns null: an explicit conduct stage comes first, then an object built
                // from this procurement when a contract exists, otherwise a NullПроведениеЗакупки.
                // The last two are created anew on each call.
                if (ExplicitSpecifiedПроведениеЗакупки != default)
                {
                    return ExplicitSpecifiedПроведениеЗакупки;
                }

                if (контракт != default)
                {
                    return new MockПроведениеЗакупки(this);
                }

                return new NullПроведениеЗакупки();
            }
        }

        /// <summary>
        /// Получить физическую имлементацию этапа планирования.
        /// Возвращает <see cref="ExplicitSpecifiedПланированиеЗакупки"/> если она задана. В противном случае генерирует макет <see cref="MockПланированиеЗакупки"/> из <see cref="Контракт"/>.
        /// Нельзя использовать <see cref="ExplicitSpecifiedПланированиеЗакупки"/> напрямую, поскольку экземпляр может быть <value>null</value>. Это может привести к ошибохам многих типов.
        /// </summary>
        [Obsolete("Использовать ExplicitSpecifiedПланированиеЗакупки или EnsureExplicitSpecifiedПланированиеЗакупки()")]
        public virtual IПланированиеЗакупки ПланированиеЗакупки
        {
            get
            {
                // Never returns null. Without an explicit stage it builds a new
                // MockПланированиеЗакупки from the contract and the expected spending date on
                // every call; that date reads ПланированиеЗакупки only after confirming the
                // explicit stage is set, so the two getters do not recurse.
                if (ExplicitSpecifiedПланированиеЗакупки != default)
                {
                    return ExplicitSpecifiedПланированиеЗакупки;
                }
                return new MockПланированиеЗакупки(Контракт, ПредполагаемаяДатаРасходованияСредств);
            }
        }

        /// <summary>
        /// Получить сумму, запланированную к выплате в БЮДЖЕТЕ УКАЗАННОГО ГОДА
        /// </summary>
        public virtual decimal GetЗапланированоВыплатитьСУчетомКонтрактаВГоду(int год) => Контракты.ФинансовыеПоказателиCalculator
            .ПоФактическойОплате(this).GetПоказателиПланаОплатЗакупкиСЗаменойНаПланОплатКонтракта()
            .Where(y => y.ФинансовоеИзмерение.Период.Year == год)
            .Sum(x => x.Сумма);


        /// <summary>
        /// Получить сумму, запланированную к выплате в БЮДЖЕТЕ УКАЗАННОГО ГОДА
        /// </summary>
        public virtual decimal GetЗапланированоВыплатитьВГодуПоЗакупкеExplicitly(int год) => Контракты.ФинансовыеПоказателиCalculator
            .ПоФактическойОплате(this).GetПоказателиПланаОплатЗакупокExplicit()
            .Where(y => y.ФинансовоеИзмерение.Бюджет == год).Sum(x => x.Сумма);

        /// <summary>
        /// Groups planning payment indicators by budget year, drops years of 0 or below and years
        /// whose total is zero. For example, (2023, 100), (2023, −100), (2024, 50) and (0, 30) give
        /// {2024: 50}.
        /// </summary>
        public virtual IDictionary<int, decimal> GetЗапланированоВыплатитьПоГодамПоЗакупкеExplicitly() => Контракты.ФинансовыеПоказателиCalculator
            .ПоФактическойОплате(this).GetПоказателиПланаОплатЗакупокExplicit()
            .GroupBy(y => y.ФинансовоеИзмерение.Бюджет).Where(x => x.Key > 0)
            .Select(x => new ValueTuple<int, decimal>(x.Key, x.Sum(xx => xx.Сумма)))
            .Where(x => x.Item2 != decimal.Zero)
            .ToDictionary(x => x.Item1, x => x.Item2);

        /// <summary>
        /// Same grouping as the planning variant, applied to the contract's payment-plan
        /// indicators.
        /// </summary>
        public virtual IDictionary<int, decimal> GetЗапланированоВыплатитьПоГодамПоКонтрактуExplicitly() => Контракты.ФинансовыеПоказателиCalculator
            .ПоФактическойОплате(this).GetПоказателиПланаОплатПоКонтрактамExplicit()
            .GroupBy(y => y.ФинансовоеИзмерение.Бюджет).Where(x => x.Key > 0)
            .Select(x => new ValueTuple<int, decimal>(x.Key, x.Sum(xx => xx.Сумма)))
            .Where(x => x.Item2 != decimal.Zero)
            .ToDictionary(x => x.Item1, x => x.Item2);



        /// <summary>
        /// Groups by the calendar year of each payment document's date; a missing contract or an
        /// empty list gives an empty dictionary, never null.
        /// </summary>
        public virtual IDictionary<int, decimal> GetФактическиОплаченоПоГодамПоДатеДокумента()
        {
            var docs = контракт?.GetДокументыОбОплате();

            if (docs == null || !docs.Any())
            {
                return new Dictionary<int, decimal>();
            }

            return docs
                .GroupBy(y => y.Дата.Year).Where(x => x.Key > 0)
                .Select(x => new ValueTuple<int, decimal>(x.Key, x.Sum(xx => (decimal)xx.ФактическиОплачено)))
                .Where(x => x.Item2 != decimal.Zero)
                .ToDictionary(x => x.Item1, x => x.Item2);
        }

        /// <summary>
        /// Overpayments grouped by document year, with the same empty-input and zero-sum rules as
        /// the payment variant.
        /// </summary>
        public virtual IDictionary<int, decimal> GetПереплатыПоГодамПоДатеДокумента()
        {
            var docs = контракт?.GetПереплаты();

            if (docs == null || !docs.Any())
            {
                return new Dictionary<int, decimal>();
            }

            return docs
                .GroupBy(y => y.Дата.Year).Where(x => x.Key > 0)
                .Select(x => new ValueTuple<int, decimal>(x.Key, x.Sum(xx => xx.Сумма)))
                .Where(x => x.Item2 != decimal.Zero)
                .ToDictionary(x => x.Item1, x => x.Item2);
        }

        /// <summary>
        /// Refunds grouped by document year, with the same empty-input and zero-sum rules.
        /// </summary>
        public virtual IDictionary<int, decimal> GetВозвратыПоГодамПоДатеДокумента()
        {
            var docs = контракт?.GetВозвраты();

            if (docs == null || !docs.Any())
            {
                return new Dictionary<int, decimal>();
            }

            return docs
                .GroupBy(y => y.Дата.Year).Where(x => x.Key > 0)
                .Select(x => new ValueTuple<int, decimal>(x.Key, x.Sum(xx => xx.Сумма)))
                .Where(x => x.Item2 != decimal.Zero)
                .ToDictionary(x => x.Item1, x => x.Item2);
        }

        /// <summary>
        /// Filters payment documents by their budget year rather than their date, so the total can
        /// differ from the date-grouped dictionary for the same year.
        /// </summary>
        public virtual decimal GetФактическиОплаченоВГодуПоИспользуемомуБюджету(int год) => Контракт
            .With(x => x.GetДокументыОбОплате())
            .WithEnumerable()
            .Where(x => x.Бюджет == год)
            .Sum(x => (decimal)x.ФактическиОплачено);

        /// <summary>
        /// Получить сумму, запланированную к выплате в КОНТРАКТЕ УКАЗАННОГО ГОДА
        /// </summary>
        public virtual decimal GetЗапланированоВыплатитьВГодуПоКонтрактуExplicitly(int год) => Контракты.ФинансовыеПоказателиCalculator
            .ПоФактическойОплате(this).GetПоказателиПланаОплатПоКонтрактамExplicit()
            .Where(y => y.ФинансовоеИзмерение.Бюджет == год).Sum(x => x.Сумма);


        // ReSharper disable once OptionalParameterHierarchyMismatch
        /// <summary>
        /// Упрощенная реализация метода получения списка кбк в закупке, используется в Системе планирования.
        /// </summary>
        /// <param name="all">true - выводит абсолютно все кбк, false - удаляет все дубликаты по <see cref="КБКEqualityComparer"/></param>
        /// <returns></returns>
        public virtual IEnumerable<КБК> GetКБКList(bool all = false)
        {
            // Starts with the planning stage's codes, or an empty sequence when there is no stage,
            // and is evaluated lazily.
            var result = ExplicitSpecifiedПланированиеЗакупки != default(ПланированиеЗакупки)
                ? ExplicitSpecifiedПланированиеЗакупки.GetКБКList(all)
                : Enumerable.Empty<КБК>();

            if (Контракт != default(Контракты.Контракт))
            {
                // Union always removes duplicates: with all set to true it uses the default
                // equality of КБК, otherwise КБКEqualityComparer.
                result = result.Union(Контракт.GetКБКList(all), all ? null : new КБКEqualityComparer());
            }

            return result;
        }

        /// <summary>
        /// Merges articles from the planning payment plans, the contract payment plans and the
        /// payment documents; a missing source counts as empty, and duplicates and nulls are
        /// removed.
        /// </summary>
        public virtual IEnumerable<Статья> GetAllСтатьи()
        {
            return
                    ((
                        from пп in ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты ?? Enumerable.Empty<ПланОплатыЗакупки>()
                        select пп.Статья
                    )
                    .Concat(
                        from пк in Контракт?.ExplicitSpecifiedПланОплаты ?? Enumerable.Empty<ПланОплатыКонтракта>()
                        select пк.Статья
                    )
                    .Concat(
                        from пр in Контракт?.GetДокументыОбОплате() ?? Enumerable.Empty<ДокументОбОплате>()
                        select пр.Статья
                    ))
                    .Distinct()
                    .Where(x => x != null);
        }

        /// <summary>
        /// Same three sources and the same duplicate and null removal as GetAllСтатьи, applied to
        /// subdivisions.
        /// </summary>
        public virtual IEnumerable<Подразделение> GetAllПодразделения()
        {
            return
                    ((
                        from пп in ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты ?? Enumerable.Empty<ПланОплатыЗакупки>()
                        select пп.Подразделение
                    )
                    .Concat(
                        from пк in Контракт?.ExplicitSpecifiedПланОплаты ?? Enumerable.Empty<ПланОплатыКонтракта>()
                        select пк.Подразделение
                    )
                    .Concat(
                        from пр in Контракт?.GetДокументыОбОплате() ?? Enumerable.Empty<ДокументОбОплате>()
                        select пр.Подразделение
                    ))
                    .Distinct()
                    .Where(x => x != null);
        }

        // ReSharper disable once RedundantNameQualifier
        public virtual IEnumerable<ИсточникФинансирования> GetИсточникФинансированияList()
        {
            // Reads through ПланированиеЗакупки, so a procurement with only a contract still gets
            // planning-side values derived from that contract.
            var result = ПланированиеЗакупки.GetИсточникФинансированияList();

            if (Контракт != default(Контракты.Контракт))
            {
                result = result.Union(Контракт.GetИсточникФинансированияList());
            }

            return result.Distinct();
        }

        public virtual IEnumerable<КатегорияРасходов> GetКатегорияРасходовList()
        {
            // Planning categories are materialised into a list so the contract's can be appended
            // before duplicates are removed.
            var result = ПланированиеЗакупки.GetКатегорияРасходовList().ToList();

            if (Контракт != default(Контракты.Контракт))
            {
                result.AddRange(Контракт.GetКатегорияРасходовList());
            }

            return result.Distinct();
        }

        /// <summary>
        /// Возвращает коды кбк, элементов, разделенных запятой (используется в веб форме).
        /// </summary>
        /// <summary>
        /// ИКЗ для прямых договоров есть в контракте, для других способов закупки - в закупке
        /// </summary>
        public static string GetИКЗ(string иКЗДляПрямогоДоговора, string иКЗИзвещения)
        {
            // Only null or empty counts as missing here, so a whitespace-only direct-contract code
            // is returned as is. For example, ("", "X") gives "X", while the ИКЗ property treats
            // whitespace as missing.
            if (!string.IsNullOrEmpty(иКЗДляПрямогоДоговора))
            {
                return иКЗДляПрямогоДоговора;
            }

            return иКЗИзвещения;
        }

        /// <summary>
        /// Takes each distinct code once, in first-seen order, joined with ", ".
        /// </summary>
        public virtual string GetCommaSeparatedКБК() => ItemsToStringBuilder.Build(x1 => x1, this.GetКБКList().Select(x2 => x2.Код).Distinct(), ", ");

        /// <summary>
        /// Возвращает коды видов расходов элементов, разделенных запятой (используется в веб форме).
        /// </summary>
        public virtual string GetCommaSeparatedВидыРасходов() => ItemsToStringBuilder.Build(x1 => x1, this.GetКБКList().Select(x2 => x2.ВидРасхода).Distinct(), ", ");

        /// <summary>
        /// Возвращает коды элементов, разделенных запятой (используется в веб форме).
        /// </summary>
        public virtual string GetCommaSeparatedПодразделения() => ItemsToStringBuilder.Build(x1 => x1, GetСпецификации().Select(x2 => x2.Подразделение).Distinct(), ", ");

        /// <summary>
        /// Возвращает статьи, элеменов, разделённых точкой с запятой
        /// </summary>
        public virtual string GetSemicolonSeparatedСтатья() => ItemsToStringBuilder.Build(x1 => x1, GetAllСтатьи(), "; ");

        /// <summary>
        /// Возвращает категории расходов, элементов, разделенных запятой (используется в веб форме).
        /// </summary>
        public virtual string GetCommaSeparatedКатегорияРасходов() => ItemsToStringBuilder.Build(x1 => x1, GetКатегорияРасходовList().Distinct(), ", ");

        /// <summary>
        /// Возвращает коды элементов, разделенных запятой (используется в веб форме).
        /// </summary>
        public virtual string GetCommaSeparatedИсточникиФинансирования() => ItemsToStringBuilder.Build(x1 => x1, GetИсточникФинансированияList().Where(x => x != default(ИсточникФинансирования)), ", ");

        /// <summary>
        /// Возвращает экономию, если она есть
        /// </summary>
        public virtual decimal? СуммаЭкономии
        {
            // Null without a contract. Otherwise the initial maximum price minus the initial
            // contract sum; for example, 1,000,000 − 900,000 gives 100,000, and the result is
            // negative when the contract exceeds the price.
            get
            {
                if (Контракт == default(Контракты.Контракт))
                {
                    return default(decimal?);
                }

                return ПланированиеЗакупки.CalculateНМЦК() - Контракт.GetНачальнаяСуммаКонтракта();
            }
        }

        /// <summary>
        /// Получить прикрепленные файлы
        /// </summary>
        public virtual ICollection<ПрикрепленныйФайлВЗакупке> ПрикрепленныеФайлы
        {
            // The setter accepts any collection, including null; Validate checks this collection
            // for null before enumerating it.
            get { return прикрепленныеФайлы; }
            set { прикрепленныеФайлы = value; }
        }

        /// <summary>
        /// Пользовательские уведомления введенные урядником
        /// </summary>
        public virtual ICollection<ПользовательскоеУведомление> ПользовательскиеУведомления
        {
            get { return пользовательскиеУведомления; }
            set { пользовательскиеУведомления = value; }
        }

        /// <summary>
        /// Вычисленные уведомления
        /// </summary>
        [NonDumped]
        public virtual ICollection<КэшУведомлений> КэшированныеУведомления
        {
            get { return кэшированныеУведомления; }
            set { кэшированныеУведомления = value; }
        }
        
        /// <summary>
        /// Метод Валидации для Клиента и сервера по умолчанию для формы.
        /// </summary>
        public virtual ValidationResult Validate() => Validate(ValidationPurpose.FormValidation, PurchasePart.Все);

        /// <summary>
        /// Основной метод валидации для закупки, обязательно все основные методы валидации помещать туда.
        /// </summary>
        public virtual ValidationResult Validate(ValidationPurpose validationPurpose, PurchasePart purchasePart)
        {
            // Validation calls Denormalize first, so it changes the entity by restoring parent
            // links and syncing the quantity flag. Findings go either into the general result or
            // into contractResult, which holds notice-level findings and is merged at the end.
            Denormalize();
            var result = new ValidationResult();
            var contractResult = new ValidationResult();
            // A missing method or an unspecified law produces a warning, but only a null method
            // stops validation; an unspecified law goes on to the checks below.
            if (способЗакупки == default(СпособЗакупки) || способЗакупки.Закон == Закон.НеУказан)
            {
                result.AddWarning("Не указан способ закупки");

                if (СпособЗакупки == default(СпособЗакупки))
                {
                    return result;
                }
            }

            var способРазме = СпособЗакупки.ТипРазмещения;

            // The checks in this block run for every law except 223-FZ.
            if (способЗакупки.Закон != Закон.ФЗ_223)
            {
                if (ExplicitSpecifiedПланированиеЗакупки == default && Контракт == default)
                {
                    result.AddWarning("Требуется указать либо этап планирования либо контракт");
                }

                // A conduct stage without a planning stage is flagged unless the placement is
                // single-supplier.
                if (ExplicitSpecifiedПланированиеЗакупки == default && ExplicitSpecifiedПроведениеЗакупки != default && способРазме != ТипРазмещения.ЕдинственныйПоставщик)
                {
                    contractResult.AddWarning("Этап проведения должен быть указан вместе с этапом планирования");
                }

                if (this.Заказчик == default(Заказчик))
                {
                    result.AddError("Заказчик не указан");
                }

                // Compares this procurement with the planning stage's re-placed procurement
                // reference to catch a self-reference.
                if (purchasePart.ВыбраноИзвещение() && ExplicitSpecifiedПланированиеЗакупки != default &&
                    Equals(this, ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка))
                {
                    contractResult.AddError("В качестве повторно размещаемой закупки указана текущая закупка");
                }

                if (purchasePart.ВыбраноИзвещение() && ExplicitSpecifiedПланированиеЗакупки != default)
                {//в 9 вкладке
                    // For single-supplier and small-volume placements, the contract's initial sum
                    // must equal the planning stage's initial maximum price; a mismatch is a
                    // warning.
                    if (способРазме == ТипРазмещения.ЕдинственныйПоставщик ||
                        способРазме == ТипРазмещения.МалыйОбъем)
                    {
                        if (Контракт != null &&
                            Контракт.GetНачальнаяСуммаКонтракта() != ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК())
                        {
                            result.AddWarning("Для закупок у единственного поставщика начальная цена закупки должна совпадать с суммой договора");
                        }
                    }
                }
                if (purchasePart.ВыбраноИзвещение() && ExplicitSpecifiedПланированиеЗакупки != default)
                {//в 9 вкладке
                    if (ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования != null)//не на форме
                        if (ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.СМПиСОНО ?? false)
                        {//при СМП
                            // The price limit for small-business procurements is checked against
                            // the planning stage's calculated initial maximum price; 20,000,001
                            // triggers the warning and 20,000,000 does not.
                            if (ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() > 20000000)
                            {
                                contractResult.AddWarning("Цена закупки у СМП не может превышать 20 млн.руб, согласно п. 1 ч. 1 ст.30 44-ФЗ.");
                            }

                            if (ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.ПриоритетПривлекающимСМП ?? false)
                            {
                                contractResult.AddWarning("Требование о привлечении субподрядчиков из числа СМП является избыточным при установленном ограничении закупки у СМП. Установите что-то одно.");
                            }
                        }
                }

                // Flags a contract attached to a procurement whose conduct stage says no contract
                // will be concluded, only when both the conduct and contract parts are selected.
                if (purchasePart.ВыбраноПроведение() && purchasePart.ВыбранКонтракт() && ExplicitSpecifiedПроведениеЗакупки != null &&
                    ExplicitSpecifiedПроведениеЗакупки.КонтрактТочноНеБудетЗаключен && Контракт != null)
                {
                    result.AddWarning("По результату проведения закупки контракт не будет заключен, но к закупке прикреплен контракт.");
                }

                if (ПрикрепленныеФайлы != default)
                {
                    foreach (var файл in ПрикрепленныеФайлы)
                    {
                        // Each attached file's findings are copied into the general result with a
                        // common prefix.
                        result.AddFromAnotherValidationResult(файл.Validate(), "Один из документов не валиден: ");
                    }
                }

                if (purchasePart.ВыбраноИзвещение() && ИнформацияОбИнтеграцииСООС != null &&
                    !string.IsNullOrEmpty(ИнформацияОбИнтеграцииСООС.РеестровыйНомер))
                {
                    // The registry number must consist of exactly `length` digits, with no other
                    // characters; for example, a 19-digit string passes and a string with a letter
                    // or one digit too few fails.
                    int length = 19;
                    if (способЗакупки?.Закон == Закон.ФЗ_223)
                    {
                        length = 11;
                    }

                    var регулярка = new Regex(@"^\d{" + length.ToString() + "}$");
                    if (!регулярка.IsMatch(ИнформацияОбИнтеграцииСООС.РеестровыйНомер))
                    {
                        contractResult.AddWarning($"Реестровый номер закупки должен состоять из {length} цифр");
                    }
                }

                // A cancelled procurement should carry neither a conduct result nor, below, a
                // contract.
                if (purchasePart.ВыбраноПроведение() && ЗакупкаОтменена && ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения != null)
                {
                    contractResult.AddWarning("Закупка имеет статус 'Отменена', но в ней присутствует информация о проведении");
                }

                if (purchasePart.ВыбранКонтракт() && ЗакупкаОтменена && Контракт != null)
                {
                    result.AddWarning("Закупка имеет статус 'Отменена', но у нее есть заключенный контракт");
                }

                if (purchasePart.ВыбранКонтракт() && Контракт != null)
                {
                    // When the basis requires a natural-person supplier, at least one of the
                    // contract's suppliers must have that organisation type.
                    if (СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик && ЕдинственныйПоставщикHelper.ЗаключаетсяСФизическимЛицом(ОснованиеЗаключенияКонтрактаЕП))
                    {
                        if (!Контракт.Поставщики.Any(x => x.ТипОрганизации == ТипОрганизацииПоставщика.ФизическоеЛицо))
                        {
                            result.AddWarningFormat("Согласно п. {0} ч. 1 ст. 93 закона 44-ФЗ контракт заключается с физическим лицом. Укажите другого поставщика или измените тип у выбранного поставщика.", ЕдинственныйПоставщикHelper.GetНомерПункта(ОснованиеЗаключенияКонтрактаЕП));
                        }
                    }
                }

                // User notifications are validated even when the collection is null, since
                // WithEnumerable is used to enumerate it.
                foreach (var уведомление in ПользовательскиеУведомления.WithEnumerable())
                {
                    result.AddFromAnotherValidationResult(уведомление.Validate());
                }

                var forCheck = ExplicitSpecifiedПланированиеЗакупки;
                // The object-type check is skipped for medicine procurements.
                if (purchasePart.ВыбраноИзвещение() && forCheck != default && !forCheck.ЗакупкаСЛекарствами())
                {
                    var specifications = forCheck.GetСпецификации();
                    if (specifications != default)
                    {
                        // На форме есть тайтл "тип объекта закупки указать для позиций: x, y, ..."
                        // Поэтому сообщение такое
                        var notFill = specifications
                            .Where(x => x.ТипОбъектаЗакупки == ТипОбъектаЗакупки.НеВыбрано)
                            .Select(x => x.GetShortName())
                            .ToList();

                        // Lists the short names of specifications without an object type; this is
                        // an error when exporting to the register and a warning otherwise.
                        if (notFill.Count > 0)
                            contractResult.AddItem(
                                "Укажите тип объекта закупки для позиций: " + string.Join(", ", notFill),
                                validationPurpose == ValidationPurpose.ExportToEis
                                    ? ValidationResult.ErrorType.Error
                                    : ValidationResult.ErrorType.Warning);
                    }
                }
                // ПроведениеЗакупки is never null, so this always runs within the non-223 block,
                // even without an explicit conduct stage.
                contractResult.AddFromAnotherValidationResult(ПроведениеЗакупки.Validate());
            }


            // Planning-stage validation runs for any law, including 223-FZ, when the notice part
            // is selected and a method is set.
            if (purchasePart.ВыбраноИзвещение() && ExplicitSpecifiedПланированиеЗакупки != default && способЗакупки != null)
            {
                contractResult.AddFromAnotherValidationResult(ExplicitSpecifiedПланированиеЗакупки.Validate(validationPurpose, способЗакупки));
            }

            if (purchasePart.ВыбраноИзвещение())
            {
                // Each planning specification is checked against the method and the
                // single-supplier basis; a missing planning stage yields no items.
                foreach (var средства in (ExplicitSpecifiedПланированиеЗакупки?.GetСпецификации()).WithEnumerable())
                {
                    contractResult.AddFromAnotherValidationResult(средства.Validate(способЗакупки, основаниеЗаключенияКонтрактаЕП));
                }
            }

            // The price comparison applies only to competitive placements that have been conducted
            // with a result that leads to a contract.
            if (purchasePart.ВыбранКонтракт() && ExplicitSpecifiedПланированиеЗакупки != default && Контракт != default
                && способРазме != ТипРазмещения.ЕдинственныйПоставщик && способРазме != ТипРазмещения.МалыйОбъем && this.ПроведениеЗакупки.Проведена)
            {
                if (this.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком ||
                    this.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСПобедителем ||
                    this.ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником)
                {
                    // For example, an initial maximum price of 500 and a contract sum of 600 gives
                    // the warning; equal amounts do not.
                    if (ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() < Контракт.GetНачальнаяСуммаКонтракта())
                    {
                        result.AddWarning("Сумма контракта выше начальной максимальной цены закупки");
                    }
                }
            }




            if (purchasePart.ВыбранКонтракт() && Контракт != default)
            {
                // Contract findings are prefixed so they can be told apart in the merged result.
                result.AddFromAnotherValidationResult(ValidateКонтракт(validationPurpose, способЗакупки), "Контракт: ");

                // True only when the planning stage's preferences exist and include the
                // foreign-goods ban.
                var запретНаИностранныеТовары = ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования != null
                    && ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребования.ЗапретНаИностранныеТовары;

                //Валидируем отдельно, т.к. полностью валидация закупки будет вызвана на клиентской стороне, а тут только заданные части
                foreach (var спецификацияКонтракта in Контракт.Спецификации)
                {
                    result.AddFromAnotherValidationResult(спецификацияКонтракта.Validate(способЗакупки, основаниеЗаключенияКонтрактаЕП));

                    // Under the foreign-goods ban, each goods specification outside 223-FZ needs
                    // at least one country of origin.
                    if (СпособЗакупки?.Закон != Закон.ФЗ_223 && запретНаИностранныеТовары
                        && спецификацияКонтракта.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар)
                    {
                        if (спецификацияКонтракта.СтраныПроизводителяТовара == null || спецификацияКонтракта.СтраныПроизводителяТовара.Count == 0)
                        {
                            result.AddWarning("Требуется указать страну происхождения товара в спецификациях контракта, так как установлен запрет на иностранные товары.");
                        }
                    }
                }
            }

            // The security validators run only for 44-FZ auctions and contests; the
            // performance-security validator returns a notice-level part and a general part, which
            // are merged separately.
            if (purchasePart.ВыбраноИзвещение() && CheckОбеспечение(this))
            {
                contractResult.AddFromAnotherValidationResult(ValidateОбеспечениеЗаявок(this));

                var validateОбеспечениеИсполнения = ValidateОбеспечениеИсполнения(this);
                contractResult.AddFromAnotherValidationResult(validateОбеспечениеИсполнения.contractResult);
                result.AddFromAnotherValidationResult(validateОбеспечениеИсполнения.noticeResult);
            }

            // Notice-level findings are merged only when the notice part is selected. When a
            // contract exists only their errors are kept and their warnings dropped; without a
            // contract everything is merged.
            if (purchasePart.ВыбраноИзвещение())
            {
                if (Контракт != null)
                    result.AddFromAnotherValidationResult(contractResult.Errors, "");
                else
                    result.AddFromAnotherValidationResult(contractResult);
            }


            return result;
        }

        /// <summary>
        /// При изменении реквизитов (например уд этапа планирования) восстанавливает поля Parent (а в будущем, возможно, и что-нибудь еще)
        /// </summary>
        private void PropagateParent()
        {
            // Re-points the planning stage and contract at this procurement after either was
            // replaced; the conduct stage gets its link in its own setter.
            explicitSpecifiedПланированиеЗакупки?.SetParent(this);
            контракт?.SetParent(this);
        }

        public virtual void DenormalizeAndCache()
        {
            // Denormalize runs first so the caches read the synced flag and parent links.
            Denormalize();
            RecalculateCache();
        }

        /// <summary>
        /// Загоняет закупку в валидное состояние
        /// </summary>
        public virtual void CalculateСуммыСпецификации()
        {
            Контракт?.CalculateСуммыСпецификации();
        }

        public virtual void Denormalize()
        {
            // Parent links are restored before the flag sync so the parts refer to this
            // procurement while they denormalise.
            PropagateParent();
            if (Контракт != null)
            {
                if (explicitSpecifiedПланированиеЗакупки != null)
                {
                    // Without a notice the contract's flag wins; otherwise the planning stage's
                    // flag is copied to the contract. For example, planning true and contract
                    // false under a notice method leaves both true.
                    if (способЗакупки?.БезИзвещения() == true)
                    {
                        //Если закупка без извещения - используем признак из контракта
                        explicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество = Контракт.НевозможноОпределитьКоличество;
                    }
                    else
                    {
                        //Если есть и контракт и закпка, то вне зависимости от способа закупки, если объект уже указал в закупке - приоритет закупке
                        Контракт.НевозможноОпределитьКоличество = explicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество;
                    }
                }
                else if (СпособЗакупки == null)
                {
                    // With a contract and no planning stage, the flag is reset when the method is
                    // null, and also below when the law is not 223-FZ and the placement is not
                    // single-supplier.
                    Контракт.НевозможноОпределитьКоличество = false;
                }
                else if (СпособЗакупки.Закон != Закон.ФЗ_223 && СпособЗакупки.ТипРазмещения != ТипРазмещения.ЕдинственныйПоставщик)
                {
                    Контракт.НевозможноОпределитьКоличество = false;
                }
            }

            // Each part then denormalises itself, the contract taking the method as context.
            Контракт?.Denormalize(способЗакупки);
            explicitSpecifiedПланированиеЗакупки?.Denormalize();
        }

        public virtual void UpdateEntityTime(DateTime utc, ModificationSource src)
        {
            EntityModificationUtc = utc;
            // The creation time is set only for an entity never saved (Id 0) and only once, so
            // later updates move only the modification time.
            if (!EntityCreationUtc.HasValue && Id == 0)
            {
                EntityCreationUtc = utc;
            }
            ModificationSource = src;

            // All four import sources, including plain EisImport, create the integration info if
            // needed and record the import save time.
            if (src == ModificationSource.EisImportАвтозагрузка ||
                src == ModificationSource.EisImportФормаЗагрузкиСписком ||
                src == ModificationSource.EisImportФормаЗакупки ||
                src == ModificationSource.EisImport)
            {
                if (ИнформацияОбИнтеграцииСООС == null)
                    ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();

                ИнформацияОбИнтеграцииСООС.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc = utc;
            }
        }

        /// <summary>
        /// Формирует список стран (element) производителей по спецификациям контракта.
        /// В случае нескольких элементов разделяет запятыми. Используется в списке закупок.
        /// </summary>
        /// <returns></returns>
        public virtual string GetCommaSeparatedСтранаПроизводителя()
        {
            // Only specifications that are СпецификацияКонтракта contribute. Names are
            // deduplicated and sorted, so ["B", "A", "B"] gives "A, B", and no specifications give
            // an empty string.
            var result = GetСпецификации()
                .Where(x => x != default(Спецификация) && x is СпецификацияКонтракта)
                .Where(x => ((СпецификацияКонтракта)x).СтраныПроизводителяТовара != default)
                .SelectMany(x => ((СпецификацияКонтракта)x).СтраныПроизводителяТовара)
                .Where(x => x != default(СтранаПроизводителяТовара) && x.Наименование != default(String))
                .Select(x => x.Наименование)
                .Distinct()
                .OrderBy(x => x);

            return string.Join(", ", result);
        }

        /// <summary>
        /// Валидация контракта
        /// </summary>
        /// <param name="validationPurpose"></param>
        /// <param name="способЗакупки"></param>
        /// <returns></returns>
        private ValidationResult ValidateКонтракт(ValidationPurpose validationPurpose, СпособЗакупки способЗакупки)
        {
            // The contract's own validation always runs; the checks below are added only for
            // 44-FZ.
            var result = Контракт.Validate(validationPurpose, способЗакупки);

            if (способЗакупки?.Закон != Закон.ФЗ_44)
            {
                return result;
            }

            // Warns when exactly one of the execution period's start and end is set; both or
            // neither pass.
            if (!Контракт.ПериодИсполненияОкончаниеДействия.HasValue && Контракт.ПериодИсполненияНачалоДействия.HasValue
                || Контракт.ПериодИсполненияОкончаниеДействия.HasValue && !Контракт.ПериодИсполненияНачалоДействия.HasValue)
            {
                result.AddWarning("Укажите срок исполнения контракта на вкладке Этапы исполнения");
            }

            // Without a supplier status, a procurement restricted to small businesses and socially
            // oriented non-profits needs that status stated.
            if (!Контракт.СтатусПоставщика.HasValue)
            {
                if (ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.СМПиСОНО ?? false)
                {
                    result.AddWarning("Закупка проводилась среди СМП и СОНО. Необходимо указать статус поставщика в контракте на вкладке Описание");
                }
            }



            return result;
        }

        #region ValidateОбеспечение

        private bool CheckОбеспечение(Закупка проверяемаяЗакупка)
        {
            // True only for 44-FZ auctions or contests; a null method gives false.
            return проверяемаяЗакупка.СпособЗакупки?.Закон == Закон.ФЗ_44 && (проверяемаяЗакупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Аукцион || проверяемаяЗакупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.Конкурс);
        }

        private ValidationResult ValidateОбеспечениеЗаявок(Закупка закупка)
        {
            var валидатор = new ОбеспечениеЗаявокValidator();
            // Both validators work on a ЗакупкаWrapper over this procurement rather than on the
            // entity itself.
            return валидатор.Validate(new ЗакупкаWrapper(закупка));
        }


        private (ValidationResult contractResult, ValidationResult noticeResult) ValidateОбеспечениеИсполнения(Закупка закупка)
        {
            var валидатор = new ОбеспечениеИсполненияValidator();
            return валидатор.Validate(new ЗакупкаWrapper(закупка));
        }
        #endregion

        /// <summary>
        /// Метод отвечает за пересчет необходимости применения к победителю Антидемпинговых мер:
        /// От 10 до 25 процентов - Да
        /// Ниже 25 процентов - нет.
        /// Почему не бизнес логика, не уверен, что в будущем правила не поменяются
        /// Метод также можно попробовать использовать для пересчета остальных условий в закупках
        /// </summary>
        /// <returns></returns>
        public virtual bool IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры()
        {
            // The decision is delegated to the 44-FZ helper, which receives this procurement.
            ЗаконHelper_44ФЗ Хелпер = new ЗаконHelper_44ФЗ();
            return Хелпер.IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры(this);
        }

        /// <summary>
        /// Метод получения названия закупки без способа закупки.
        /// Если название в планировании не указано, используется предмет контракта.
        /// </summary>
        /// <returns></returns>
        public virtual string GetНазваниеБезСпособаЗакупки()
        {
            // Trim turns a whitespace-only planning name into an empty one, which then falls
            // through to the contract subject; with neither present the result is null or empty.
            var название = ExplicitSpecifiedПланированиеЗакупки?.Название?.Trim();
            // Изменено, посколько когда в планирование не указано проведение, ссылка открывается в контракты и предмет закупки не очень очевиден
            var predmet = Контракт?.ПредметКонтракта?.Trim();
            if (string.IsNullOrEmpty(название))
            {
                return predmet;
            }

            return название;
        }

        public override string ToString()
        {
            var название = GetНазваниеБезСпособаЗакупки();

            // For example, a method whose text is "M" and the name "N" give "M - N"; with no name
            // only "M" is returned.
            if (string.IsNullOrEmpty(название))
            {
                return ExplainСпособЗакупки();
            }
            else
            {
                return ExplainСпособЗакупки() + " - " + название;
            }
        }


        /// <summary>
        /// Текущий видимый пользователем вариант пояснения способа закупки, как наилучший для понимания по умолчанию
        /// </summary>
        /// <returns></returns>
        private string ExplainСпособЗакупки()
        {
            // For single-supplier procurements the basis is appended to the method text.
            if (СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
            {
                return $"{СпособЗакупки} {ОснованиеЗаключенияКонтрактаЕП}";
            }

            return $"{СпособЗакупки}";
        }

        /// <summary>
        /// Создает копию закупки в текущем состоянии: без Id, извещения, контракта и оплат
        /// Убрано также: Начальная сумма и рассчитанная сумма обеспечения
        /// Создается копия: Способ закупки, Заказчик и пр.
        /// </summary>
        /// <returns>Копия закупки</returns>
        public virtual Закупка CreateCopy()
        {
            // Starts from a clone without Id, then replaces the planning stage, conduct stage and
            // contract with their own copies so the copy does not share them with the original.
            var копия = (Закупка)this.CloneWithoutId();

            if (ExplicitSpecifiedПланированиеЗакупки != default)
            {
                копия.ExplicitSpecifiedПланированиеЗакупки = ExplicitSpecifiedПланированиеЗакупки.CreateCopy();
            }

            if (ExplicitSpecifiedПроведениеЗакупки != default)
            {
                копия.ExplicitSpecifiedПроведениеЗакупки = ExplicitSpecifiedПроведениеЗакупки.CreateCopy();
            }

            копия.Контракт = Контракт == default ? default : Контракт.CreateCopy();

            // Integration info, lot data and creation time are cleared, so the copy counts as new
            // and unregistered.
            копия.ИнформацияОбИнтеграцииСООС = null;
            копия.МноголотоваяЗакупка = false;
            копия.НомерЛота = null;
            копия.EntityCreationUtc = null;
            копия.ПрикрепленныеФайлы = new Collection<ПрикрепленныйФайлВЗакупке>();
            // Files and user notifications are copied one by one into fresh collections; caches
            // start empty and are refilled by the next RecalculateCache.
            foreach (var item in ПрикрепленныеФайлы)
            {
                копия.ПрикрепленныеФайлы.Add(item.CreateCopy());
            }

            копия.ПользовательскиеУведомления = new Collection<ПользовательскоеУведомление>();
            foreach (var item in ПользовательскиеУведомления.WithEnumerable())
            {
                копия.ПользовательскиеУведомления.Add(item.CreateCopy());
            }

            копия.КэшированныеУведомления = new List<КэшУведомлений>();
            копия.Cache_ГодыАктивности = new List<ГодАктивностиЗакупки>();

            return копия;
        }

        /// <summary>
        /// Создает копию только планирования закупки в текущем состоянии: без Id, извещения, контракта и оплат, назначая год 
        /// Убрано также: Начальная сумма и рассчитанная сумма обеспечения
        /// Создается копия: Способ закупки, Заказчик и пр.
        /// </summary>
        /// <returns>Копия закупки</returns>
        public virtual Закупка CreateCopyТолькоПланирование(int год, Заказчик заказчик)
        {
            // Returns null when the source has no planning stage, since only planning is kept.
            var copy = CreateCopy();
            if (copy.ExplicitSpecifiedПланированиеЗакупки == null)
            {
                return null;
            }
            copy.Заказчик = заказчик;
            // ИзменитьГодНа is reached through ПланированиеЗакупки; the explicit stage was just
            // checked to be non-null, so the change applies to it.
            copy.ПланированиеЗакупки.ИзменитьГодНа(год);
            copy.ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка = null;

            // The conduct stage, contract, files, notifications and integration info are removed,
            // leaving only the copied planning stage and the new customer.
            copy.ExplicitSpecifiedПроведениеЗакупки = null;

            copy.Контракт = null;

            copy.ПрикрепленныеФайлы?.Clear();
            copy.ПользовательскиеУведомления?.Clear();
            copy.ИнформацияОбИнтеграцииСООС = null;
            return copy;
        }

        /// <summary>
        /// ПроведениеЗакупки is never null, so this can be read at any stage.
        /// </summary>
        public virtual bool Несостоялся => this.ПроведениеЗакупки.Несостоялась;

        /// <summary>
        /// Предполагаемая дата публикации
        /// Дата, с которой предполагается расходовать средства. Используется для получения курсов валют и для нагрузки на финансовые обязательства
        /// По умолчанию возвращает конец года, чтобы средства не выклинивали на заведомо старые курсы валют
        /// </summary>
        /// <returns>Дата предполагаемой публикации</returns>
        public virtual DateTime ПредполагаемаяДатаРасходованияСредств
        {
            get
            {
                // Priority order: contract conclusion date, then conduct date, then planning
                // publication date, and 31 December of the current local year when none is
                // available.
                if (this.Контракт != default) // Если контракт заключен, то дата заключения.
                {
                    return this.Контракт.ДатаЗаключения;
                }

                // With no explicit conduct stage this reads the object built from the contract or
                // the empty conduct object; either may have no date.
                if (this.ПроведениеЗакупки.ДатаПроведения.HasValue)
                {
                    return this.ПроведениеЗакупки.ДатаПроведения.Value;
                }      

                if (this.ExplicitSpecifiedПланированиеЗакупки == default)
                {
                    // Такого быть не может, но если все же произойдет, то конец года
                    return new DateTime(DateTime.Now.Year, 12, 31);
                }

                if (!this.ПланированиеЗакупки.ДатаПубликации.HasValue)
                {
                    // Дата публикации может не быть (харанится как необязательная модель аннотации)
                    // но по мимо этого может не быть и самого этапа планирования
                    return new DateTime(DateTime.Now.Year, 12, 31);
                }

                return this.ПланированиеЗакупки.ДатаПубликации.Value;
            }
        }

        public virtual Закупка Провести(ПроведениеЗакупки проведениеЗакупки)
        {
            // Goes through the property setter, so the conduct stage is linked back to this
            // procurement; returns this for chaining.
            ExplicitSpecifiedПроведениеЗакупки = проведениеЗакупки;
            return this;
        }

        public virtual Закупка Заключить(Контракты.Контракт aКонтракт)
        {
            // Returns this for chaining; the contract's parent is set only when Denormalize runs.
            Контракт = aКонтракт;
            return this;
        }

        /// <summary>
        /// Ищет хогштег в строке
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool ContainsHashTag(string s)
        {
            // Null or empty input is false without running the pattern.
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }

            return ContainsHashTagRegex.IsMatch(s);
        }

        /// <summary>
        /// Matches '#' followed by word characters as a whole whitespace-delimited token. For
        /// example, "a #b c" matches, while "a#b", "#b," and "#" do not.
        /// </summary>
        private static Regex ContainsHashTagRegex = new Regex(@"(\s|^)#\w+(\s|$)");

        private void SetExplicitSpecifiedПланированиеЗакупки(ПланированиеЗакупки планированиеЗакупки)
        {
            // The only writers of the backing fields; neither sets parent links.
            explicitSpecifiedПланированиеЗакупки = планированиеЗакупки;
        }

        private void SetКонтракт(Контракты.Контракт aКонтракт)
        {
            контракт = aКонтракт;
        }

        /// <summary>
        /// Гарантированно возвращает ненулевой экземпляр <see cref="ExplicitSpecifiedПланированиеЗакупки"/>.
        /// Гетер для <see cref="ExplicitSpecifiedПланированиеЗакупки"/> не предусмотрен, поскольку он вызывает сайд-эффект, который может вызвать проблемы при динамическом прокси.
        /// </summary>
        public virtual ПланированиеЗакупки EnsureExplicitSpecifiedПланированиеЗакупки() => ExplicitSpecifiedПланированиеЗакупки ?? (ExplicitSpecifiedПланированиеЗакупки = new ПланированиеЗакупки());


        /// <summary>
        /// Прямой способ получения параметра ExplicitSpecifiedПланированиеЗакупки
        /// </summary>
        public virtual ПланированиеЗакупки ExplicitSpecifiedПланированиеЗакупки
        {
            get
            {
                return explicitSpecifiedПланированиеЗакупки;
            }
            set
            {
                // Unlike the conduct stage's setter, this one does not link the stage back;
                // PropagateParent does it during Denormalize.
                SetExplicitSpecifiedПланированиеЗакупки(value);
            }
        }

        /// <summary>
        /// Returns a new list on each call, empty when there is no planning stage, so callers may
        /// change it freely.
        /// </summary>
        public virtual List<Costs.Domain.ПланыОплат.ПланОплаты> GetПланыОплаты()
        {
            if (ExplicitSpecifiedПланированиеЗакупки == null)
                return new List<Costs.Domain.ПланыОплат.ПланОплаты>();
            return new List<Costs.Domain.ПланыОплат.ПланОплаты>(ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты);
        }

        /// <summary>
        /// Прямой способ получения параметра ExplicitSpecifiedПроведениеЗакупки
        /// </summary>
        /// <returns>Параметр ExplicitSpecifiedПроведениеЗакупки</returns>
        public virtual ПроведениеЗакупки EnsureExplicitSpecifiedПроведениеЗакупки() => ExplicitSpecifiedПроведениеЗакупки ?? (ExplicitSpecifiedПроведениеЗакупки = new ПроведениеЗакупки());

        /// <summary>
        /// Sums the total amounts of planning payment plans whose budget year equals год; no
        /// planning stage or no match gives 0.
        /// </summary>
        public virtual decimal GetСуммаПлатежейПоИзвещению(int год)
        {
            var result =
                from ппз in ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты ?? Enumerable.Empty<ПланОплатыЗакупки>()
                where ппз.Бюджет == год
                select ппз.ОбщаяСумма;

            return result.Sum();
        }

        #region Функции для состояния закупки

        /// <summary>
        /// Отсутствует ли этап планирования у закупки
        /// </summary>
        public virtual bool ИзвещениеIsEmpty() => ExplicitSpecifiedПланированиеЗакупки == default(ПланированиеЗакупки);

        /// <summary>
        /// Отсутствует ли контракт у закупки
        /// </summary>
        public virtual bool КонтрактIsEmpty() => Контракт == default(Контракты.Контракт);

        /// <summary>
        /// Отсутствует ли исполнение у закупки
        /// </summary>
        public virtual bool ИсполнениеIsEmpty() => !(Контракт?.ИнформацияОбИсполнении?.Count > 0);

        /// <summary>
        /// Отсутствует ли запрос цен у закупки
        /// </summary>
        public virtual bool ЗапросЦенIsEmpty() => ЗапросЦен == default(ЗапросЦен);

        /// <summary>
        /// Проведена ли закупка
        /// </summary>
        /// <returns> </returns>
        public virtual bool ПроведениеIsEmpty()
        {
            // A conduct stage counts as filled when any of the result, date, bids or protocol
            // number is present; an existing but blank stage counts as empty.
            if (ExplicitSpecifiedПроведениеЗакупки == default(ПроведениеЗакупки))
            {
                return true;
            }

            if (ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения != default(РезультатПроведения?))
            {
                return false;
            }

            if (ExplicitSpecifiedПроведениеЗакупки.ДатаПроведения != default(DateTime?))
            {
                return false;
            }

            if (ExplicitSpecifiedПроведениеЗакупки.Заявки?.Count > 0)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(ExplicitSpecifiedПроведениеЗакупки.НомерПротокола))
            {
                return false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Прямой способ получения парамера ExplicitSpecifiedПроведениеЗакупки
        /// </summary>
        /// <returns>Параметр ExplicitSpecifiedПроведениеЗакупки</returns>
        public virtual ПроведениеЗакупки ExplicitSpecifiedПроведениеЗакупки
        {
            get { return explicitSpecifiedПроведениеЗакупки; }
            set
            {
                explicitSpecifiedПроведениеЗакупки = value;
                // Links the new stage back to this procurement; assigning null clears the field
                // without calling anything.
                value?.SetЗакупка(this);
            }
        }

        /// <summary>
        /// Прямой способ получения параметра Контракт
        /// </summary>
        public virtual Контракты.Контракт Контракт
        {
            get { return контракт; }
            set
            {
                SetКонтракт(value);
            }
        }

        #region Интерфейсы
        /// <summary>
        /// The interface view uses the contract field and the derived stage getters, so it is never
        /// null for the stages.
        /// </summary>
        IКонтрактДляПостановлений IЗакупкаДляПостановлений.Контракт => контракт;

        IПроведениеЗакупкиДляПостановлений IЗакупкаДляПостановлений.ПроведениеЗакупки => ПроведениеЗакупки;

        IПланированиеЗакупкиДляПостановлений IЗакупкаДляПостановлений.ПланированиеЗакупки => ПланированиеЗакупки;

        IЗаказчикДляПостановлений IЗакупкаДляПостановлений.Заказчик => Заказчик;

        #endregion

        /// <summary>
        /// Заказчик закупки
        /// </summary>
        public virtual Заказчик Заказчик { get; set; }

        /// <summary>
        /// Прямой получение способа закупки (просто имя, поэтому в start финале употребления, дабы не путать с способом планирования)
        /// </summary>
        public virtual СпособЗакупки СпособЗакупки
        {
            get { return способЗакупки; }
            set { способЗакупки = value; }
        }

        /// <summary>
        /// Закупка отменена
        /// </summary>
        public virtual bool ЗакупкаОтменена { get; set; }

        /// <summary>
        /// Способ заключения контракта с ЕП
        /// </summary>
        public virtual ОснованиеЗаключенияКонтрактаЕП ОснованиеЗаключенияКонтрактаЕП
        {
            get { return основаниеЗаключенияКонтрактаЕП; }
            set { основаниеЗаключенияКонтрактаЕП = value; }
        }

        public virtual bool IsКодПоступленияAllowed()
        {
            // A missing customer counts as having no 80/90 accounts and no organisation type,
            // which gives false.
            return IsКодПоступленияAllowed(Заказчик?.ЕстьСчета80и90 ?? false, СпособЗакупки, Заказчик?.ТипОрганизации);
        }

        public virtual bool IsКодПоступленияПланОплатыКонтрактаAllowed()
        {
            return IsКодПоступленияПланОплатыКонтрактаAllowed(Заказчик, СпособЗакупки, ОснованиеЗаключенияКонтрактаЕП);
        }

        public static bool IsКодПоступленияAllowed(bool естьСчета80и90, СпособЗакупки способЗакупки, string типОрганизации)
        {
            // Requires the accounts flag and 44-FZ first; only then is the organisation type
            // compared with the two accepted codes.
            bool result = естьСчета80и90 && способЗакупки?.Закон == Закон.ФЗ_44;
            if (result)
            {
                result = (типОрганизации == "03" || типОрганизации == "10");
            }
                     
            return result;
        }

        public static bool IsКодПоступленияПланОплатыКонтрактаAllowed(Заказчик заказчик, СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            // Also requires a single-supplier placement and one of the same two organisation
            // codes.
            bool IsBaseCondition = заказчик != null && заказчик.ЕстьСчета80и90 && способЗакупки != null && способЗакупки.Закон == Закон.ФЗ_44
                                   && способЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик;
            if (IsBaseCondition)
            {
                IsBaseCondition = (заказчик?.ТипОрганизации == "03" || заказчик?.ТипОрганизации == "10");
            }                                 
            
            // Excluded for the article 33 non-achievement case and for any direct-contract basis,
            // even when the base condition holds.
            return IsBaseCondition && !(способЗакупки?.СлучайРазмещения == СлучайРазмещения.НедостижениеРезультатаСтатья33 || ЕдинственныйПоставщикHelper.ОснованияПрямыеДоговоры().Contains(основаниеЗаключенияКонтрактаЕП));
        }

        /// <summary>
        /// ИКЗ прямого договора из контракта, если он указан, иначе ИКЗ из информации об интеграции
        /// </summary>
        public virtual string ИКЗ
        {
            get
            {
                // Whitespace-only direct-contract codes are treated as missing, and the
                // integration info's code is used instead.
                string ссылка = контракт?.ИКЗДляПрямогоДоговора;
                if (!string.IsNullOrWhiteSpace(ссылка))
                {
                    return ссылка;
                }
                return ИнформацияОбИнтеграцииСООС?.ИКЗ;
            }
        }

        public virtual bool НевозможноОпределитьКоличество
        {
            get
            {
                // The notice's flag wins when a planning stage exists; otherwise the contract's
                // flag is used, and no contract gives false.
                var извещение = ExplicitSpecifiedПланированиеЗакупки;
                if (извещение == null)
                    return Контракт?.НевозможноОпределитьКоличество == true;
                return извещение.НевозможноОпределитьКоличество;
            }
        }

        public virtual bool JustImported { get; set; }

        public virtual bool? GetTargetArticleChanged()
        {
            // Null means "not determinable": a planning stage or contract is missing, or no
            // planning payment plan is budget-funded.
            if (ExplicitSpecifiedПланированиеЗакупки == null || Контракт == null)
            {
                return null;
            }
            var planPayments = GetПланыОплаты().Where(x => x.ИсточникФинансирования.БюджетныеСредства()).ToList();
            if (!planPayments.Any())
            {
                return null;
            }
            var contractPayments = Контракт.ПланыОплатИзБюджетныхСредств().ToList();
            // Collects distinct target articles from valid, non-empty planning codes and from the
            // contract payment plans' codes, skipping null codes.
            var target1 = ExplicitSpecifiedПланированиеЗакупки.GetКБКList()
                .Where(x => x.IsValid && !x.TargetArticleIsEmpty).Select(x => x.TargetArticle).Distinct();
            var target2 = Контракт.ExplicitSpecifiedПланОплаты
                .Select(x => x.КБК).Where(x => x != null && x.IsValid && !x.TargetArticleIsEmpty).Select(x => x.TargetArticle).Distinct()
                .ToSet();
            // After the symmetric difference, any remaining element means the sets differ. For
            // example, {A, B} against {B, C} leaves {A, C}, which gives true.
            target2.SymmetricExceptWith(target1);
            return target2.Count > 0;
        }

        /// <summary>
        /// Получить строку с названиями предметов закупок (спецификаций)
        /// </summary>
        /// <param name="limit"></param>
        /// <returns></returns>
        public virtual string GetCommaSeparatedСпецификации(int limit)
        {
            // For example, with limit 20 and 25 specifications, the first 20 are joined with "; "
            // and an ellipsis is appended; exactly 20 get none.
            var result = GetСпецификации().ToList();
            var text = ItemsToStringBuilder.Build(x1 => x1, result.Take(limit), "; ");

            if (result.Count > limit)
            {
                text += "…";
            }

            return text;
        }

        public virtual bool ТребуетсяВыгрузкаPurchaseObjectSid()
        {
            // No method means nothing is exported.
            if (СпособЗакупки == null)
            {
                return false; // Если способа закупки нет, то тут вообще что-то не так
            }

            // Needs one of the listed method kinds and a planning publication year of 2022 or
            // later; a missing year counts as 0 and fails.
            if (
                (СпособЗакупки.IsEZK2020() || СпособЗакупки.IsEF2020() || СпособЗакупки.IsEOK() || СпособЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93()) &&
                (ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации?.Year ?? 0) >= 2022
                )
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Метод для создания неустойки по операции "Расчет пени"
        /// </summary>
        public virtual void СоздатьНеустойкуПоРасчетуПеней(decimal суммаПеней, DateTime documentDate)
        {
            // The helper either returns an existing main execution-info entry or creates one, and
            // reports through the out flag which case occurred.
            var основнаяИИ = ИнформацияОбИсполненииCreator.GetИИForNewDocument(Контракт, out bool дляВновьСозданнойОснovнойИИ);

            // The penalty is built with fixed party, type and reason codes, and the document date
            // loses its time part.
            var результатонеустойки = new Контракты.Исполнение.Неустойка()
            {
                Начисление = new Контракты.Исполнение.НачислениеНеустойки()
                {
                    Amount = суммаПеней,
                    СторонаКонтракта = Контракты.СторонаКонтракта.S,
                    ТипНеустойки = ReadonlyСправочники.ТипНеустойки.I,
                    PenaltyReasonCode = ReadonlyСправочники.КодПоказателяНеустойки.Ro4,
                    ДокументОНеустойке = new Контракты.Исполнение.ДокументОНеустойке()
                    {
                        DocumentDate = documentDate.Date
                    }
                }
            };

            // A new entry receives the penalty first and is then attached to the contract.
            if (дляВновьСозданнойОснovнойИИ)
            {
                основнаяИИ.Неустойки.Add(результатонеустойки);
                Контракт.AddИнформацияОбИсполнении(основнаяИИ);
                return;
            }

            // Otherwise the penalty is added to the contract's entry with the matching Id.
            foreach (var ии in Контракт.ИнформацияОбИсполнении)
            {
                if (ии.Id == основнаяИИ.Id)
                    ии.Неустойки.Add(результатонеустойки);
            }
        }

        public virtual string GetРеестровыйНомерЗакупки() => ИнформацияОбИнтеграцииСООС?.РеестровыйНомер;
        public virtual string GetРеестровыйНомерКонтракта() => Контракт?.РеестровыйНомер;

        /// <summary>
        /// Each setter creates the integration info on first use, so it can be called on a
        /// procurement that has none yet.
        /// </summary>
        public virtual void SetРеестровыйНомерЗакупки(string реестровыйНомер) => (ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС())).РеестровыйНомер = реестровыйНомер;
        public virtual void SetEisContractGuid(string guid) => (ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС())).EisContractGuid = guid;
        public virtual void SetИкзЗакупки(string кодИкз) => (ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС())).ИКЗ = кодИкз;
        public virtual void SetТипПланаГрафика(ТипПланаГрафика тип) => (ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС())).ТипПланаГрафика = тип;
        public virtual void SetНомерЗакупкиВРамкахППГ(int номерЗакупкиВРамкахППГ) => (ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС())).НомерЗакупкиВРамкахППГ = номерЗакупкиВРамкахППГ;
        public virtual void SetРеестровыйНомерПланаГрафикаЯвный(string реестровыйНомерПланаГрафикаЯвный) => (ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС())).РеестровыйНомерПланаГрафикаЯвный = реестровыйНомерПланаГрафикаЯвный;
        public virtual void SetНомерПозицииВПланеГрафике(string номерПозицииВПланГрафике) => (ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС())).НомерПозицииВПланГрафике = номерПозицииВПланГрафике;

        public virtual void SetImportInfo(DateTime utcnow, ModificationSource source, ImportFromEisInfo загрузкаInfo)
        {
            // Plain EisImport is rejected here, though UpdateEntityTime accepts it; any other
            // source throws with the source name as the message.
            if (source != ModificationSource.EisImportАвтозагрузка
                && source != ModificationSource.EisImportФормаЗагрузкиСписком
                && source != ModificationSource.EisImportФормаЗакупки)
                throw new InvalidOperationException(source.ToString());

            // Updates times and the import save stamp before storing the import info on the same
            // integration object.
            UpdateEntityTime(utcnow, source);
            (ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС())).ЗагрузкаInfo = загрузкаInfo;
        }
    }
}
