using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Helpers;
using Costs.Domain.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Domain.Уведомления;
using Mirivex.Domain.Standard_1_2;
using Costs.VersionInfo;

namespace Costs.Domain.Закупки
{
    /// <summary>
    /// The aggregate root for a purchase. The constructors that take a planning stage or a contract
    /// only store the reference; the child's parent link is set later by Denormalize through
    /// PropagateParent.
    /// </summary>
    [Description("Закупка")]
    public class Закупка : VersionedEntityImpl, ICopyFactory<Закупка>, IAggregateRoot, IEntity, IЗакупкаДляПостановлений, IValidable
    {
        /// <summary>
        /// Read directly by ПрямойДоговор, МалыйОбъемПо223ФЗ, GetГодыАктивности and Validate. When
        /// it is null, Validate adds a warning and returns before any other check.
        /// </summary>
        private СпособЗакупки способЗакупки;
        /// <summary>
        /// Written only through SetExplicitSpecifiedПланированиеЗакупки. While it is null, the
        /// obsolete ПланированиеЗакупки property builds a MockПланированиеЗакупки from the contract
        /// instead.
        /// </summary>
        private ПланированиеЗакупки explicitSpecifiedПланированиеЗакупки;
        /// <summary>
        /// Assigned through the property setter, which also calls SetЗакупка on the value. The
        /// constructors never fill it, so a new purchase starts with no conducting stage.
        /// </summary>
        private ПроведениеЗакупки explicitSpecifiedПроведениеЗакупки;
        /// <summary>
        /// Backing field for Контракт. Several methods test this field directly instead of the
        /// property; both always hold the same reference.
        /// </summary>
        private Контракты.Контракт контракт;
        private ЗапросЦен запросЦен;
        private ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП;
        /// <summary>
        /// These three collections start non-null. CreateCopy replaces them with fresh collections
        /// so the copy never shares a list with the source.
        /// </summary>
        private ICollection<ПрикрепленныйФайлВЗакупке> прикрепленныеФайлы = new Collection<ПрикрепленныйФайлВЗакупке>();
        private ICollection<ПользовательскоеУведомление> пользовательскиеУведомления = new Collection<ПользовательскоеУведомление>();
        /// <summary>
        /// Kept in sync by CalculateКэшированныеУведомления, which removes stale entries and adds
        /// new ones rather than replacing the collection.
        /// </summary>
        private ICollection<КэшУведомлений> кэшированныеУведомления = new Collection<КэшУведомлений>();

        public Закупка()
        {
        }

        /// <summary>
        /// Rebuilt on every RecalculateCache from GetГодыАктивности. It is excluded from JSON and
        /// from dumps because it is always derived.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual ICollection<ГодАктивностиЗакупки> Cache_ГодыАктивности { get; set; } = new List<ГодАктивностиЗакупки>();

        /// <summary>
        /// Set to ЗакупкаCacheAlgorithmVersions.Last by UpdateVersion as the final step of
        /// RecalculateCache. A null value means the caches on this entity were never computed by
        /// this routine.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual VersionInfo.VersionInfo.ЗакупкаCacheAlgorithmVersions? CacheAlgorithmVersion { get; set; }

        public virtual ОтветственноеЛицо ОтветственноеЛицо { [DebuggerStepThrough] get; set; }

        public virtual ИнформацияОбИнтеграцииСООС ИнформацияОбИнтеграцииСООС { [DebuggerStepThrough] get; set; }

        public virtual bool МноголотоваяЗакупка { [DebuggerStepThrough] get; set; }

        public virtual int? НомерЛота { [DebuggerStepThrough] get; set; }

        public virtual string НомерТиповогоКонтракта { [DebuggerStepThrough] get; set; }

        /// <summary>
        /// Filled by UpdateEntityTime only when it is still empty and Id is 0. CreateCopy clears it
        /// so the copy receives its own creation time on its first save.
        /// </summary>
        [NonDumped]
        public virtual DateTime? EntityCreationUtc { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

        [NonDumped]
        public virtual DateTime? EntityModificationUtc { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

        /// <summary>
        /// Holds the source passed to the last UpdateEntityTime call. The EIS import values also
        /// stamp the import time in ИнформацияОбИнтеграцииСООС.
        /// </summary>
        [NonDumped]
        public virtual ModificationSource ModificationSource { [DebuggerStepThrough] get; [DebuggerStepThrough] set; }

        /// <summary>
        /// Each Cache_ property is a flat copy of a derived value written by RecalculateCache.
        /// Editing the source data does not refresh them until RecalculateCache runs again.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_СтранаПроизводителя { get; set; }

        /// <summary>
        /// Holds the year-to-sum map from GetЗапланированоВыплатитьПоГодамПоЗакупкеExplicitly as
        /// JSON. It is null when the map is empty or every sum is zero.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ПланОплатыЗакупкиJson { get; set; }

        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_ПланОплатыКонтрактаJson { get; set; }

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
        /// Holds the descriptions of the first 20 specifications in Order, cut to 1000 characters
        /// by RecalculateCache.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_СпецификацииCsv { get; set; }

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
        /// Copy of ДатаПубликацииГод, so for direct contracts it holds the contract conclusion year
        /// rather than a publication year.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual int? Cache_ДатаПубликацииГод { get; set; }

        [NonDumped]
        [JsonIgnore]
        public virtual bool? Cache_ИсполнениеЗавершено { get; set; }

        /// <summary>
        /// True when ПрямойДоговор or МалыйОбъемПо223ФЗ holds at the time of caching.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual bool? Cache_ПрямойДоговорИлиМалыйОбъемПо223ФЗ { get; set; }
        
        /// <summary>
        /// The three delivery-place caches below are filled together by CacheМестаПоставки from the
        /// same source object.
        /// </summary>
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_МестаПоставкиCsv { get; set; }  
        
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_МестаПоставкиГарCsv { get; set; }  
        
        [NonDumped]
        [JsonIgnore]
        public virtual string Cache_КодыКладрCsv { get; set; }

        /// <summary>
        /// Returns the existing integration info, or creates it, stores it and returns it. Repeated
        /// calls return the same instance.
        /// </summary>
        public virtual ИнформацияОбИнтеграцииСООС EnsureИнформацияОбИнтеграцииСООС()
        {
            // The assignment inside ?? stores the new object before it is returned, so later reads
            // see it.
            return ИнформацияОбИнтеграцииСООС ?? (ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС());
        }

        /// <summary>
        /// True only when all four conditions hold: a method is set, the law is 44-FZ, the
        /// placement type is sole supplier, and the contract basis is one of those returned by
        /// ОснованияПрямыеДоговоры. For example, a 223-FZ sole-supplier purchase gives false
        /// whatever its basis.
        /// </summary>
        public virtual bool ПрямойДоговор => способЗакупки != null
                                             && способЗакупки.Закон == Закон.ФЗ_44
                                             && способЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик
                                             && ЕдинственныйПоставщикHelper.ОснованияПрямыеДоговоры().Contains(ОснованиеЗаключенияКонтрактаЕП);
        
        /// <summary>
        /// Generates external identifiers for the planning stage only while no registry number is
        /// recorded. A blank or whitespace number counts as absent. The contract's identifiers are
        /// generated in every case.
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
        /// True only for 223-FZ purchases whose placement type is КМалыйОбъем221ФЗ; a null method
        /// gives false.
        /// </summary>
        public virtual bool МалыйОбъемПо223ФЗ => способЗакупки != null
                                                 && способЗакупки.Закон == Закон.ФЗ_223
                                                 && способЗакупки.ТипРазмещения == ТипРазмещения.КМалыйОбъем221ФЗ;

        /// <summary>
        /// Takes the planning stage's value first. It falls back to the contract when the planning
        /// stage is missing or its value is null, and returns null when both are absent.
        /// </summary>
        public virtual УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ? УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ => ExplicitSpecifiedПланированиеЗакупки?.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ ?? Контракт?.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ;

        /// <summary>
        /// Keeps only the requisites that are non-null and report IsValid. The ?. with ?? false
        /// drops the null slots that GetВсеПлатежныеРеквизиты yields for missing sections.
        /// </summary>
        public virtual IList<ПлатежныеРеквизитыValue> GetПлатежныеРеквизиты()
        {
            return GetВсеПлатежныеРеквизиты().Where(x => x?.IsValid() ?? false)
                    .ToList();
        }

        /// <summary>
        /// Returns null when there is no contract, so callers and the cache can tell "unknown" from
        /// "not finished".
        /// </summary>
        public virtual bool? GetИсполнениеЗавершено()
        {
            return контракт?.GetИсполнениеЗавершено();
        }

        /// <summary>
        /// For direct contracts the year comes from the contract's conclusion date, or null without
        /// a contract. Otherwise it is the planning publication year, or null when the planning
        /// stage or its date is missing.
        /// </summary>
        public virtual int? ДатаПубликацииГод
        {
            get
            {
                // This check goes through ЕдинственныйПоставщикHelper.IsПрямойДоговор rather than
                // the local ПрямойДоговор property.
                if (ЕдинственныйПоставщикHelper.IsПрямойДоговор(this))
                {
                    return Контракт?.ДатаЗаключения.Year;
                }

                return ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации?.Year;
            }
        }

        /// <summary>
        /// The explicit constructors chain to this() and then store the customer and method. The
        /// planning stage or contract goes through its raw setter, which does not set the child's
        /// parent link.
        /// </summary>
        public Закупка(СпособЗакупки способЗакупки, Заказчик заказчик, ПланированиеЗакупки планированиеЗакупки)
            : this()
        {
            Заказчик = заказчик;
            this.способЗакупки = способЗакупки;
            SetExplicitSpecifiedПланированиеЗакупки(планированиеЗакупки);
        }

        public Закупка(СпособЗакупки способЗакупки, Заказчик заказчик, Контракты.Контракт контракт)
            : this()
        {
            Заказчик = заказчик;
            this.способЗакупки = способЗакупки;
            SetКонтракт(контракт);
        }

        /// <summary>
        /// Creates a purchase with neither planning stage nor contract. Unless a price request
        /// exists, Validate will warn that one of the two is required.
        /// </summary>
        public Закупка(СпособЗакупки способЗакупки, Заказчик заказчик)
            : this()
        {
            Заказчик = заказчик;
            this.способЗакупки = способЗакупки;
        }

        /// <summary>
        /// Chains to the three-argument planning constructor and then records the sole-supplier
        /// basis, which ПрямойДоговор and the validation rules read.
        /// </summary>
        public Закупка(СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП, Заказчик заказчик, 
                       ПланированиеЗакупки планированиеЗакупки)
            : this(способЗакупки, заказчик, планированиеЗакупки)
        {
            this.основаниеЗаключенияКонтрактаЕП = основаниеЗаключенияКонтрактаЕП;
        }

        public Закупка(СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП, Заказчик заказчик, 
                       Контракты.Контракт контракт)
            : this(способЗакупки, заказчик, контракт)
        {
            this.основаниеЗаключенияКонтрактаЕП = основаниеЗаключенияКонтрактаЕП;
        }

        /// <summary>
        /// Does not chain to this(), but C# still runs the field initialisers, so the collections
        /// are non-null here too. The customer is left null, which Validate reports as an error for
        /// non-223 laws.
        /// </summary>
        public Закупка(СпособЗакупки способ)
        {
            способЗакупки = способ;
        }

        /// <summary>
        /// Removes stale links from payment documents. A delivery document referenced by any
        /// payment document but missing from every execution record's ДокументыОПоставке is removed
        /// from the lists of all payment documents. Nothing happens when there is no contract or
        /// its execution list is null.
        /// </summary>
        public virtual void КаскадноеУдалениеСсылокНаПоставку()
        {
            var исполнения = Контракт?.ИнформацияОбИсполнении;

            if (исполнения != null)
            {
                // The flattened list of delivery documents that still belong to the contract's
                // execution records. A link is kept only if it is in this list.
                var поставки = исполнения.SelectMany(x => x.ДокументыОПоставке).ToList();

                var распоряденияНаОплату = исполнения.SelectMany(x => x.ДокументыОбОплате).ToList();

                // ReSharper disable once UnusedVariable
                // оставляем полезное значение для возможной отладки
                var поставкиИдентификаторы = поставки.Select(x => x.Id).ToList();

                // Equals is used for the membership test. The outer ToList takes a snapshot, so
                // the inner Remove calls do not change the sequence being enumerated.
                foreach (var поставка in распоряденияНаОплату.SelectMany(x => x.ДокументыОПоставке).Where(x => !поставки.Any(y => y.Equals(x))).ToList())
                {
                    // The stale document is removed from every payment document. Remove on a list
                    // that does not hold it simply returns false.
                    foreach (var распряденияНаОплату in распоряденияНаОплату)
                    {
                        распряденияНаОплату.ДокументыОПоставке.Remove(поставка);
                    }
                }
            }
        }

        /// <summary>
        /// Purchases other than sole supplier always return true. For sole supplier, the helper
        /// decides by basis when there is no contract or it was concluded before a fixed cutoff
        /// date; later contracts return false.
        /// </summary>
        public virtual bool ИзвещениеРазмещаетсяНаЕИС()
        {
            if (this.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
            {
                // The null test comes first, so the date comparison only runs with a contract
                // present.
                if (Контракт == null || Контракт?.ДатаЗаключения < new DateTime(2019, 08, 01))
                {
                    return ЕдинственныйПоставщикHelper.ИзвещениеРазмещаетсяНаЕИСДоАвгуста2019(ОснованиеЗаключенияКонтрактаЕП);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the current notification set from five fetchers and maps each to a cache entry,
        /// dropping nulls. It then diffs against the stored cache by content, so entries that still
        /// match keep their existing instances and only real changes are removed or added.
        /// </summary>
        public virtual void CalculateКэшированныеУведомления()
        {
            List<Контракты.Уведомление> calculatedNotifications = new List<Контракты.Уведомление>();
            
            // Four of the fetchers get an OriginalTypeProvider configured as NoNHibernateProxy;
            // the reporting-deadline fetcher is built without one.
            calculatedNotifications.AddRange(new УведомленияПоЗакупкеПользовательскиеFetcher(new OriginalTypeProvider(OriginalTypeProviderGallery.NoNHibernateProxy)).GetУведомления(this).ToList());
            calculatedNotifications.AddRange(new УведомленияПоЗакупкеРазместитьИзвещениеFetcher(new OriginalTypeProvider(OriginalTypeProviderGallery.NoNHibernateProxy)).GetУведомления(this).ToList());
            calculatedNotifications.AddRange(new УведомленияПоЗакупкеСрокЗаверешенияКонтрактаFetcher(new OriginalTypeProvider(OriginalTypeProviderGallery.NoNHibernateProxy)).GetУведомления(this).ToList());
            calculatedNotifications.AddRange(new УведомленияПоЗакупкеЭтапПроведенияFetcher(new OriginalTypeProvider(OriginalTypeProviderGallery.NoNHibernateProxy)).GetУведомления(this).ToList());
            calculatedNotifications.AddRange(new УведомленияПоСрокамОтчетностиFetcher().GetУведомления(this).ToList());

            // The content comparer collapses duplicates: two notifications that map to equal
            // content become one cache entry.
            ISet<КэшУведомлений> calculatedNotificationsSet = new HashSet<КэшУведомлений>(
                                                                           calculatedNotifications
                                                                          .Select(x => MapperКэшУведомленийToУведомление.Map(x))
                                                                          .Where(x => x != null), 
                                                                           new КэшУведомленийContentEqualityComparer());
            
            // toDelete is computed before any change, so the removal loop does not disturb the
            // sequence that found it.
            List<КэшУведомлений> toDelete = КэшированныеУведомления.Where(x => !calculatedNotificationsSet.Contains(x)).ToList();
            
            // The current cache goes into a content-based set so the membership test for additions
            // ignores object identity.
            ISet<КэшУведомлений> current = new HashSet<КэшУведомлений>(КэшированныеУведомления, new КэшУведомленийContentEqualityComparer());
            
            // For example, stored {A,B} and calculated {B,C} give toDelete {A} and toAdd {C},
            // leaving B's stored instance in place.
            List<КэшУведомлений> toAdd = calculatedNotificationsSet.Where(x => !current.Contains(x)).ToList();

            foreach (var yesterdayItem in toDelete)
            {
                КэшированныеУведомления.Remove(yesterdayItem);
            }

            foreach (var todayItem in toAdd)
            {
                КэшированныеУведомления.Add(todayItem);
            }
        }
        
        /// <summary>
        /// Recomputes every Cache_ column from live data, then asks the planning, conducting and
        /// contract stages to refresh their own caches. It then rebuilds cached notifications and
        /// finally stamps the algorithm version. The version stamp comes last so a partly
        /// recomputed entity is not marked current.
        /// </summary>
        public virtual void RecalculateCache()
        {
            // Every text cache is capped at 1000 characters with TrimLength.
            Cache_СтранаПроизводителя = GetCommaSeparatedСтранаПроизводителя().TrimLength(1000);
            IDictionary<int, decimal> planPaymentsForPurchase = GetЗапланированоВыплатитьПоГодамПоЗакупкеExplicitly();
            // A map that is empty or holds only zeros is stored as null rather than as "{}", so a
            // null column means there are no planned payments. The same rule is used for the four
            // maps below.
            if (planPaymentsForPurchase.Values.Any(x => x != decimal.Zero))
            {
                Cache_ПланОплатыЗакупкиJson = JsonConvert.SerializeObject(planPaymentsForPurchase);
            }
            else { Cache_ПланОплатыЗакупкиJson = null; }

            IDictionary<int, decimal> planPaymentsForContract = GetЗапланированоВыплатитьПоГодамПоКонтрактуExplicitly();
            if (planPaymentsForContract.Values.Any(x => x != decimal.Zero))
            {
                Cache_ПланОплатыКонтрактаJson = JsonConvert.SerializeObject(planPaymentsForContract);
            }
            else { Cache_ПланОплатыКонтрактаJson = null; }

            IDictionary<int, decimal> factPaymentsByYears = GetФактическиОплаченоПоГодамПоДатеДокумента();
            if (factPaymentsByYears.Values.Any(x => x != decimal.Zero))
            {
                Cache_ОплатыПоДатеОплатыJson = JsonConvert.SerializeObject(factPaymentsByYears);
            }
            else { Cache_ОплатыПоДатеОплатыJson = null; }

            IDictionary<int, decimal> overpaymentsByYears = GetПереплатыПоГодамПоДатеДокумента();
            if (overpaymentsByYears.Values.Any(x => x != decimal.Zero))
            {
                Cache_ПереплатыПоДатеJson = JsonConvert.SerializeObject(overpaymentsByYears);
            }
            else { Cache_ПереплатыПоДатеJson = null; }

            // Despite the variable name, this holds refunds from GetВозвратыПоГодамПоДатеДокумента
            // and feeds Cache_ВозвратыПоДатеJson.
            IDictionary<int, decimal> переплатыByYears = GetВозвратыПоГодамПоДатеДокумента();
            if (переплатыByYears.Values.Any(x => x != decimal.Zero))
            {
                Cache_ВозвратыПоДатеJson = JsonConvert.SerializeObject(переплатыByYears);
            }
            else { Cache_ВозвратыПоДатеJson = null; }

            // Delegates to ЗаконHelper_44ФЗ; the result is stored as-is.
            Cache_Антидемпинг = IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры();

            // The limit of 20 makes GetCommaSeparatedСпецификации append an ellipsis when there
            // are more specifications.
            Cache_СпецификацииCsv = GetCommaSeparatedСпецификации(20).TrimLength(1000);
            Cache_КбкCsv = GetCommaSeparatedКБК().TrimLength(1000);
            Cache_ВидыРасходовCsv = GetCommaSeparatedВидыРасходов().TrimLength(1000);
            Cache_ПодразделенияCsv = GetCommaSeparatedПодразделения().TrimLength(1000);
            // Unlike the other lists, the articles are joined with "; ".
            Cache_СтатьяCsv = GetSemicolonSeparatedСтатья().TrimLength(1000);
            Cache_КатегорияРасходовCsv = GetCommaSeparatedКатегорияРасходов().TrimLength(1000);
            Cache_ИсточникиФинансированияCsv = GetCommaSeparatedИсточникиФинансирования().TrimLength(1000);

            Cache_ДатаПубликацииГод = ДатаПубликацииГод;
            Cache_ИсполнениеЗавершено = GetИсполнениеЗавершено();

            // Both properties read способЗакупки, so the column is false whenever no method is
            // set.
            Cache_ПрямойДоговорИлиМалыйОбъемПо223ФЗ = ПрямойДоговор || МалыйОбъемПо223ФЗ;
            
            // Years are computed after the payment maps but from the same sources, so the two stay
            // consistent within one run.
            CacheГодАктивности();

            CacheМестаПоставки();

            // Child caches are refreshed after this entity's own columns. The notification
            // fetchers then run over fully refreshed children.
            ExplicitSpecifiedПланированиеЗакупки?.RecalculateCache();
            ExplicitSpecifiedПроведениеЗакупки?.RecalculateCache();
            Контракт?.RecalculateCache();
            CalculateКэшированныеУведомления();
            
            // Must stay the last call, so the stamp marks a completed recalculation.
            UpdateVersion();
        }

        /// <summary>
        /// Delivery places come from the planning stage when it exists, otherwise from the
        /// contract. With neither, the null source makes all three caches null.
        /// </summary>
        private void CacheМестаПоставки()
        {
            // The cast only types the contract for ??. The result is null when both the planning
            // stage and the contract are null.
            IНесколькоМестПоставокСКодамиКладр несколькоМестПоставокСКодамиКладр = ExplicitSpecifiedПланированиеЗакупки ?? (IНесколькоМестПоставокСКодамиКладр)Контракт;
            
            CacheМестаПоставкиCsv(несколькоМестПоставокСКодамиКладр);
            
            CacheМестаПоставкиГарCsv(несколькоМестПоставокСКодамиКладр);
            
            CacheКодыКладрCsv(несколькоМестПоставокСКодамиКладр);
        }

        /// <summary>
        /// Joins the non-empty МестоПоставки values with "; ". For example, ["A", "", "B"] gives
        /// "A; B".
        /// </summary>
        private void CacheМестаПоставкиCsv(IНесколькоМестПоставокСКодамиКладр несколькоМестПоставокСКодамиКладр)
        {
            if (несколькоМестПоставокСКодамиКладр != null)
            {
                // Entries with a null or empty place are skipped, so the output never contains
                // empty segments.
                var places = несколькоМестПоставокСКодамиКладр.МестаПоставкиИКодыКладр
                                                              .Select(x => x.МестоПоставки)
                                                              .Where(x => !x.IsNullOrEmpty());

                Cache_МестаПоставкиCsv = string.Join("; ", places); //для отображения они разделены ;, так пусть и тут будет
            }
            else
            {
                Cache_МестаПоставкиCsv = null;
            }
        }
        
        /// <summary>
        /// Same shape as the plain-place cache, but it reads GALLAVOAddress from each entry.
        /// </summary>
        private void CacheМестаПоставкиГарCsv(IНесколькоМестПоставокСКодамиКладр несколькоМестПоставокСКодамиКладр)
        {
            if (несколькоМестПоставокСКодамиКладр != null)
            {
                var places = несколькоМестПоставокСКодамиКладр.МестаПоставкиИКодыКладр
                                                              .Select(x => x.GALLAVOAddress)
                                                              .Where(x => !x.IsNullOrEmpty());

                Cache_МестаПоставкиГарCsv = string.Join("; ", places); //для отображения они разделены ;, так пусть и тут будет
            }
            else
            {
                Cache_МестаПоставкиГарCsv = null;
            }
        }
        
        /// <summary>
        /// Joins the non-empty КодКладр values. An existing source with no codes gives an empty
        /// string, not null.
        /// </summary>
        private void CacheКодыКладрCsv(IНесколькоМестПоставокСКодамиКладр несколькоМестПоставокСКодамиКладр)
        {
            if (несколькоМестПоставокСКодамиКладр != null)
            {
                var codes = несколькоМестПоставокСКодамиКладр.МестаПоставкиИКодыКладр
                                                             .Select(x => x.КодКладр)
                                                             .Where(x => !x.IsNullOrEmpty());

                Cache_КодыКладрCsv = string.Join("; ", codes); //для отображения они разделены ;, так пусть и тут будет
            }
            else
            {
                Cache_КодыКладрCsv = null;
            }
        }

        /// <summary>
        /// Rebuilds the activity-year rows in place. The existing collection instance is kept and
        /// only recreated when it is null.
        /// </summary>
        private void CacheГодАктивности()
        {
            var years = GetГодыАктивности();

            if (Cache_ГодыАктивности == null)
            {
                Cache_ГодыАктивности = new List<ГодАктивностиЗакупки>();
            }

            // Clear followed by re-adding replaces the rows entirely, so a year that no longer
            // appears is dropped.
            Cache_ГодыАктивности.Clear();
            
            years.ToList().ForEach(x => Cache_ГодыАктивности.Add(new ГодАктивностиЗакупки { ActivityYear = x }));
        }

        /// <summary>
        /// Collects every year in which the purchase had any recorded activity. The sources are
        /// contract documents, the conclusion date, payment plans, agreements, execution stages,
        /// the conducting date, the publication date, the creation date and price-request dates. A
        /// HashSet removes repeats.
        /// </summary>
        private ISet<short> GetГодыАктивности()
        {
            HashSet<short> years = new HashSet<short>();
            
            // Local time is used, so the upper bound follows the server's calendar year.
            int nowYear = DateTime.Now.Year;
            
            void addYears(IEnumerable<int> yearsToAdd)
            {
                foreach (var year in yearsToAdd)
                {
                    addYear(year);
                }
            }

            void addDateYear(DateTime? date)
            {
                if (!date.HasValue)
                {
                    return;
                }
                
                addYear(date.Value.Year);
            }

            // Accepts only years strictly between 1900 and the current year plus 100. If the
            // current year is Y, the accepted range is 1901 to Y+99; null is ignored.
            void addYear(int? year)
            {
                if (!year.HasValue)
                {
                    return;
                }

                // This range filter also drops default DateTime values (year 1), which would
                // otherwise enter from non-nullable date fields.
                if (year > 1900 && year < nowYear + 100)
                {
                    years.Add((short)year.Value);
                }
            }

            // Все документы о плановой оплате контракта и документы по фактическому исполнению контракта
            if (контракт != null)
            {
                // оплаты
                addYears(Контракт.ИнформацияОбИсполнении
                                 .SelectMany(z => z.ДокументыОбОплате)
                                 .Select(документОбОплате => документОбОплате.Дата.Year));

                // поставки
                addYears(Контракт.ИнформацияОбИсполнении
                                 .SelectMany(z => z.ДокументыОПоставке)
                                 .Select(x => x.Дата.Year));

                // переплаты
                addYears(Контракт.ИнформацияОбИсполнении
                                 .SelectMany(z => z.Переплаты)
                                 .Select(x => x.Дата.Year));

                // возвраты
                addYears(Контракт.ИнформацияОбИсполнении
                                 .SelectMany(z => z.ВозвратыПереплат)
                                 .Select(x => x.Дата.Year));

                // Неустойки
                addYears(Контракт.ИнформацияОбИсполнении
                                 .SelectMany(z => z.Неустойки)
                                 .SelectMany(x => x.GetActivityDates())
                                 .Select(x => x.Year));

               
                // Расторжения
                addYears(Контракт.ИнформацияОбИсполнении.Where(x => x.Расторжение != null).Select(z => z.Расторжение.ДатаРасторженияКонтракта.Year));


                // Прекращения обязательств
                addYears(Контракт.ИнформацияОбИсполнении.Where(x => x.ПрекращениеОбязательств != null).Select(z => z.ПрекращениеОбязательств.ДатаПрекращения.Year));

                // Списания(перечисления) суммы неустойки (штрафов,пеней)
                addYears(Контракт.ИнформацияОбИсполнении.Where(x => x.СписанияНеустойкиШтрафаПени != null && x.СписанияНеустойкиШтрафаПени.ДатаДокумента.HasValue).Select(z => z.СписанияНеустойкиШтрафаПени.ДатаДокумента.Value.Year)
                            .Concat(Контракт.ИнформацияОбИсполнении.Where(x => x.СписанияНеустойкиШтрафаПени != null && x.СписанияНеустойкиШтрафаПени.ДатаСписания.HasValue).Select(z => z.СписанияНеустойкиШтрафаПени.ДатаСписания.Value.Year)));
                
                // ДатаЗаключения is a plain DateTime, so it always has a value. An unset date has
                // year 1 and is dropped by addYear.
                addDateYear(Контракт.ДатаЗаключения);

                // Plan entries contribute their Год directly, not a document date.
                addYears(Контракт.ExplicitSpecifiedПланОплаты.Select(x => x.Год));
                
                // Supplementary agreements add their conclusion years.
                addYears(Контракт.ДопСоглашения.Select(x => x.ДатаЗаключения.Year));
                
                // Этапы исполнения
                if (Контракт.ЭтапыИсполнения.Any())
                {
                    // Stages missing either date are ignored; the span is built only from complete
                    // stages.
                    List<ЭтапИсполненияВКонтракте> dates = Контракт.ЭтапыИсполнения
                                                                   .Where(x => x.StartDate != null && x.EndDate != null)
                                                                   .ToList();
                    
                    if (dates.Any())
                    {
                        // Every year from the earliest start to the latest end is added, clamped
                        // to 2014 and 2050. For example, stages 2016–2018 and 2017–2020 add 2016
                        // through 2020; a stage starting in 2010 contributes from 2014.
                        int targetYear = Math.Max(2014, dates.Min(x => x.StartDate.Value.Year));
                        
                        int endYear = Math.Min(2050, dates.Max(x => x.EndDate.Value.Year));

                        for (var year = targetYear; year <= endYear; year++)
                        {
                            addYear(year);
                        }
                    }
                }
            }

            // The conducting stage adds its date only when that stage was set explicitly.
            if (ExplicitSpecifiedПроведениеЗакупки != null)
            {
                addDateYear(ExplicitSpecifiedПроведениеЗакупки.ДатаПроведения);
            }

            if (ExplicitSpecifiedПланированиеЗакупки != null)
            {
                // Direct contracts skip the publication date, matching ДатаПубликацииГод, which
                // uses the conclusion year for them.
                if (!ПрямойДоговор)
                {
                    addDateYear(ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации);
                }
                // Planning payment plans add their Год values whether or not the purchase is a
                // direct contract.
                addYears(ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Select(x => x.Год));
            }

            // A sole-supplier purchase that has a planning stage, no contract and is not the
            // Статья33 case has no document date yet. Its local creation date is used instead so
            // it still appears in a year.
            if (способЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик
                && способЗакупки?.СлучайРазмещения != СлучайРазмещения.НедостижениеРезультатаСтатья33
                && Контракт == null
                && explicitSpecifiedПланированиеЗакупки != null)
            {
                addDateYear(EntityCreationUtc?.ToLocalTime());
            }

            // Price-request dates count only when the method is a price request and the request
            // exists.
            if (СпособЗакупкиExtension.IsЗапросЦен(способЗакупки) && ЗапросЦен != null)
            {
                addDateYear(ЗапросЦен.ДатаСоздания);
                addDateYear(ЗапросЦен.RequestStartDate);
                addDateYear(ЗапросЦен.RequestEndDate);
            }

            return years;
        }

        /// <summary>
        /// Marks the cache as produced by the newest algorithm version known to VersionInfo.
        /// </summary>
        private void UpdateVersion()
        {
            CacheAlgorithmVersion = VersionInfo.VersionInfo.ЗакупкаCacheAlgorithmVersions.Last;
        }

        /// <summary>
        /// With a contract, returns the contract specifications cast to the base type. Otherwise it
        /// asks ПланированиеЗакупки, which returns a mock when no planning stage exists.
        /// </summary>
        public virtual IEnumerable<Спецификация> GetСпецификации()
        {
            return Контракт != null
                       ? Контракт.Спецификации.Select(x => (Спецификация)x)
                       : ПланированиеЗакупки.GetСпецификации();
        }

        /// <summary>
        /// Returns the explicit stage when set. Otherwise it builds a MockПроведениеЗакупки from
        /// this purchase if there is a contract, or a NullПроведениеЗакупки if not. The fallback
        /// objects are new on every read, so changes made to them are not kept.
        /// </summary>
        public virtual IПроведениеЗакупки ПроведениеЗакупки
        {
            get
            {
                if (ExplicitSpecifiedПроведениеЗакупки != null)
                {
                    return ExplicitSpecifiedПроведениеЗакупки; 
                }
                
                if (контракт != null)
                {
                    return new MockПроведениеЗакупки(this);
                }

                return new NullПроведениеЗакупки();
            }
        }

        /// <summary>
        /// Returns the explicit planning stage or a fresh mock built from the contract and
        /// ПредполагаемаяДатаРасходованияСредств. Writes to the mock are not kept; use the Explicit
        /// or Ensure members to change the planning stage.
        /// </summary>
        [Obsolete("Использовать ExplicitSpecifiedПланированиеЗакупки или EnsureExplicitSpecifiedПланированиеЗакупки()")]
        public virtual IПланированиеЗакупки ПланированиеЗакупки
        {
            get
            {
                if (ExplicitSpecifiedПланированиеЗакупки != null)
                {
                    return ExplicitSpecifiedПланированиеЗакупки;
                }

                return new MockПланированиеЗакупки(Контракт, ПредполагаемаяДатаРасходованияСредств);
            }
        }

        /// <summary>
        /// Sums planned payments per budget year. Planning plans win whenever the planning stage
        /// has any; contract plans are used only otherwise. Rows with a non-positive year or sum
        /// are dropped. For example, planning rows (Бюджет 2024, 100), (2024, 50), (2025, 0) give
        /// {2024: 150}.
        /// </summary>
        public virtual IDictionary<int, decimal> GetЗапланированоВыплатитьПоГодамПоЗакупкеExplicitly()
        {
            // Once the planning stage has plans, the contract is not consulted, even if every
            // planning row is filtered out and the result is empty.
            if (ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты?.Any() == true)
            {
                return ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты.Where(x => x.Бюджет > 0 && x.ОбщаяСумма > decimal.Zero)
                                                           .GroupBy(x => x.Бюджет)
                                                           .ToDictionary(x => x.Key, x => x.Sum(a => a.ОбщаяСумма));
            }

            if (Контракт?.ExplicitSpecifiedПланОплаты?.Any() == true)
            {
                return Контракт.ExplicitSpecifiedПланОплаты.Where(x => x.БудетОплаченоИзБюджета > 0 && x.СуммаВРублях > decimal.Zero)
                               .GroupBy(x => x.БудетОплаченоИзБюджета)
                               .ToDictionary(x => x.Key, x => x.Sum(a => a.СуммаВРублях));
            }

            return new Dictionary<int, decimal>();
        }

        /// <summary>
        /// Uses only the contract plan, with the same positive year and sum filter. Without a
        /// contract or plan it returns an empty map.
        /// </summary>
        public virtual IDictionary<int, decimal> GetЗапланированоВыплатитьПоГодамПоКонтрактуExplicitly()
        {
            if (Контракт?.ExplicitSpecifiedПланОплаты == null)
            {
                return new Dictionary<int, decimal>();
            }

            return Контракт.ExplicitSpecifiedПланОплаты.Where(x => x.БудетОплаченоИзБюджета > 0 && x.СуммаВРублях > decimal.Zero)
                           .GroupBy(x => x.БудетОплаченоИзБюджета)
                           .ToDictionary(x => x.Key, x => x.Sum(a => a.СуммаВРублях));
        }

        /// <summary>
        /// Groups actual payments by the calendar year of the document date, not by budget year.
        /// Groups with year 0 or less and groups summing to zero are left out.
        /// </summary>
        public virtual IDictionary<int, decimal> GetФактическиОплаченоПоГодамПоДатеДокумента()
        {
            if (Контракт == null)
            {
                return new Dictionary<int, decimal>();
            }

            IList<ДокументОбОплате> оплаты = Контракт.GetДокументыОбОплате();
            if (оплаты == null || !оплаты.Any())
            {
                return new Dictionary<int, decimal>();
            }

            // For example, payments 100 and -100 in one year sum to zero and that year is omitted,
            // while 30 in the next year gives {year: 30}.
            return оплаты.GroupBy(y => y.Дата.Year)
                         .Where(x => x.Key > 0)
                         .Select(x => new { Year = x.Key, Sum = x.Sum(xx => xx.ФактическиОплачено) })
                         .Where(x=> x.Sum != decimal.Zero)
                         .ToDictionary(x => x.Year, x => x.Sum);

        }

        /// <summary>
        /// Same grouping as actual payments, applied to overpayments by document year.
        /// </summary>
        public virtual IDictionary<int, decimal> GetПереплатыПоГодамПоДатеДокумента()
        {
            if (Контракт == null)
            {
                return new Dictionary<int, decimal>();
            }

            IList<Переплата> переплаты = Контракт.GetПереплаты();
            if (переплаты == null || !переплаты.Any())
            {
                return new Dictionary<int, decimal>();
            }

            return переплаты.GroupBy(y => y.Дата.Year)
                            .Where(x => x.Key > 0)
                            .Select(x => new { Year = x.Key, Sum = x.Sum(xx => xx.Сумма) })
                            .Where(x => x.Sum != decimal.Zero)
                            .ToDictionary(x => x.Year, x => x.Sum);

        }

        /// <summary>
        /// Same grouping again, for refunds of overpayments.
        /// </summary>
        public virtual IDictionary<int, decimal> GetВозвратыПоГодамПоДатеДокумента()
        {
            if (Контракт == null)
            {
                return new Dictionary<int, decimal>();
            }

            IList<ВозвратПереплаты> возвраты = Контракт.GetВозвраты();
            if (возвраты == null || !возвраты.Any())
            {
                return new Dictionary<int, decimal>();
            }

            return возвраты.GroupBy(y => y.Дата.Year)
                           .Where(x => x.Key > 0)
                           .Select(x => new { Year = x.Key, Sum = x.Sum(xx => xx.Сумма) })
                           .Where(x => x.Sum != decimal.Zero)
                           .ToDictionary(x => x.Year, x => x.Sum);
        }

        /// <summary>
        /// Filters payment documents by budget year (Бюджет), unlike the per-document-year maps
        /// above.
        /// </summary>
        public virtual decimal GetФактическиОплаченоВГодуПоИспользуемомуБюджету(int год)
        {
            return Maybe.WithEnumerable(this.Контракт?.GetДокументыОбОплате())
                       .Where(x => x.Бюджет == год)
                       .Sum(x => x.ФактическиОплачено);
        }

        /// <summary>
        /// Returns zero without a contract or with an empty contract plan; otherwise sums the
        /// contract rows whose budget year equals год.
        /// </summary>
        public virtual decimal GetЗапланированоВыплатитьВГодуПоКонтрактуExplicitly(int год)
        {
            if (Контракт?.ExplicitSpecifiedПланОплаты?.Any() != true)
            {
                return decimal.Zero;
            }

            return Контракт.ExplicitSpecifiedПланОплаты.Where(x => x.БудетОплаченоИзБюджета == год)
                           .Sum(x => x.СуммаВРублях);
        }

        /// <summary>
        /// Combines planning and contract KBK objects with Union. When all is false,
        /// KBKEqualityComparer decides which entries are duplicates; when all is true, a null
        /// comparer selects default equality.
        /// </summary>
        public virtual IEnumerable<КБК> GetКБКObjectList(bool all = false)
        {
            IEnumerable<КБК> result = ExplicitSpecifiedПланированиеЗакупки?.GetКБКObjectList(all) ?? Enumerable.Empty<КБК>();

            if (Контракт != null)
            {
                result = result.Union(Контракт.GetКБКObjectList(all), all ? null : new КБКEqualityComparer());
            }

            return result;
        }

        /// <summary>
        /// Planning codes come first; Union then adds contract codes not seen yet and removes
        /// repeated codes.
        /// </summary>
        public virtual IEnumerable<string> GetКБККоды()
        {
            IEnumerable<string> кбкs;
            if (ExplicitSpecifiedПланированиеЗакупки != null)
            {
                кбкs = ExplicitSpecifiedПланированиеЗакупки.GetКБККоды();
            }
            else
            {
                кбкs = Enumerable.Empty<string>();
            }

            if (Контракт != null)
            {
                кбкs = кбкs.Union(Контракт.GetКБККоды());
            }

            return кбкs;
        }

        /// <summary>
        /// Gathers article codes from planning plans, contract plans and contract payment
        /// documents, then passes them through OrderDistinct. Plan rows without an article
        /// contribute a null code.
        /// </summary>
        public virtual IReadOnlyList<string> GetAllСтатьи()
        {
            return Maybe.WithEnumerable(ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты).Select(x => x.Статья?.Код)
                        .Concat(Maybe.WithEnumerable(Контракт?.ExplicitSpecifiedПланОплаты).Select(x => x.Статья?.Код))
                        .Concat(Maybe.WithEnumerable(Контракт?.GetДокументыОбОплате()).SelectMany(x => x.GetСтатьяs()))
                        .OrderDistinct();
        }

        /// <summary>
        /// Union already removes duplicates; the final Distinct repeats that step over the combined
        /// sequence.
        /// </summary>
        public virtual IEnumerable<ИсточникФинансирования> GetИсточникФинансированияList()
        {
            IEnumerable<ИсточникФинансирования> result = ExplicitSpecifiedПланированиеЗакупки?.GetИсточникФинансированияList() ?? Enumerable.Empty<ИсточникФинансирования>();

            if (Контракт != null)
            {
                result = result.Union(Контракт.GetИсточникФинансированияList());
            }

            return result.Distinct();
        }

        /// <summary>
        /// Reads through the obsolete ПланированиеЗакупки, so without a planning stage the mock's
        /// categories are used, then the contract's are appended.
        /// </summary>
        public virtual IEnumerable<КатегорияРасходов> GetКатегорияРасходовList()
        {
            List<КатегорияРасходов> кбкs = ПланированиеЗакупки.GetКатегорияРасходовList().ToList();
            if (Контракт != null)
            {
                кбкs.AddRange(Контракт.GetКатегорияРасходовList());
            }

            return кбкs.Distinct();
        }

        public virtual string GetCommaSeparatedКБК()
        {
            return ItemsToStringBuilder.Build(x1 => x1, GetКБККоды(), ", ");
        }

        public virtual string GetCommaSeparatedВидыРасходов()
        {
            // The expense type is derived from each KBK code, so distinct codes can collapse to
            // one type. For example, two codes with the same type give a single entry.
            return ItemsToStringBuilder.Build(x1 => x1, GetКБККоды().Select(x2 => КБК.GetВидРасхода(x2)).Distinct(), ", ");
        }

        public virtual string GetCommaSeparatedПодразделения()
        {
            // Uses GetСпецификации, so departments come from the contract when one exists,
            // otherwise from planning.
            return ItemsToStringBuilder.Build(x1 => x1, GetСпецификации().Select(x2 => x2.Подразделение).Distinct(), ", ");
        }

        public virtual string GetSemicolonSeparatedСтатья()
        {
            return ItemsToStringBuilder.Build(x1 => x1, this.GetAllСтатьи(), "; ");
        }

        public virtual string GetCommaSeparatedКатегорияРасходов()
        {
            return ItemsToStringBuilder.Build(x1 => x1, GetКатегорияРасходовList().Distinct(), ", ");
        }

        public virtual string GetCommaSeparatedИсточникиФинансирования()
        {
            // Null funding sources are removed before joining so they leave no empty segments.
            IEnumerable<ИсточникФинансирования> источникиФинансирования = GetИсточникФинансированияList().Where(x => x != null);
            return ItemsToStringBuilder.Build(x1 => x1, источникиФинансирования, ", ");
        }

        /// <summary>
        /// Null without a contract; otherwise the planning NMCK minus the contract's initial sum.
        /// For example, 1000 − 900 gives 100. A contract above the NMCK gives a negative value.
        /// </summary>
        public virtual decimal? СуммаЭкономии => Контракт == null ? (decimal?)null : this.ПланированиеЗакупки.CalculateНМЦК() - Контракт.GetНачальнаяСуммаКонтракта();

        public virtual ICollection<ПрикрепленныйФайлВЗакупке> ПрикрепленныеФайлы
        {
            get => прикрепленныеФайлы;
            set => прикрепленныеФайлы = value;
        }

        public virtual ICollection<ПользовательскоеУведомление> ПользовательскиеУведомления
        {
            get => пользовательскиеУведомления;
            set => пользовательскиеУведомления = value;
        }
        
        [NonDumped]
        public virtual ICollection<КэшУведомлений> КэшированныеУведомления
        {
            get => кэшированныеУведомления;
            set => кэшированныеУведомления = value;
        }

        public virtual Заказчик Заказчик { get; set; }

        /// <summary>
        /// Runs full form validation over every purchase part.
        /// </summary>
        public virtual ValidationResult Validate()
        {
            return Validate(ValidationPurpose.FormValidation, PurchasePart.Все);
        }

        /// <summary>
        /// Collects checks into two results. result is always returned, while innersResult is
        /// merged only when the notice part is selected: in full when there is no contract, only
        /// its errors when a contract exists. Denormalize runs first and changes this entity.
        /// </summary>
        public virtual ValidationResult Validate(ValidationPurpose validationPurpose, PurchasePart purchasePart)
        {
            // Runs before any check so children carry their parent link and synced flags while
            // they validate.
            Denormalize();

            ValidationResult result = new ValidationResult();
            ValidationResult innersResult = new ValidationResult();

            // The Справочник law is warned about like a missing method, but validation continues
            // because a method object exists.
            if (способЗакупки == null || this.способЗакупки?.Закон == Закон.Справочник)
            {
                result.AddWarning("Не указан способ закупки");
                if (this.СпособЗакупки == null)
                {
                    return result;
                }
            }

            // Despite its name, this variable holds the placement type; all later branches compare
            // it to ТипРазмещения values.
            ТипРазмещения закон = this.СпособЗакупки.ТипРазмещения;

            // The whole block is skipped for 223-FZ purchases; the planning, specification and
            // contract checks after it still run.
            if (способЗакупки?.Закон != Закон.ФЗ_223)
            {
                // A price request that is present and of price-request type satisfies the
                // requirement in place of a planning stage or contract.
                if (ExplicitSpecifiedПланированиеЗакупки == null && Контракт == null && ЭтапЗапросаЦен() == false)
                {
                    result.AddWarning("Требуется указать либо этап планирования либо контракт");
                }

                // Sole-supplier purchases may have a conducting stage without planning; other
                // types get a warning.
                if (ExplicitSpecifiedПланированиеЗакупки == null && ExplicitSpecifiedПроведениеЗакупки != null && закон != ТипРазмещения.ЕдинственныйПоставщик)
                {
                    innersResult.AddWarning("Этап проведения должен быть указан вместе с этапом планирования");
                }

                if (Заказчик == null)
                {
                    result.AddError("Заказчик не указан");
                }

                // Equals with one argument compares this purchase to the planning stage's
                // re-placed purchase, catching a self reference.
                if (purchasePart.ВыбраноИзвещение() && ExplicitSpecifiedПланированиеЗакупки != null && Equals(ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка))
                {
                    innersResult.AddError("В качестве повторно размещаемой закупки указана текущая закупка");
                }

                if (purchasePart.ВыбраноИзвещение() && ExplicitSpecifiedПланированиеЗакупки != null)
                {
                    // For sole-supplier and small-volume purchases, a contract whose initial sum
                    // differs from the planning NMCK gets a warning.
                    if (закон == ТипРазмещения.ЕдинственныйПоставщик || закон == ТипРазмещения.КМалыйОбъем221ФЗ)
                    {
                        if (Контракт != null && Контракт.GetНачальнаяСуммаКонтракта() != ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК())
                        {
                            result.AddWarning("Для закупок у единственного поставщика начальная цена закупки должна совпадать с суммой договора");
                        }
                    }
                }

                if (purchasePart.ВыбраноИзвещение() && ExplicitSpecifiedПланированиеЗакупки != null)
                {
                    if (ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования != null)
                    {
                        if (ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.ПреференцияСМПиСОНО == true)
                        {
                            // The threshold 20000000 is the limit quoted in the warning text.
                            if (ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() > 20000000)
                            {
                                innersResult.AddWarning("Цена закупки у СМП не может превышать 20 млн.руб, согласно п. 1 ч. 1 ст.30 44-ФЗ.");
                            }

                            // Warns when both the SMP restriction and the SMP subcontractor
                            // priority are set; the message asks to keep only one.
                            if (ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования.ПриоритетПривлекающимСМП == true)
                            {
                                innersResult.AddWarning("Требование о привлечении субподрядчиков из числа СМП является избыточным при установленном ограничении закупки у СМП. Установите что-то одно.");
                            }

                        }
                    }
                }

                // Only checked when both the conducting and contract parts are selected.
                if (purchasePart.ВыбраноПроведение() && purchasePart.ВыбранКонтракт() && ExplicitSpecifiedПроведениеЗакупки != null && ExplicitSpecifiedПроведениеЗакупки.КонтрактТочноНеБудетЗаключен && Контракт != null)
                {
                    result.AddWarning("По результату проведения закупки контракт не будет заключен, но к закупке прикреплен контракт.");
                }

                // File validation goes into result, so file problems show even when the notice
                // part is not selected.
                foreach (ПрикрепленныйФайлВЗакупке файл in ПрикрепленныеФайлы)
                {
                    result.AddFromAnotherValidationResult(файл.Validate(), "Один из документов не валиден: ");
                }

                // The registry number must be exactly length digits, 19 by default, matched by an
                // anchored regex. For example, an 18-digit number or one with a letter gives a
                // warning.
                if (purchasePart.ВыбраноИзвещение() && ИнформацияОбИнтеграцииСООС != null && !string.IsNullOrEmpty(ИнформацияОбИнтеграцииСООС.РеестровыйНомер))
                {
                    var length = 19;

                    if (this.способЗакупки?.Закон == Закон.ФЗ_223)
                    {
                        length = 11;
                    }

                    Regex validateRegex = new Regex(@"^\d{" + length.ToString() + "}$");
                    if (!validateRegex.IsMatch(ИнформацияОбИнтеграцииСООС.РеестровыйНомер))
                    {
                        innersResult.AddWarning(string.Format("Реестровый номер закупки должен состоять из {0} цифр", length));
                    }
                }

                // A cancelled purchase that still records a conducting result gets a warning.
                if (purchasePart.ВыбраноПроведение() && ЗакупкаОтменена && ExplicitSpecifiedПроведениеЗакупки?.РезультатПроведения != null)
                {
                    innersResult.AddWarning("Закупка имеет статус 'Отменена', но в ней присутствует информация о проведении");
                }

                if (purchasePart.ВыбранКонтракт() && ЗакупкаОтменена && Контракт != null)
                {
                    result.AddWarning("Закупка имеет статус 'Отменена', но у нее есть заключенный контракт");
                }
                
                if (purchasePart.ВыбранКонтракт() && Контракт != null)
                {
                    // For bases that require an individual as counterparty, at least one supplier
                    // must have the ФизическоеЛицо type.
                    if (this.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик 
                        && ЕдинственныйПоставщикHelper.ЗаключаетсяСФизическимЛицом(ОснованиеЗаключенияКонтрактаЕП))
                    {
                        if (!Контракт.Поставщики.Any(x => x.ТипОрганизации == Справочники.ТипОрганизацииПоставщика.ФизическоеЛицо))
                        {
                            result.AddWarningFormat("Согласно п. {0} ч. 1 ст. 93 закона 44-ФЗ контракт заключается с физическим лицом. " +
                                                    "Укажите другого поставщика или измените тип у выбранного поставщика.",
                                                    ЕдинственныйПоставщикHelper.GetНомерПункта(ОснованиеЗаключенияКонтрактаЕП));
                        }
                    }
                }

                // User notifications are validated and merged into result whatever part is
                // selected.
                foreach (var benefitCategoryCriteria in Maybe.WithEnumerable(ПользовательскиеУведомления))
                {
                    result.AddFromAnotherValidationResult(benefitCategoryCriteria.Validate());
                }

                // Purchases with medicines are skipped by this check.
                if (purchasePart.ВыбраноИзвещение() &&
                    ExplicitSpecifiedПланированиеЗакупки != null &&
                    !ExplicitSpecifiedПланированиеЗакупки.ЗакупкаСЛекарствами())
                {
                    var specifications = ExplicitSpecifiedПланированиеЗакупки.GetСпецификации();
                    if (specifications !=null)
                    {
                        IList<string> spec = specifications
                            .Where(x => x.ТипОбъектаЗакупки == Контракты.ТипОбъектаЗакупки.НеВыбрано)
                            .Select(x => x.GetShortName()).ToList();

                        // The severity depends on purpose: an error for EIS export, a warning
                        // otherwise. For example, one untyped item blocks export but only warns on
                        // the form.
                        if (spec.Count > 0)
                        {
                            innersResult.AddItem("Укажите тип объекта закупки для позиций: " + string.Join(", ", spec),
                                                 validationPurpose == ValidationPurpose.ExportToEis ? ValidationResult.ErrorType.Error : ValidationResult.ErrorType.Warning);
                        }
                    }
                }
                
                // ПроведениеЗакупки may be a mock or null object here, so its own Validate runs
                // even without an explicit stage.
                innersResult.AddFromAnotherValidationResult(ПроведениеЗакупки.Validate());
            }

            // Runs for every law, 223-FZ included, once a method and a planning stage exist.
            if (purchasePart.ВыбраноИзвещение() && ExplicitSpecifiedПланированиеЗакупки != null && способЗакупки != null)
            {
                innersResult.AddFromAnotherValidationResult(ExplicitSpecifiedПланированиеЗакупки.Validate(validationPurpose, способЗакупки));
            }

            // Each planning specification is checked against the method and the sole-supplier
            // basis.
            if (purchasePart.ВыбраноИзвещение())
            {
                foreach (Спецификация specification in Maybe.WithEnumerable(ExplicitSpecifiedПланированиеЗакупки?.GetСпецификации()))
                {
                    innersResult.AddFromAnotherValidationResult(specification.Validate(способЗакупки, основаниеЗаключенияКонтрактаЕП));
                }
            }

            var purchasePartВыбранКонтракт = purchasePart.ВыбранКонтракт();
            // Applies only to competitive placements that were conducted and ended with a contract
            // result. A contract sum above the planning NMCK gets a warning.
            if (purchasePartВыбранКонтракт && ExplicitSpecifiedПланированиеЗакупки != null && Контракт != null)
            {
                if (закон != ТипРазмещения.ЕдинственныйПоставщик
                    && закон != ТипРазмещения.КМалыйОбъем221ФЗ
                    && ПроведениеЗакупки.Проведена)
                {
                    if (ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСЕдинственнымПоставщиком
                        || ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСПобедителем
                        || ПроведениеЗакупки.РезультатПроведения == РезультатПроведения.КонтрактБудетЗаключенСоВторымУчастником)
                    {
                        if (ExplicitSpecifiedПланированиеЗакупки.CalculateНМЦК() < Контракт.GetНачальнаяСуммаКонтракта())
                        {
                            result.AddWarning("Сумма контракта выше начальной максимальной цены закупки");
                        }
                    }
                }
            }

            if (purchasePartВыбранКонтракт && Контракт != null)
            {
                // Contract messages are prefixed with "Контракт: " when merged.
                result.AddFromAnotherValidationResult(ValidateКонтракт(validationPurpose, способЗакупки), "Контракт: ");

                // The foreign-goods ban is read from the planning preferences, so it is false
                // without a planning stage.
                var запретИностранныхТоваров = ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования != null && ExplicitSpecifiedПланированиеЗакупки.ПреференцииИТребования.ЗапретНаИностранныеТовары;
                foreach (СпецификацияКонтракта спецификация in Контракт.Спецификации)
                {
                    result.AddFromAnotherValidationResult(спецификация.Validate(способЗакупки, основаниеЗаключенияКонтрактаЕП));

                    // For non-223 purchases under the ban, every goods specification must list at
                    // least one country of origin.
                    if (this.СпособЗакупки?.Закон != Закон.ФЗ_223 && запретИностранныхТоваров && спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар)
                    {
                        if (спецификация.СтраныПроизводителяТовара == null || спецификация.СтраныПроизводителяТовара.Count == 0)
                        {
                            result.AddWarning("Требуется указать страну происхождения товара в спецификациях контракта, так как установлен запрет на иностранные товары.");
                        }
                    }
                }
            }

            // The security checks run only when CheckОбеспечение holds for this purchase.
            if (purchasePart.ВыбраноИзвещение() && CheckОбеспечение(this))
            {
                innersResult.AddFromAnotherValidationResult(ValidateОбеспечениеЗаявок(this));

                // The performance-security validator returns two results: one for the notice-only
                // group and one for the always-reported group.
                var назначенияForОбеспеченияЗаявленияInnerResult = ValidateОбеспечениеИсполнения(this);
                innersResult.AddFromAnotherValidationResult(назначенияForОбеспеченияЗаявленияInnerResult.innerResult);
                result.AddFromAnotherValidationResult(назначенияForОбеспеченияЗаявленияInnerResult.outerResult);
            }

            // The notice group's findings reach the caller here. With a contract attached, its
            // warnings are dropped and only its errors are kept.
            if (purchasePart.ВыбраноИзвещение())
            {
                if (Контракт == null)
                {
                    result.AddFromAnotherValidationResult(innersResult);
                }
                else
                {
                    result.AddFromAnotherValidationResult(innersResult.Errors, "");
                }
            }

            return result;
        }

        /// <summary>
        /// Points the planning stage and contract back to this purchase; missing children are
        /// skipped.
        /// </summary>
        private void PropagateParent()
        {
            explicitSpecifiedПланированиеЗакупки?.SetParent(this);
            контракт?.SetParent(this);
        }

        /// <summary>
        /// Order matters: caches must be computed from denormalized children.
        /// </summary>
        public virtual void DenormalizeAndCache()
        {
            Denormalize();
            RecalculateCache();
        }

        public virtual void CalculateСуммыСпецификации()
        {
            Контракт?.CalculateСуммыСпецификации();
        }

        /// <summary>
        /// Sets parent links, then syncs НевозможноОпределитьКоличество between planning and
        /// contract. For methods without a notice the contract's value is copied to planning;
        /// otherwise planning's value goes to the contract. Without planning, the contract flag is
        /// cleared for a null method or for non-223 non-sole-supplier methods.
        /// </summary>
        public virtual void Denormalize()
        {
            PropagateParent();

            if (Контракт != null)
            {
                if (explicitSpecifiedПланированиеЗакупки != null)
                {
                    // For example, if the method has no notice and the contract flag is true,
                    // planning becomes true. With a notice, planning's value overwrites the
                    // contract's.
                    if (способЗакупки?.БезИзвещения() == true)
                    {
                        explicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество =Контракт.НевозможноОпределитьКоличество;
                    }
                    else
                    {
                        Контракт.НевозможноОпределитьКоличество = explicitSpecifiedПланированиеЗакупки.НевозможноОпределитьКоличество;
                    }
                }
                else if (this.СпособЗакупки == null)
                {
                    Контракт.НевозможноОпределитьКоличество = false;
                }
                else if (this.СпособЗакупки?.Закон != Закон.ФЗ_223 && this.СпособЗакупки?.ТипРазмещения != ТипРазмещения.ЕдинственныйПоставщик)
                {
                    Контракт.НевозможноОпределитьКоличество = false;
                }
            }
            
            // Children denormalize after the flag sync, so they see the synced value.
            Контракт?.Denormalize(способЗакупки);
            explicitSpecifiedПланированиеЗакупки?.Denormalize();
        }

        /// <summary>
        /// Records the modification time and source. Creation time is set only on the first stamp
        /// of an unsaved entity. EIS imports also record the import save time in the integration
        /// info, creating it if needed.
        /// </summary>
        public virtual void UpdateEntityTime(DateTime utc, ModificationSource src)
        {
            EntityModificationUtc = utc;
            
            // Id 0 marks an entity not yet saved; an existing creation time is never overwritten.
            if (!EntityCreationUtc.HasValue && Id == 0)
            {
                EntityCreationUtc = utc;
            }

            ModificationSource = src;

            // Four import sources trigger the import timestamp, including the plain EisImport
            // value, which SetImportInfo does not accept.
            if (src == ModificationSource.EisImportАвтозагрузка || 
                src == ModificationSource.EisImportФормаЗагрузкиСписком || 
                src == ModificationSource.EisImportФормаЗакупки ||
                src == ModificationSource.EisImport)
            {
                if (ИнформацияОбИнтеграцииСООС == null)
                {
                    ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
                }

                ИнформацияОбИнтеграцииСООС.ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc = utc;
            }
        }

        /// <summary>
        /// Only items that are СпецификацияКонтракта contribute countries. Names are made distinct,
        /// sorted, and joined with ", ".
        /// </summary>
        public virtual string GetCommaSeparatedСтранаПроизводителя()
        {
            IEnumerable<string> strSelect = GetСпецификации()
                                           .Where(x => x != null && x is СпецификацияКонтракта).Cast<СпецификацияКонтракта>()
                                           .Where(x => x.СтраныПроизводителяТовара != null)
                                           .SelectMany(x => x.СтраныПроизводителяТовара).Where(x => x != null && x.Наименование != null)
                                           .Select(x => x.Наименование).Distinct()
                                           .OrderBy(x => x);
            return string.Join(", ", strSelect);
        }

        /// <summary>
        /// Adds to the contract's own validation two 44-FZ checks: a half-filled execution period,
        /// and a missing supplier status when the purchase was held among SMP and SONO. For other
        /// laws, or a null method, the contract result is returned unchanged.
        /// </summary>
        private ValidationResult ValidateКонтракт(
            ValidationPurpose validationPurpose, СпособЗакупки способЗакупки)
        {
            var result = Контракт.Validate(validationPurpose, способЗакупки);

            if (способЗакупки == null || способЗакупки.Закон != Закон.ФЗ_44)
            {
                return result;
            }

            // Warns when exactly one of the start and end dates is set; both set or both empty
            // pass.
            if (!Контракт.ПериодИсполненияОкончаниеДействия.HasValue &&
                Контракт.ПериодИсполненияНачалоДействия.HasValue ||
                Контракт.ПериодИсполненияОкончаниеДействия.HasValue &&
                !Контракт.ПериодИсполненияНачалоДействия.HasValue)
            {
                result.AddWarning("Укажите срок исполнения контракта на вкладке Этапы исполнения");
            }

            if (Контракт.СтатусПоставщика == null)
            {
                if (ExplicitSpecifiedПланированиеЗакупки?.ПреференцииИТребования?.СМПиСОНО == true)
                {
                    result.AddWarning(
                        "Закупка проводилась среди СМП и СОНО. Необходимо указать статус поставщика в контракте на вкладке Описание");
                }
            }

            return result;
        }

        /// <summary>
        /// True when a price-request method has a price request attached.
        /// </summary>
        private bool ЭтапЗапросаЦен()
        {
            return СпособЗакупки != null && СпособЗакупкиExtension.IsЗапросЦен(СпособЗакупки) && !ЗапросЦенIsEmpty();
        }

        /// <summary>
        /// Security checks apply to 44-FZ purchases placed with the ЕдиныйИнформационнойСистемы or
        /// ЭД_223 placement type that have no price-request stage.
        /// </summary>
        private bool CheckОбеспечение(Закупка проверяемаяЗакупка)
        {
            var закупкаOnValidation = проверяемаяЗакупка.СпособЗакупки?.Закон == Закон.ФЗ_44;
            var закупкаByTupeOfPlacementEiС = (проверяемаяЗакупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдиныйИнформационнойСистемы || проверяемаяЗакупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЭД_223);
            var закупкаWithoutЗапросЦен = !проверяемаяЗакупка.ЭтапЗапросаЦен();
            return закупкаOnValidation && закупкаByTupeOfPlacementEiС && закупкаWithoutЗапросЦен;
        }

        private ValidationResult ValidateОбеспечениеЗаявок(Закупка закупка)
        {
            Validators.ОбеспечениеЗаявокValidator validator = new Validators.ОбеспечениеЗаявокValidator();
            return validator.Validate(new ЗакупкаWrapper(закупка));
        }

        /// <summary>
        /// Returns a pair so the caller can route each result separately: the inner one into the
        /// notice group, the outer one straight into the main result.
        /// </summary>
        private (ValidationResult innerResult, ValidationResult outerResult) ValidateОбеспечениеИсполнения(Закупка закупка)
        {
            Validators.ОбеспечениеИсполненияValidator validator = new Validators.ОбеспечениеИсполненияValidator();
            return validator.Validate(new ЗакупкаWrapper(закупка));
        }

        public virtual bool IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры()
        {
            return new Costs.Domain.Validators.ЗаконHelper_44ФЗ().IsКПобедителюНеобходимоПрименитьАнтидемпинговыеМеры(this);
        }

        /// <summary>
        /// Prefers the trimmed planning name and falls back to the trimmed contract subject. Both
        /// may be null.
        /// </summary>
        public virtual string GetНазваниеБезСпособаЗакупки()
        {
            string planning = ExplicitSpecifiedПланированиеЗакупки?.Название?.Trim();
            string contract = Контракт?.ПредметКонтракта?.Trim();

            if (string.IsNullOrEmpty(planning))
            {
                return contract;
            }

            return planning;
        }

        /// <summary>
        /// Produces the method text alone when no name is found, otherwise "method - name".
        /// </summary>
        public override string ToString()
        {
            var purchaseName = GetНазваниеБезСпособаЗакупки();

            if (string.IsNullOrEmpty(purchaseName))
            {
                return ExplainСпособЗакупки();
            }

            return ExplainСпособЗакупки() + " - " + purchaseName;
        }

        /// <summary>
        /// For sole-supplier purchases the contract basis is appended after a space.
        /// </summary>
        private string ExplainСпособЗакупки()
        {
            if (this.СпособЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
            {
                return $"{this.СпособЗакупки} {ОснованиеЗаключенияКонтрактаЕП}";
            }

            return $"{this.СпособЗакупки}";
        }

        /// <summary>
        /// Clones the purchase without its Id and copies the planning stage, contract, price
        /// request, files and user notifications. It drops the conducting stage, integration info,
        /// lot data and creation time, and starts with empty caches. The copy therefore behaves as
        /// a new purchase and gets a fresh creation stamp.
        /// </summary>
        public virtual Закупка CreateCopy()
        {
            // The collections are replaced below so that child objects are never shared with the
            // source.
            Закупка result = (Закупка)CloneWithoutId();
            if (ExplicitSpecifiedПланированиеЗакупки != null)
            {
                result.ExplicitSpecifiedПланированиеЗакупки = ExplicitSpecifiedПланированиеЗакупки.CreateCopy();
            }

            result.ExplicitSpecifiedПроведениеЗакупки = null;
            result.Контракт = Контракт == null ? null : Контракт.CreateCopy();
            result.ЗапросЦен = this.ЗапросЦен == null ? null : this.ЗапросЦен.CreateCopy();
            result.ИнформацияОбИнтеграцииСООС = null;
            result.МноголотоваяЗакупка = false;
            result.НомерЛота = null;
            result.EntityCreationUtc = null;

            result.ПрикрепленныеФайлы = new Collection<ПрикрепленныйФайлВЗакупке>();
            foreach (ПрикрепленныйФайлВЗакупке файл in ПрикрепленныеФайлы)
            {
                result.ПрикрепленныеФайлы.Add(файл.CreateCopy());
            }

            result.ПользовательскиеУведомления = new Collection<ПользовательскоеУведомление>();

            foreach (ПользовательскоеУведомление benefitCategoryCriteria in Maybe.WithEnumerable(ПользовательскиеУведомления))
            {
                result.ПользовательскиеУведомления.Add(benefitCategoryCriteria.CreateCopy());
            }

            // The notification and year caches start empty; RecalculateCache fills them again.
            result.КэшированныеУведомления = new List<КэшУведомлений>();
            
            result.Cache_ГодыАктивности = new List<ГодАктивностиЗакупки>();

            return result;
        }

        /// <summary>
        /// Builds a planning-only copy for the given year and customer. It returns null when there
        /// is no planning stage to copy.
        /// </summary>
        public virtual Закупка CreateCopyТолькоПланирование(int год, Заказчик заказчик)
        {
            Закупка result = CreateCopy();
            if (result.ExplicitSpecifiedПланированиеЗакупки == null)
            {
                return null;
            }

            result.Заказчик = заказчик;
            // The explicit planning stage is non-null here, so ПланированиеЗакупки returns it
            // rather than a mock and the year change is kept.
            result.ПланированиеЗакупки.ИзменитьГодНа(год);
            // The re-placement link, conducting stage, contract, files, user notifications and
            // integration info are cleared so the copy stands alone.
            result.ExplicitSpecifiedПланированиеЗакупки.ПовторноРазмещаемаяЗакупка = null;
            result.ExplicitSpecifiedПроведениеЗакупки = null;
            result.Контракт = null;
            
            result.ПрикрепленныеФайлы?.Clear();
                    
            result.ПользовательскиеУведомления?.Clear();

            result.ИнформацияОбИнтеграцииСООС = null;
            
            return result;
        }

        /// <summary>
        /// Reads through ПроведениеЗакупки, so without an explicit stage the mock or null object
        /// answers.
        /// </summary>
        public virtual bool Несостоялся => ПроведениеЗакупки.Несостоялась;

        /// <summary>
        /// The expected spending date is, in order: the contract's conclusion date, the conducting
        /// date, the planning publication date, or 31 December of the current year.
        /// </summary>
        public virtual DateTime ПредполагаемаяДатаРасходованияСредств
        {
            get
            {
                if (Контракт != null)
                {
                    return Контракт.ДатаЗаключения;
                }

                if (ПроведениеЗакупки.ДатаПроведения.HasValue)
                {
                    return ПроведениеЗакупки.ДатаПроведения.Value;
                }

                // The null test must come first. ПланированиеЗакупки builds its mock from this
                // property, so reading it with no planning stage would call back into this getter.
                if (ExplicitSpecifiedПланированиеЗакупки == null || !ПланированиеЗакупки.ДатаПубликации.HasValue)
                {
                    return new DateTime(DateTime.Now.Year, 12, 31);
                }

                return ПланированиеЗакупки.ДатаПубликации.Value;
            }
        }

        /// <summary>
        /// Sets the conducting stage through the property, which also links it back, and returns
        /// this for chaining.
        /// </summary>
        public virtual Закупка Провести(ПроведениеЗакупки проведениеЗакупки)
        {
            ExplicitSpecifiedПроведениеЗакупки = проведениеЗакупки;
            return this;
        }

        /// <summary>
        /// Sets the contract and returns this; the contract's parent link waits for Denormalize.
        /// </summary>
        public virtual Закупка Заключить(Контракты.Контракт aКонтракт)
        {
            Контракт = aКонтракт;
            return this;
        }

        /// <summary>
        /// Matches "#" plus word characters with whitespace or a string edge on both sides. For
        /// example, "a #tag b" and "#tag" match, while "a#tag" and "#tag," do not.
        /// </summary>
        private static Regex ContainsHashTagRegex = new Regex(@"(\s|^)#\w+(\s|$)");

        public static bool ContainsHashTag(string s)
        {
            // Null or empty input gives false without running the regex.
            if (string.IsNullOrEmpty(s))
            {
                return false;
            }

            return ContainsHashTagRegex.IsMatch(s);
        }

        /// <summary>
        /// Lazily yields six payment requisites from the planning sections in a fixed order, one
        /// slot per section, null where a section is missing. Without a planning stage it yields
        /// nothing.
        /// </summary>
        private IEnumerable<ПлатежныеРеквизитыValue> GetВсеПлатежныеРеквизиты()
        {
            if (explicitSpecifiedПланированиеЗакупки == null)
            {
                yield break;
            }

            yield return explicitSpecifiedПланированиеЗакупки.КонкурснаяДокументация?.ПлатежныеРеквизиты;
            yield return explicitSpecifiedПланированиеЗакупки.ОбеспечениеГарантииКачества?.ПлатежныеРеквизиты;
            yield return explicitSpecifiedПланированиеЗакупки.ОбеспечениеЗаявок?.ПлатежныеРеквизиты;
            yield return explicitSpecifiedПланированиеЗакупки.ОбеспечениеИсполненияКонтракта?.ПлатежныеРеквизиты;
            yield return explicitSpecifiedПланированиеЗакупки.ОбеспечениеОбслуживания?.ПлатежныеРеквизиты;
            yield return explicitSpecifiedПланированиеЗакупки.ОбеспечениеПоставки?.ПлатежныеРеквизиты;
        }

        /// <summary>
        /// A raw assignment with no parent linking; callers rely on Denormalize for that.
        /// </summary>
        private void SetExplicitSpecifiedПланированиеЗакупки(ПланированиеЗакупки планированиеЗакупки)
        {
            explicitSpecifiedПланированиеЗакупки = планированиеЗакупки;
        }

        private void SetКонтракт(Контракты.Контракт aКонтракт)
        {
            контракт = aКонтракт;
        }

        /// <summary>
        /// Returns the planning stage, creating and storing an empty one when missing.
        /// </summary>
        public virtual ПланированиеЗакупки EnsureExplicitSpecifiedПланированиеЗакупки()
        {
            return ExplicitSpecifiedПланированиеЗакупки ?? (ExplicitSpecifiedПланированиеЗакупки = new ПланированиеЗакупки());
        }

        public virtual ПланированиеЗакупки ExplicitSpecifiedПланированиеЗакупки
        {
            get => explicitSpecifiedПланированиеЗакупки;
            set => SetExplicitSpecifiedПланированиеЗакупки(value);
        }

        /// <summary>
        /// Returns a new list, so adding or removing items does not change the planning stage's own
        /// collection.
        /// </summary>
        public virtual System.Collections.Generic.List<Costs.Domain.ПланыОплат.ПланОплаты> GetПланыОплаты()
        {
            if (ExplicitSpecifiedПланированиеЗакупки == null)
            {
                return new System.Collections.Generic.List<Costs.Domain.ПланыОплат.ПланОплаты>();
            }

            return new System.Collections.Generic.List<Costs.Domain.ПланыОплат.ПланОплаты>(ExplicitSpecifiedПланированиеЗакупки.ExplicitSpecifiedПланыОплаты);
        }

        /// <summary>
        /// Creates the stage through the property setter, so the new stage is linked back to this
        /// purchase.
        /// </summary>
        public virtual ПроведениеЗакупки EnsureExplicitSpecifiedПроведениеЗакупки()
        {
            return ExplicitSpecifiedПроведениеЗакупки ?? (ExplicitSpecifiedПроведениеЗакупки = new ПроведениеЗакупки());
        }

        /// <summary>
        /// Sums planning payment rows whose budget year matches; zero when there is no plan.
        /// </summary>
        public virtual decimal GetСуммаПлатежейПоИзвещению(int год)
        {
            var платежиExplicitly = ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты;
            if (платежиExplicitly == null)
            {
                return decimal.Zero;
            }

            return платежиExplicitly.Where(x => x.Бюджет == год).Sum(x => x.ОбщаяСумма);
        }

        public virtual bool ИзвещениеIsEmpty()
        {
            return ExplicitSpecifiedПланированиеЗакупки == null;
        }

        public virtual bool КонтрактIsEmpty()
        {
            return Контракт == null;
        }

        /// <summary>
        /// A null contract or list makes the lifted comparison false, and false == false gives
        /// true. For example, a contract with 2 records gives false.
        /// </summary>
        public virtual bool ИсполнениеIsEmpty()
        {
            return Контракт?.ИнформацияОбИсполнении?.Count > 0 == false;
        }

        /// <summary>
        /// The stage counts as filled once any of these is set: a result, a date, at least one bid
        /// or a non-empty protocol number. A missing stage is empty.
        /// </summary>
        public virtual bool ПроведениеIsEmpty()
        {
            if (ExplicitSpecifiedПроведениеЗакупки == null)
            {
                return true;
            }

            if (ExplicitSpecifiedПроведениеЗакупки.РезультатПроведения.HasValue)
            {
                return false;
            }

            if (ExplicitSpecifiedПроведениеЗакупки.ДатаПроведения.HasValue)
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

        public virtual bool ЗапросЦенIsEmpty()
        {
            return this.ЗапросЦен == null;
        }

        /// <summary>
        /// Assigning a non-null stage also calls SetЗакупка on it; assigning null only clears the
        /// field.
        /// </summary>
        public virtual ПроведениеЗакупки ExplicitSpecifiedПроведениеЗакупки
        {
            get => explicitSpecifiedПроведениеЗакупки;
            set
            {
                explicitSpecifiedПроведениеЗакупки = value;
                if (value != null)
                {
                    value.SetЗакупка(this);
                }
            }
        }

        public virtual Контракты.Контракт Контракт
        {
            get => контракт;
            set => SetКонтракт(value);
        }

        public virtual ЗапросЦен ЗапросЦен
        {
            get => запросЦен;
            set => запросЦен = value;
        }


        /// <summary>
        /// The explicit interface members expose the same objects to the ruling interfaces;
        /// planning and conducting may be mock or null objects.
        /// </summary>
        IКонтрактДляПостановлений IЗакупкаДляПостановлений.Контракт => контракт;
        IПроведениеЗакупкиДляПостановлений IЗакупкаДляПостановлений.ПроведениеЗакупки => ПроведениеЗакупки;
        IПланированиеЗакупкиДляПостановлений IЗакупкаДляПостановлений.ПланированиеЗакупки => ПланированиеЗакупки;
        IЗаказчикДляПостановлений IЗакупкаДляПостановлений.Заказчик => Заказчик;

        public virtual СпособЗакупки СпособЗакупки
        {
            get => способЗакупки;
            set => способЗакупки = value;
        }

        public virtual bool ЗакупкаОтменена { get; set; }

        public virtual ОснованиеЗаключенияКонтрактаЕП ОснованиеЗаключенияКонтрактаЕП
        {
            get => основаниеЗаключенияКонтрактаЕП;
            set => основаниеЗаключенияКонтрактаЕП = value;
        }

        /// <summary>
        /// The contract's direct-contract IKZ wins when it is not blank; otherwise the integration
        /// info's IKZ is used, or null.
        /// </summary>
        public virtual string ИКЗ
        {
            get
            {
                string контрактИкз = Контракт?.ИКЗДляПрямогоДоговора;
                if (!string.IsNullOrWhiteSpace(контрактИкз))
                {
                    return контрактИкз;
                }
                
                return this.ИнформацияОбИнтеграцииСООС?.ИКЗ;
            }
        }

        /// <summary>
        /// Read from planning when present; otherwise true only when the contract exists and its
        /// flag is true.
        /// </summary>
        public virtual bool НевозможноОпределитьКоличество 
        {
            get
            {
                ПланированиеЗакупки планирование = ExplicitSpecifiedПланированиеЗакупки;
                if (планирование == null)
                {
                    return Контракт?.НевозможноОпределитьКоличество == true;
                }

                return планирование.НевозможноОпределитьКоличество;
            } 
        }

        public virtual bool JustImported { get; set; }

        /// <summary>
        /// Returns null without both a planning stage and a contract, or when no planning plan is
        /// funded from budget sources. Otherwise it reports whether the planning KBK target
        /// articles and the contract plan's valid target articles differ as sets.
        /// </summary>
        public virtual bool? GetTargetArticleChanged()
        {
            if (ExplicitSpecifiedПланированиеЗакупки == null || Контракт == null)
            {
                return null;
            }

            if (!GetПланыОплаты().Where(x => x.ИсточникФинансирования.БюджетныеСредства()).ToList().Any())
            {
                return null;
            }
            var контрактПланыОплат = Контракт.ПланыОплатИзБюджетныхСредств().ToList();

            var rawНцпArticles = ExplicitSpecifiedПланированиеЗакупки.GetКБККоды().Select(x => КБК.GetTargetArticle(x)).Where(x => !string.IsNullOrEmpty(x)).Distinct();
            var контрактAfterChangesArticles = Контракт.ExplicitSpecifiedПланОплаты.Select(x => x.КБК).Where(x => x != null && x.IsValid && !x.TargetArticleIsEmpty).Select(x => x.TargetArticle).Distinct().ToSet();

            // The symmetric difference keeps articles found on one side only. For example,
            // planning {A,B} and contract {B,C} leave {A,C}, so the result is true.
            контрактAfterChangesArticles.SymmetricExceptWith(rawНцпArticles);

            return контрактAfterChangesArticles.Count > 0;
        }

        /// <summary>
        /// Orders specifications by Order, joins at most limit descriptions with "; ", and appends
        /// an ellipsis when more exist. For example, 25 items with a limit of 20 give 20
        /// descriptions plus the ellipsis.
        /// </summary>
        public virtual string GetCommaSeparatedСпецификации(int limit)
        {
            IList<Спецификация> specifications = GetСпецификации().OrderBy(x => x.Order).ToList();

            string result = ItemsToStringBuilder.Build(x1 => x1.ОписаниеInline, specifications.Take(limit), "; ");
            if (specifications.Count > limit)
            {
                result += "…";
            }

            return result;
        }
        
        /// <summary>
        /// True only for the four listed method kinds whose planning stage was published in 2022 or
        /// later. A missing method, planning stage or publication date gives false.
        /// </summary>
        public virtual bool ТребуетсяВыгрузкаPurchaseObjectSid()
        {
            if (this.СпособЗакупки == null)
            {
                return false;
            }
            
            if (this.СпособЗакупки.IsEZK2020() || this.СпособЗакупки.IsEF2020() || this.СпособЗакупки.IsEOK() || this.СпособЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93())
            {
                if (ExplicitSpecifiedПланированиеЗакупки == null)
                {
                    return false;
                }

                return ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year >= 2022;
            }

            return false;
        }

        /// <summary>
        /// Adds a penalty accrual for the given amount and document date to the contract's
        /// execution info. ИнформацияОбИсполненииCreator supplies either a new record or an
        /// existing one.
        /// </summary>
        public virtual void СоздатьНеустойкуПоРасчетуПеней(decimal суммаПеней, DateTime documentDate)
        {
            ИнформацияОбИсполнении ии = ИнформацияОбИсполненииCreator
               .GetИИForNewDocument(Контракт, out bool isNew);

            var неустойка = new Неустойка
                            {
                                Начисление = new НачислениеНеустойки
                                             {
                                                 Amount = суммаПеней,
                                                 СторонаКонтракта = СторонаКонтракта.S,
                                                 ТипНеустойки = ReadonlyСправочники.ТипНеустойки.I,
                                                 PenaltyReasonCode = ReadonlyСправочники.КодПоказателяНеустойки.Ro4,    
                                                 ДокументОНеустойке = new ДокументОНеустойке
                                                                      {
                                                                          DocumentDate = documentDate.Date
                                                                      }
                                             }
                            };
            
            // A new record gets the penalty first and is then attached to the contract. For an
            // existing record, the penalty goes into each contract record whose Id matches.
            if (isNew)
            {
                ии.Неустойки.Add(неустойка);
                Контракт.AddИнформацияОбИсполнении(ии);
            }
            else
            {
                foreach (var info in Контракт.ИнформацияОбИсполнении)
                {
                    if (info.Id == ии.Id)
                    {
                        info.Неустойки.Add(неустойка);
                    }
                }
            }
        }

        public virtual string GetРеестровыйНомерЗакупки()
        {
            return ИнформацияОбИнтеграцииСООС?.РеестровыйНомер;
        }

        public virtual string GetРеестровыйНомерКонтракта()
        {
            return Контракт?.РеестровыйНомер;
        }

        /// <summary>
        /// Each setter in this group creates the integration info on first use, so it can be called
        /// on a fresh purchase.
        /// </summary>
        public virtual void SetРеестровыйНомерЗакупки(string реестровыйНомер)
        {
            if (ИнформацияОбИнтеграцииСООС == null)
            {
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }

            ИнформацияОбИнтеграцииСООС.РеестровыйНомер = реестровыйНомер;
        }

        public virtual void SetEisContractGuid(string guid)
        {
            if (ИнформацияОбИнтеграцииСООС == null)
            {
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }
            ИнформацияОбИнтеграцииСООС.EisContractGuid = guid;
        }

        public virtual void SetИкзЗакупки(string кодИкз)
        {
            if (ИнформацияОбИнтеграцииСООС == null)
            {
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }

            ИнформацияОбИнтеграцииСООС.ИКЗ = кодИкз;
        }

        public virtual void SetТипПланаГрафика(ТипПланаГрафика тип)
        {
            if (ИнформацияОбИнтеграцииСООС == null)
            {
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }

            ИнформацияОбИнтеграцииСООС.ТипПланаГрафика = тип;
        }

        public virtual void SetНомерЗакупкиВРамкахППГ(int номерЗакупкиВРамкахППГ)
        {
            if (ИнформацияОбИнтеграцииСООС == null)
            {
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }

            ИнформацияОбИнтеграцииСООС.НомерЗакупкиВРамкахППГ = номерЗакупкиВРамкахППГ;
        }

        public virtual void SetРеестровыйНомерПланаГрафикаЯвный(string реестровыйНомерПланаГрафикаЯвный)
        {
            if (ИнформацияОбИнтеграцииСООС == null)
            {
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }

            ИнформацияОбИнтеграцииСООС.РеестровыйНомерПланаГрафикаЯвный = реестровыйНомерПланаГрафикаЯвный;
        }

        public virtual void SetНомерПозицииВПланеГрафике(string номерПозицииВПланГрафике)
        {
            if (ИнформацияОбИнтеграцииСООС == null)
            {
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }

            ИнформацияОбИнтеграцииСООС.НомерПозицииВПланГрафике = номерПозицииВПланГрафике;
        }

        /// <summary>
        /// Accepts only the three named EIS import sources and throws InvalidOperationException
        /// with the source name otherwise. It stamps times through UpdateEntityTime before storing
        /// the import details.
        /// </summary>
        public virtual void SetImportInfo(DateTime utcnow, ModificationSource source, ImportFromEisInfo загрузкаInfo)
        {
            if (source != ModificationSource.EisImportАвтозагрузка &&
                source != ModificationSource.EisImportФормаЗагрузкиСписком &&
                source != ModificationSource.EisImportФормаЗакупки)
            {
                throw new InvalidOperationException(source.ToString());
            }

            UpdateEntityTime(utcnow, source);

            if (ИнформацияОбИнтеграцииСООС == null)
            {
                ИнформацияОбИнтеграцииСООС = new ИнформацияОбИнтеграцииСООС();
            }

            ИнформацияОбИнтеграцииСООС.ЗагрузкаInfo = загрузкаInfo;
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

        /// <summary>
        /// True only for 44-FZ purchases whose customer has 80/90 accounts and whose organisation
        /// type equals one of the two literal codes.
        /// </summary>
        public static bool IsКодПоступленияAllowed(bool естьСчета80и90, СпособЗакупки способЗакупки, string типОрганизации)
        {
            bool result = естьСчета80и90 && способЗакупки?.Закон == Закон.ФЗ_44;
            if (result)
            {
                result = (типОрганизации == "03" || типОрганизации == "10");
            }
                     
            return result;
        }

        /// <summary>
        /// Adds two conditions to the receipt-code rule: the placement must be sole supplier, and
        /// it must be neither the Статья33 case nor a direct-contract basis.
        /// </summary>
        public static bool IsКодПоступленияПланОплатыКонтрактаAllowed(Заказчик заказчик, СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            bool IsBaseCondition = заказчик != null && заказчик.ЕстьСчета80и90 && способЗакупки != null && способЗакупки.Закон == Закон.ФЗ_44
                                   && способЗакупки?.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик;
            if (IsBaseCondition)
            {
                IsBaseCondition = (заказчик?.ТипОрганизации == "03" || заказчик?.ТипОрганизации == "10");
            }                                 
            
            return IsBaseCondition && !(способЗакупки?.СлучайРазмещения == СлучайРазмещения.НедостижениеРезультатаСтатья33 || ЕдинственныйПоставщикHelper.ОснованияПрямыеДоговоры().Contains(основаниеЗаключенияКонтрактаЕП));
        }

        /// <summary>
        /// Each receipt-code getter returns null when codes are not allowed, even if the planning
        /// stage stores one.
        /// </summary>
        public virtual ПланыОплат.КодПоступленияСредств? GetКодПоступленияДляГарантииИсполнения()
        {
            if (!IsКодПоступленияAllowed())
            {
                return null;
            }

            return ExplicitSpecifiedПланированиеЗакупки?.КодПоступленияДляГарантииИсполнения;
        }

        public virtual ПланыОплат.КодПоступленияСредств? GetКодПоступленияДляОбеспеченияЗаявки()
        {
            if (!IsКодПоступленияAllowed())
            {
                return null;
            }

            return ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеЗаявок?.КодПоступления;
        }

        public virtual ПланыОплат.КодПоступленияСредств? GetКодПоступленияДляОбеспеченияГарантииКачества()
        {
            if (!IsКодПоступленияAllowed())
            {
                return null;
            }

            return ExplicitSpecifiedПланированиеЗакупки?.ОбеспечениеГарантииКачества?.КодПоступления;
        }

        /// <summary>
        /// ИКЗ для прямых договоров есть в контракте, для других способов закупки - в закупке
        /// </summary>
        public static string GetИКЗ(string иКЗДляПрямогоДоговора, string иКЗИзвещения)
        {
            // An empty string counts as absent here, while the ИКЗ property also treats whitespace
            // as absent.
            if (!string.IsNullOrEmpty(иКЗДляПрямогоДоговора))
            {
                return иКЗДляПрямогоДоговора;
            }

            return иКЗИзвещения;
        }

        /// <summary>
        /// Creates and stores an empty contract when none exists, then returns the stored one.
        /// </summary>
        public virtual Контракты.Контракт EnsureКонтракт()
        {
            if (Контракт == null)
            {
                Контракт = new Контракты.Контракт();
            }

            return Контракт;
        }
    }
}
