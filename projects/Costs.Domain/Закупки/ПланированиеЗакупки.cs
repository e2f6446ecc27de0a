/*
 * Holds the planning part of a purchase: its specifications, payment plans, security settings,
 * advance size, evaluation criteria and delivery places, and derives totals from them. НМЦК is
 * taken from the rounded sum of specifications or from ОриентировочнаяНМЦК, and the advance,
 * security sums and shares, and cache fields are computed from it. Validate gathers messages from
 * its own checks and from the Validate results of child objects, and runs most of them only when
 * the purchase is not under ФЗ_223. SetParent links the owning Закупка, which the national-project
 * check in Validate and the specifications' ancestors rely on. RecalculateCache writes derived
 * sums and strings into ПланированиеCache.
 */
namespace Costs.Domain.Закупки
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;

    using Caculators.Аналитика;
    using Domain.Interfaces;

    using Domain.Справочники;

    using Costs.Domain.ПланыОплат;
    using Costs.Domain.Extensions;

    using Mirivex.Clr;
    using Mirivex.Clr.Standard;
    using Mirivex.Domain.Standard_1_2;

    using ПГ;
    using ЛекарственныеПрепараты;
    using НпаПоСтатье14;
    using ПП2014_коды_НПА;
    using ВидБюджета = Mirivex.Domain.Standard_1_2.ВидБюджета;

    using Costs.Domain;
    using Costs.Domain.Закупки.КритерииОценки;

    using Mirivex.Domain;
    public class ПланированиеЗакупки : VersionedEntityImpl,
        IПланированиеЗакупки, IПланированиеЗакупкиДляПостановлений,
        IНесколькоМестПоставокСКодамиКладр
    {
        /// <summary>
        /// Дата размещения закупки в ЕИС
        /// </summary>
        private DateTime? датаПубликации;

        /// <summary>
        /// Created in both constructors so the property starts non-null, though the setter accepts
        /// null and the code reading it checks for null.
        /// </summary>
        private ПреференцииИТребования преференцииИТребования;

        private Требования223 требования223;

        /// <summary>
        /// Replaced with a List when specifications are passed to the constructor; SetСпецификации
        /// also creates a list here if the field is null.
        /// </summary>
        private ICollection<СпецификацияЗакупки> спецификации = new Collection<СпецификацияЗакупки>();

        /// <summary>
        /// New objects start as not taking part in joint bidding.
        /// </summary>
        private СовместныеТорги совместныеТорги = Закупки.СовместныеТорги.Нет;

        public ПланированиеЗакупки()
        {
            преференцииИТребования = new ПреференцииИТребования();
            требования223 = new Требования223();
        }

        /// <summary>
        /// The specifications array is copied into a new List, so later changes to the caller's
        /// array do not reach this object; the publication date is stored as given, without the
        /// date-only trimming of the property setter.
        /// </summary>
        public ПланированиеЗакупки(DateTime датаПубликации, params СпецификацияЗакупки[] спецификации) : this()
        {
            преференцииИТребования = new ПреференцииИТребования();
            требования223 = new Требования223();
            this.датаПубликации = датаПубликации;
            this.спецификации = new List<СпецификацияЗакупки>(спецификации);
        }

        [NonDumped]
        public virtual ПланированиеЗакупкиCache ПланированиеCache { get; set; }

        /// <summary>
        /// Returns the existing procedure info or creates it, stores it and returns it, so a caller
        /// always gets a non-null object it can fill in.
        /// </summary>
        public virtual ИнформацияОПроцедуреЗакупки EnsureИнформацияОПроцедуреЗакупки()
        {
            return ИнформацияОПроцедуреЗакупки ??
                   (ИнформацияОПроцедуреЗакупки = new ИнформацияОПроцедуреЗакупки());
        }

        /// <summary>
        /// Same lazy creation as above, for the contract-performance security.
        /// </summary>
        public virtual ОбеспечениеЗакупки EnsureОбеспечениеКонтракта()
        {
            return ОбеспечениеИсполненияКонтракта ??
                   (ОбеспечениеИсполненияКонтракта = new ОбеспечениеЗакупки());
        }

        public virtual ОбеспечениеЗаявок EnsureОбеспечениеЗаявок()
        {
            return ОбеспечениеЗаявок ??
                   (ОбеспечениеЗаявок = new ОбеспечениеЗаявок());
        }

        /// <summary>
        /// Recreates the payment-plan collection only when it was set to null; it is already
        /// initialised at construction.
        /// </summary>
        public virtual ICollection<ПланОплатыЗакупки> EnsureExplicitSpecifiedПланыОплаты()
        {
            return ExplicitSpecifiedПланыОплаты ??
                   (ExplicitSpecifiedПланыОплаты = new List<ПланОплатыЗакупки>());
        }

        public virtual bool? ПредусмотреноОказаниеКонсультационныхУслуг { get; set; }

        public virtual ИнформацияОПроцедуреЗакупки ИнформацияОПроцедуреЗакупки { get; set; }

        /// Только для 223 ФЗ

        public virtual ЭлектронноТорговаяПлощадка ЭлектронноТорговаяПлощадка { get; set; }

        public virtual ОссобенностиЗакупкиСтатья15? Статья15 { get; set; }

        /// Только для 223 ФЗ

        public virtual string ИнформацияОКонтрактнойСлужбе { get; set; }

        public virtual string ОбоснованиеНачальнойМакимальнойЦены { get; set; }

        public virtual КонкурснаяДокументация КонкурснаяДокументация { get; set; }

        /// <summary>
        /// ID в заметке СМАРТ, для которой выгружалась в ЕИС XML
        /// </summary>
        public virtual long? EisXmlId { get; set; }

        /// <summary>
        /// Security for contract, delivery and service is given as a share only when the aggregated
        /// SMP/SONO flag is set; with no ПреференцииИТребования object the answer is false.
        /// </summary>
        public virtual bool CalcОбеспечениеКонтрактаУказыватьВДолях()
        {
            return ПреференцииИТребования?.РазмещаетсяСМПиСОНОАгрегированное ?? false;
        }

        /// <summary>
        /// Delivery security follows the contract rule and has no flag of its own.
        /// </summary>
        public virtual bool CalcОбеспечениеДоставкиУказыватьВДолях()
        {
            return CalcОбеспечениеКонтрактаУказыватьВДолях();
        }

        public virtual bool CalcОбеспечениеОбслуживанияУказыватьВДолях()
        {
            return CalcОбеспечениеКонтрактаУказыватьВДолях();
        }

        /// <summary>
        /// Passes the contract-performance security object to the shared helper; a zero НМЦК or a
        /// null security gives 0.
        /// </summary>
        public virtual decimal CalcОбеспечениеКонтрактаСумма(decimal нмцк)
        {
            return CalcОбеспечениеСумма(нмцк, ОбеспечениеИсполненияКонтракта);
        }

        /// <summary>
        /// Share as a percent rounded to two places; see CalcОбеспечениеДоля for the conversion.
        /// </summary>
        public virtual decimal CalcОбеспечениеКонтрактаДоля(decimal нмцк)
        {
            return CalcОбеспечениеДоля(нмцк, ОбеспечениеИсполненияКонтракта);
        }

        public virtual decimal CalcОбеспечениеДоставкиДоля(decimal нмцк)
        {
            return CalcОбеспечениеДоля(нмцк, ОбеспечениеПоставки);
        }

        public virtual decimal CalcОбеспечениеОбслуживанияДоля(decimal нмцк)
        {
            return CalcОбеспечениеДоля(нмцк, ОбеспечениеОбслуживания);
        }

        public virtual decimal CalcОбеспечениеДоставкиСумма(decimal нмцк)
        {
            return CalcОбеспечениеСумма(нмцк, ОбеспечениеПоставки);
        }

        public virtual decimal CalcОбеспечениеОбслуживанияСумма(decimal нмцк)
        {
            return CalcОбеспечениеСумма(нмцк, ОбеспечениеОбслуживания);
        }

        /// <summary>
        /// Bid security uses the same helper as the contract security, with ОбеспечениеЗаявок as
        /// the source.
        /// </summary>
        public virtual decimal CalculateРазмерОбеспеченияЗаявкиСумма(decimal нмцк)
        {
            return CalcОбеспечениеСумма(нмцк, ОбеспечениеЗаявок);
        }

        /// <summary>
        /// Returns НеУказан when there are no payment plans or none are funded from the budget.
        /// Otherwise it picks the smallest ВидБюджета by sort order among the distinct budget
        /// kinds, so a purchase funded from two budgets reports only one of them.
        /// </summary>
        public virtual ВидБюджета CalculateВидБюджета()
        {
            if (ExplicitSpecifiedПланыОплаты == null || !ExplicitSpecifiedПланыОплаты.Any())
            {
                return ВидБюджета.НеУказан;
            }

            var name = ExplicitSpecifiedПланыОплаты
                .Where(x => x.ИсточникФинансирования.БюджетныеСредства())
                .Select(x => x.ИсточникФинансирования.ВидБюджета).Distinct()
                .OrderBy(x => x)
                .Select(x => x)
                .FirstOrDefault();

            return name ?? ВидБюджета.НеУказан;
        }

        /// <summary>
        /// Starts from CloneWithoutId and then swaps each child collection for a new one filled
        /// with each item's CreateCopy, so the copy does not share these collections with the
        /// source. The cache is replaced with an empty one; RecalculateCache has to be called to
        /// fill it.
        /// </summary>
        public virtual ПланированиеЗакупки CreateCopy()
        {
            var copy = (ПланированиеЗакупки) CloneWithoutId();
            copy.ExplicitSpecifiedПланыОплаты = new Collection<ПланОплатыЗакупки>();
            foreach (var item in ExplicitSpecifiedПланыОплаты)
                copy.ExplicitSpecifiedПланыОплаты.Add(item.CreateCopy());

            copy.Спецификации = new Collection<СпецификацияЗакупки>(Спецификации.Select(x => x.CreateCopy()).ToList());
            copy.НпаПоСтатье14 = new List<НпаПоСтатье14ДляИзвещения>(НпаПоСтатье14.Select(x => x.CreateCopy()));
            copy.ПланированиеCache = new ПланированиеЗакупкиCache();
            copy.ЭтапыИсполненияВИзвещении = new Collection<ЭтапИсполненияЗакупки>(this.ЭтапыИсполненияВИзвещении.Select(x => x.CreateCopy()).ToList());
            copy.НестоимостныеКритерииОценки = new List<НестоимостнойКритерийОценкиКонкурс>(this.НестоимостныеКритерииОценки.Select(x => x.CreateCopy()));
            copy.СтоимостныеКритерииОценки = new List<СтоимостнойКритерийОценкиКонкурс>(this.СтоимостныеКритерииОценки.Select(x => x.CreateCopy()));
            copy.МестаПоставкиИКодыКладр = new List<МестоПоставкиИКодКладр>(МестаПоставкиИКодыКладр.Select(x => x.CreateCopy()));
            return copy;
        }
        /// <summary>
        /// With all = false duplicates are removed by КБКEqualityComparer; with all = true the null
        /// comparer means the default equality of КБК is used instead.
        /// </summary>
        public virtual IEnumerable<КБК> GetКБКList(bool all = false)
        {
            return ExplicitSpecifiedПланыОплаты.WithEnumerable().SelectWith(x => x.КБК).Distinct(all ? null : new КБКEqualityComparer());
        }

        /// <summary>
        /// Null funding sources are dropped and repeats removed with default equality.
        /// </summary>
        public virtual IEnumerable<ИсточникФинансирования> GetИсточникФинансированияList()
        {
            return GetПланыОплатыExplicitlySpecified()
                .Select(x => x.ИсточникФинансирования)
                .Where(x => x != null)
                .Distinct();
        }

        /// <summary>
        /// One entry per specification, in order, with repeats and nulls kept.
        /// </summary>
        public virtual IEnumerable<КатегорияРасходов> GetКатегорияРасходовList()
        {
            return Спецификации.Select(x => x.КатегорияРасходов).ToList();
        }

        /// <summary>
        /// ВАЖНО!!! ПланыОплатыБюджет и ПланыОплатыВнеБюджет в валидаторе не используются, потому что планы оплаты
        /// не валидируются.
        /// </summary>
        public virtual List<ПланОплаты> GetПланыОплатыExplicitlySpecified()
        {
            // Returns a new list, so adding to or removing from the result does not change the
            // stored plans.
            return new List<ПланОплаты>(ExplicitSpecifiedПланыОплаты);
        }

        /// <summary>
        /// Пересчитать ориентировочную НМЦК по сумме спецификаций
        /// </summary>
        public virtual ПланированиеЗакупки ПересчитатьОриентировочнаяНМЦК()
        {
            // Overwrites ОриентировочнаяНМЦК with the specification sum rounded to two places and
            // returns this for chaining.
            ОриентировочнаяНМЦК = СуммаПоСпецификациям();
            return this;
        }

        /// <summary>
        /// When the quantity cannot be determined the estimated value is used as is. Otherwise the
        /// rounded specification sum wins when positive. Example: specs 100.005 and 50 give 150.01;
        /// with no specs, or a total of 0, ОриентировочнаяНМЦК is returned.
        /// </summary>
        public virtual decimal CalculateНМЦК()
        {
            if (НевозможноОпределитьКоличество == true)
                return ОриентировочнаяНМЦК;
            var спецификацииСумма = СуммаПоСпецификациям();
            return спецификацииСумма > decimal.Zero ? спецификацииСумма : ОриентировочнаяНМЦК;
        }

        /// <summary>
        /// Adds to the collection directly; a null collection would make this throw.
        /// </summary>
        public virtual ПланированиеЗакупки AddПланОплаты(ПланОплатыЗакупки планОплаты)
        {
            ExplicitSpecifiedПланыОплаты.Add(планОплаты);
            return this;
        }

        public virtual ПланированиеЗакупки AddСпецификация(СпецификацияЗакупки спецификация)
        {
            Спецификации.Add(спецификация);
            return this;
        }

        /// <summary>
        /// Copies the field into a new list typed as the base specification, so the caller cannot
        /// change the stored collection through it.
        /// </summary>
        public virtual List<Контракты.Спецификация> GetСпецификации()
        {
            return new List<Контракты.Спецификация>(спецификации);
        }

        /// <summary>
        /// A null argument clears all specifications, and null entries are removed.
        /// </summary>
        public virtual void SetСпецификации(IEnumerable<СпецификацияЗакупки> specs)
        {
            if (specs == null)
            {
                specs = new List<СпецификацияЗакупки>();
            }
            // The filtered items are copied to a list first, so passing the same collection that
            // is held here does not lose them when it is cleared.
            specs = specs.Where(x => !ReferenceEquals(x, null)).ToList();
            // When a collection already exists it is cleared and refilled rather than replaced, so
            // other code holding that collection sees the new items.
            if (спецификации == null)
            {
                спецификации = specs.ToList();
                return;
            }
            спецификации.Clear();
            foreach (var item in specs)
            {
                спецификации.Add(item);
            }
        }

        /// <summary>
        /// Moves the publication date, contract deadline and every payment plan to the given year.
        /// The gap between a plan's budget payment year and its year is kept. Example: Год 2023 and
        /// ОплатаИзБюджетаНаГод 2025 moved to 2024 gives 2026. The gap is read before Год is
        /// overwritten, which makes that order required.
        /// </summary>
        public virtual void ИзменитьГодНа(int год)
        {
            ДатаПубликации = ДатаПубликации.SetYear(год);
            СрокИсполненияКонтракта = СрокИсполненияКонтракта.SetYear(год);
            foreach (var item in ExplicitSpecifiedПланыОплаты)
            {
                if (item.ОплатаИзБюджетаНаГод != null)
                {
                    var d = item.ОплатаИзБюджетаНаГод.Value - item.Год;
                    item.ОплатаИзБюджетаНаГод = год + d;
                }

                item.Год = год;
            }
        }

        /// <summary>
        /// All returns true for an empty set, so a purchase with no specifications counts as a drug
        /// purchase.
        /// </summary>
        public virtual bool ЗакупкаСЛекарствами()
        {
            return Спецификации.All(x => x.ЛекарственныйПрепаратContainer.With(xx => xx.ЛекарственныйПрепарат) != null);
        }

        public virtual System.DateTime? ДатаПубликации
        {
            get
            {
                return датаПубликации;
            }
            // Only the date part is kept, so two values on the same day compare equal.
            set
            {
                датаПубликации = value?.Date;
            }
        }

        public virtual ICollection<ПланОплатыЗакупки> ExplicitSpecifiedПланыОплаты { get; set; } =
            new Collection<ПланОплатыЗакупки>();

        public virtual ICollection<СпецификацияЗакупки> Спецификации
        {
            get { return спецификации; }
            set { спецификации = value; }
        }

        /// <summary>
        /// Explicit interface view over the same backing field, cast item by item without copying.
        /// </summary>
        IEnumerable<IСпецификацияДляПостановлений> IПланированиеЗакупкиДляПостановлений.Спецификации => спецификации
            .Cast<IСпецификацияДляПостановлений>();

        public virtual IEnumerable<string> ОКВЭДList
        {
            get
            {
                // ';' and ',' are both passed as separators; a null ОКВЭД gives an empty list, not
                // null.
                if (ОКВЭД != null)
                {
                    return ОКВЭД.SplitString(';', ',');
                }
                return new List<string>();
            }
        }

        public virtual string Название { get; set; }

        public virtual string НомерЗакупки { get; set; }
        
        public virtual int? НомерЗакупкиВРамкахППГ { get; set; }

        public virtual bool НевозможноОпределитьКоличество { get; set; }

        public virtual bool УказатьФормулуЦены { get; set; }

        public virtual string ФормулаЦены { get; set; }

        public virtual СовместныеТорги СовместныеТорги
        {
            get { return совместныеТорги; }
            set { совместныеТорги = value; }
        }
        /// <summary>
        /// Если план-график не формировался на основе извещения, то свойство ОриентировочнаяНМЦК
        /// будет отражать НМЦК, которая указанна в извещении
        /// Если план-график формировался на основе извещения, то 
        /// ОриентировочнаяНМЦК = ЦенаКонтрактаЭТПИзвещения
        /// </summary>
        public virtual decimal ОриентировочнаяНМЦК { get; set; }

        public virtual decimal? ЦенаКонтрактаЭТПИзвещения { get; set; }

        public virtual decimal? XmlCustomerMaxPrice { get; set; }

        public virtual decimal? XmlMaxPrice { get; set; }

        public virtual decimal XmlNotDrugTotalSum { get; set; }
        public virtual bool NonbudgetSource { get; set; }

        public virtual decimal GetСпецификацииСумма()
        {
            return Спецификации.Sum(x => x.Сумма);
        }

        public virtual bool ОбщественноеОбсуждениеОбязательно { get; set; }

        public virtual decimal? РазмерАванса { get; set; }

        public virtual ЕдиницаИзмеренияРазмераАванса ЕдиницаИзмеренияРазмераАванса { get; set; }

        /// <summary>
        /// Converts the stored advance into the requested unit; a value outside the two known units
        /// throws.
        /// </summary>
        public virtual decimal? GetРазмерАванса(ЕдиницаИзмеренияРазмераАванса единицаИзмерения)
        {
            switch (единицаИзмерения)
            {
                case ЕдиницаИзмеренияРазмераАванса.Проценты:
                    return GetРазмерАвансаВПроцентах();
                case ЕдиницаИзмеренияРазмераАванса.Рубли:
                    return GetРазмерАвансаВРублях();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns null when no amount or no unit is set. A percent is applied to CalculateНМЦК and
        /// rounded to two places away from zero: 30 percent of 1,000,000 gives 300000.00. A ruble
        /// amount is returned unchanged.
        /// </summary>
        protected virtual decimal? GetРазмерАвансаВРублях()
        {
            if (РазмерАванса == null)
            {
                return null;
            }
            // The enum's default value stands for "no unit chosen", so no conversion is attempted.
            if (ЕдиницаИзмеренияРазмераАванса == default(ЕдиницаИзмеренияРазмераАванса))
            {
                return null;
            }
            switch (ЕдиницаИзмеренияРазмераАванса)
            {
                case ЕдиницаИзмеренияРазмераАванса.Проценты:
                    var nmck = CalculateНМЦК();
                    return Math.Round(nmck * РазмерАванса.Value / 100, 2, MidpointRounding.AwayFromZero);
                case ЕдиницаИзмеренияРазмераАванса.Рубли:
                    return РазмерАванса;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns the percent as stored, or converts rubles using the current НМЦК: 250,000 rubles
        /// against 1,000,000 gives 25.
        /// </summary>
        protected virtual decimal? GetРазмерАвансаВПроцентах()
        {
            if (РазмерАванса == null)
            {
                return null;
            }
            if (ЕдиницаИзмеренияРазмераАванса == default(ЕдиницаИзмеренияРазмераАванса))
            {
                return null;
            }
            switch (ЕдиницаИзмеренияРазмераАванса)
            {
                case ЕдиницаИзмеренияРазмераАванса.Проценты:
                    return РазмерАванса;
                case ЕдиницаИзмеренияРазмераАванса.Рубли:
                    var rub = РазмерАванса;
                    var nmck = CalculateНМЦК();
                    // The result is not rounded. If the price works out to zero, there is no
                    // percentage, so null is returned.
                    return nmck == decimal.Zero ? (decimal?)null : (rub / nmck) * 100; //100%
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Formats the amount with two decimals followed by the unit's description; returns null
        /// when no unit is chosen.
        /// </summary>
        public virtual string GetРазмерАвансаString()
        {
            if (ЕдиницаИзмеренияРазмераАванса != default(ЕдиницаИзмеренияРазмераАванса))
            {
                return string.Format("{0:N2} {1}", РазмерАванса, ЕдиницаИзмеренияРазмераАванса.GetDescription());
            }
            return null;
        }

        /// <summary>
        /// Copies the purchase-level "quantity cannot be determined" flag onto each specification
        /// so each one carries the same value.
        /// </summary>
        public virtual void Denormalize()
        {
            foreach (var item in спецификации)
            {
                item.НевозможноОпределитьКоличество = НевозможноОпределитьКоличество;
            }
        }

        /// <summary>
        /// The field is set before propagation because PropagateAncestors reads it to pass the
        /// parent to each specification.
        /// </summary>
        public virtual void SetParent(Закупка закупка)
        {
            parentЗакупка = закупка;
            PropagateAncestors();
        }

        /// <summary>
        /// Закупка
        /// </summary>
        private Закупка parentЗакупка;

        /// <summary>
        /// Закупка
        /// </summary>
        public virtual Закупка GetParent()
        {
            return parentЗакупка;
        }

        /// <summary>
        /// Does nothing when the specification collection is null.
        /// </summary>
        private void PropagateAncestors()
        {
            if (спецификации != null)
            {
                foreach (var item in спецификации)
                {
                    item.PropagateAncestors(parentЗакупка);
                }
            }
        }

        /// <summary>
        /// Form validation with no purchase method, which runs the full set of non-ФЗ_223 checks.
        /// </summary>
        public virtual Mirivex.Clr.Standard.ValidationResult Validate()
        {
            return Validate(ValidationPurpose.FormValidation, null);
        }

        public virtual Mirivex.Clr.Standard.ValidationResult Validate(ValidationPurpose validationPurpose, СпособЗакупки способЗакупки)
        {
            var result = new Mirivex.Clr.Standard.ValidationResult();
            // Problems found in specifications, plans and criteria are reported as warnings when
            // exporting to the EIS and as errors otherwise.
            var specsErrLevel = validationPurpose == ValidationPurpose.ExportToEis
                                    ? Mirivex.Clr.Standard.ValidationResult.ErrorType.Warning
                                    : Mirivex.Clr.Standard.ValidationResult.ErrorType.Error;

            // Everything in this block is skipped for ФЗ_223 purchases; the payment-sum checks and
            // the criteria check below still run.
            if (способЗакупки == null || способЗакупки.Закон != Закон.ФЗ_223)
            {
                if (Спецификации.Count == 0)
                    result.AddWarning("Не указано ни одной спецификации");

                // With an undetermined quantity and a zero estimated price, validation stops here
                // and returns only the messages gathered so far.
                if (НевозможноОпределитьКоличество == true) {
                    if (ОриентировочнаяНМЦК == 0) {
                        result.AddItem(
                            @"Если задан флаг ""Невозможно определить количество"", то нужно задать значение поля ""Начальная максимальная цена контракта"" отличное от нуля",
                            specsErrLevel);
                        return result;
                    }
                    if (УказатьФормулуЦены && string.IsNullOrEmpty(ФормулаЦены)) {
                        result.AddError(@"Если задан флаг ""Указать формулу цены"", то нужно задать значение поля ""Формула цены""");
                    }
                } 

                // Runs only for national-project purchases whose parent customer allows it, so
                // SetParent must have been called first.
                if (ВНацПроект && parentЗакупка?.Заказчик?.НацПроектAllowed == true)
                {
                    // Raised when no payment plan has a valid КБК with a filled target article,
                    // which includes the case of no plans.
                    if (ExplicitSpecifiedПланыОплаты.WithEnumerable().All(x => x.КБК?.IsValid != true || x.КБК.TargetArticleIsEmpty))
                    {
                        result.AddItem(@"Планы оплаты: необходимо указать целевую статью в 8-17 разрядах КБК", specsErrLevel);
                    }
                    else if (parentЗакупка.ExplicitSpecifiedПланированиеЗакупки?.ExplicitSpecifiedПланыОплаты?.Count > 0)
                    {
                        if (ExplicitSpecifiedПланыОплаты?.Count > 0)
                        {
                            // Compares target articles of the parent's planning with those of this
                            // notice. After SymmetricExceptWith the set holds articles found on
                            // only one side: plan {A, B} against notice {A} leaves {B}, so a
                            // warning is added.
                            var targetArticlesПлана = parentЗакупка.ExplicitSpecifiedПланированиеЗакупки.GetКБКList()
                                                                   .Where(x => x.IsValid && !x.TargetArticleIsEmpty)
                                                                   .Select(x => x.TargetArticle).Distinct();
                            var targetArticlesИзвещения = ExplicitSpecifiedПланыОплаты.Select(x => x.КБК)
                                                                        .Where(x => x != null && x.IsValid && !x.TargetArticleIsEmpty)
                                                                        .Select(x => x.TargetArticle).Distinct().ToSet();
                            targetArticlesИзвещения.SymmetricExceptWith(targetArticlesПлана);
                            if (targetArticlesИзвещения.Count > 0)
                            {
                                result.AddWarning("Целевые статьи в контракте и в извещении не совпадают");
                            }
                        }
                        
                    }
                }
                if (СовместныеТорги == Закупки.СовместныеТорги.Участник && ОрганизаторТоргов == null)
                {
                    result.AddWarning("Для участника совместных торгов не указан организатор");
                }

                // Warns when the result of ПоследнийРабочийДень for the obligation date with
                // argument 5 is later than the publication date; a null obligation date skips the
                // check.
                if (ДатаБюджетногоОбязательства != null &&
                    new РабочийCalendarInstance().ПоследнийРабочийДень(ДатаБюджетногоОбязательства.Value, 5) > ДатаПубликации) {
                    result.AddWarning("Согласно Приказу Минфина России от 30.10.2020 N 258н сведения о бюджетном обязательстве формируются не позднее 2х рабочих дней до дня направления на размещение в ЕИС извещения о закупке.");
                }

                // Warns only for a mix: at least one specification without a drug from the
                // reference and at least one with it. All-drug or no-drug sets pass.
                if (Спецификации.Any(x => x.ЛекарственныйПрепаратContainer.With(xx => xx.ЛекарственныйПрепарат) == null))
                {
                    if (Спецификации.Any(x =>
                        x.ЛекарственныйПрепаратContainer.With(xx => xx.ЛекарственныйПрепарат) != null))
                    {
                        result.AddWarning("Для некоторых спецификаций не выбран лекарственный препарат из справочника. Скорректируйте данные или выделите эти спецификации в отдельную закупку.");
                    }
                }

                if (ПреференцииИТребования != null && ПреференцииИТребования.ЗапретНаИностранныеТовары && НпаПоСтатье14.IsEmpty())
                {
                    result.AddWarning("Установлен запрет на иностранные товары: выберите НПА из списка");
                }

                // Each specification's messages are added with a prefix holding the
                // specification's string form, so the source of each message can be seen.
                foreach (var item in Спецификации)
                {
                    result.AddFromAnotherValidationResult(item.Validate(), string.Format(@"Спецификация ""{0}"": ",
                        item));
                }

                if (ОбеспечениеЗаявок != null)
                {
                    result.AddFromAnotherValidationResult(ОбеспечениеЗаявок.Validate(), "Обеспечение заявок:");
                }

                if (ОбеспечениеИсполненияКонтракта != null)
                {
                    result.AddFromAnotherValidationResult(ОбеспечениеИсполненияКонтракта.Validate(),
                        "Обеспечение исполнения контракта:");
                }

                if (ОбеспечениеГарантии != null)
                {
                    result.AddFromAnotherValidationResult(ОбеспечениеГарантии.Validate(),
                        "Обеспечение гарантии:");
                }

                if (ТребованияКГарантииКачества != null)
                {
                    result.AddFromAnotherValidationResult(ТребованияКГарантииКачества.Validate(validationPurpose), @"Требования к гарантии качества:");
                }

                foreach (var npa in НпаПоСтатье14)
                {
                    result.AddFromAnotherValidationResult(npa.Validate());
                }

                if (КонкурснаяДокументация != null)
                {
                    result.AddFromAnotherValidationResult(КонкурснаяДокументация.Validate());
                }

                if (ИнформацияОПроцедуреЗакупки != null)
                {
                    result.AddFromAnotherValidationResult(ИнформацияОПроцедуреЗакупки.Validate());
                }
            }

            // The sum checks below run for every law, ФЗ_223 included.
            var havePlan = ExplicitSpecifiedПланыОплаты.Count != 0;
            var sumСпецификации = СуммаПоСпецификациям();

            // With an undetermined quantity only an overrun is reported, against CalculateНМЦК,
            // which here equals ОриентировочнаяНМЦК. Otherwise both the plan total and
            // ОриентировочнаяНМЦК must match the rounded specification sum exactly.
            if (НевозможноОпределитьКоличество == true) {
                if (havePlan && ExplicitSpecifiedПланыОплаты.Sum(x => x.ОбщаяСумма) > CalculateНМЦК()) {
                    result.AddWarning("Сумма в плане оплаты превышает ориентировочную НМЦК закупки");
                }
            } else {
                if (havePlan && ExplicitSpecifiedПланыОплаты.Sum(x => x.ОбщаяСумма) != sumСпецификации)
                {
                    result.AddWarning("Сумма в плане оплаты не соответствует сумме запланированных спецификаций");
                }

                if (ОриентировочнаяНМЦК != sumСпецификации)
                {
                    result.AddWarning("НМЦК не соответствует сумме запланированных спецификаций");
                }
            }


            // Criteria checks run only for methods IsEOK accepts, with flags for capital-repair
            // placement and for КонкурсЧ19Ст48 on the procedure info.
            if (способЗакупки.IsEOK())
            {
                var criteriaValiator = new КритерииValidator(this, result, specsErrLevel,
                    способЗакупки.ПодтипРазмещения == ПодтипРазмещения.ПоКапитальномуРемонту,
                    this.ИнформацияОПроцедуреЗакупки?.КонкурсЧ19Ст48 == true
                );
                criteriaValiator.Validate();
            }
            return result;
        }

        /// <summary>
        /// Adds up ОбщаяСумма over every budget-funded plan across all КБК groups.
        /// </summary>
        public virtual decimal CalcОбщаяСуммаБюджетногоФинансирования()
        {
            return GetБюджетныеПланыОплатыГруппыПоКбк().SelectMany(x => x).Sum(x => x.ОбщаяСумма);
        }

        public virtual ICollection<СтоимостнойКритерийОценкиКонкурс> СтоимостныеКритерииОценки { get; set; } = new List<СтоимостнойКритерийОценкиКонкурс>();

        public virtual ICollection<НестоимостнойКритерийОценкиКонкурс> НестоимостныеКритерииОценки { get; set; } = new List<НестоимостнойКритерийОценкиКонкурс>();

        public virtual ICollection<МестоПоставкиИКодКладр> МестаПоставкиИКодыКладр { get; set; } = new List<МестоПоставкиИКодКладр>();

        public virtual ICollection<ЭтапИсполненияЗакупки> ЭтапыИсполненияВИзвещении { get; set; } = new List<ЭтапИсполненияЗакупки>();

        /// <summary>
        /// Keeps budget-funded plans and groups them by a КБКStub built from each plan's КБК, so
        /// what counts as the same КБК depends on how КБКStub compares.
        /// </summary>
        public virtual List<IGrouping<КБКStub, ПланОплатыЗакупки>> GetБюджетныеПланыОплатыГруппыПоКбк()
        {
            return ExplicitSpecifiedПланыОплаты.WithEnumerable()
                                               .Where(x =>
                                                          x.ИсточникФинансирования.БюджетныеСредства())
                                               .GroupBy(x =>
                                                            new КБКStub(x.КБК)).ToList();
        }

        public virtual List<ПланОплатыЗакупки> ПланыОплатыВнеБюджет()
        {
            return ExplicitSpecifiedПланыОплаты.WithEnumerable().Where(x => x.ИсточникФинансирования.ВнеБюджетныеСредства())
                .ToList();
        }

        public virtual List<ПланОплатыЗакупки> ПланыОплатыБюджет()
        {
            return ExplicitSpecifiedПланыОплаты.WithEnumerable()
                                               .Where(x => x.ИсточникФинансирования.БюджетныеСредства())
                                               .ToList();
        }

        /// <summary>
        /// Only plans with a post-2016 КБК are grouped, keyed by its КОСГУ or КВР code.
        /// </summary>
        public virtual List<IGrouping<string, ПланОплатыЗакупки>> GetПланыОплатыГруппыПоКвр()
        {
            return ExplicitSpecifiedПланыОплаты.WithEnumerable().Where(x => x.КБК != null && x.КБК.ТипКБК == ТипКБК.После2016)
                .GroupBy(x => x.КБК.КодКОСГУИлиКВР)
                .ToList();
        }

        /// <summary>
        /// Same grouping as above, limited to plans whose ЭтапCode equals the code of the given
        /// stage.
        /// </summary>
        public virtual List<IGrouping<string, ПланОплатыЗакупки>> GetПланыОплатыЭтапаГруппыПоКвр(ЭтапИсполненияЗакупки этапИсполнения)
        {
            var этапCode = этапИсполнения.ToCode();
            return ExplicitSpecifiedПланыОплаты.WithEnumerable().Where(x => x.ЭтапCode == этапCode).Where(x => x.КБК != null && x.КБК.ТипКБК == ТипКБК.После2016)
                .GroupBy(x => x.КБК.КодКОСГУИлиКВР)
                .ToList();
        }

        /// <summary>
        /// Keeps plans with a valid КБК, a non-empty target article and a positive total, grouped
        /// by target article.
        /// </summary>
        public virtual List<IGrouping<string, ПланОплатыЗакупки>> GetПланыОплатыГруппыПоЦелевойСтатье()
        {
            return ExplicitSpecifiedПланыОплаты.ToList().Where(x => x.КБК?.IsValid == true &&
                                                                     !x.КБК.TargetArticleIsEmpty &&
                                                                     x.ОбщаяСумма > 0)
                                               .GroupBy(x => x.КБК.TargetArticle).ToList();
        }

        /// <summary>
        /// Returns 0 for a zero НМЦК or when no share can be got. Otherwise the share is turned
        /// into a percent rounded to two places away from zero: 0.05 gives 5.00.
        /// </summary>
        private decimal CalcОбеспечениеДоля(decimal нмцк, ОбеспечениеЗакупки обеспечениеЗакупки)
        {
            if (нмцк == 0)
            {
                return 0;
            }
            var доляОбеспечения = обеспечениеЗакупки?.CalculateДоляОбеспечения(нмцк);
            return доляОбеспечения == null ? 0 : Math.Round(100 * доляОбеспечения.Value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// A zero НМЦК short-circuits to 0 before the security object is asked; a missing security
        /// or a null result also gives 0.
        /// </summary>
        private decimal CalcОбеспечениеСумма(decimal нмцк, ОбеспечениеЗакупки обеспечениеЗакупки)
        {
            return нмцк == 0
                       ? 0
                       : обеспечениеЗакупки?.CalculateРазмерОбеспечения(нмцк) ?? 0;
        }

        /// <summary>
        /// Суммы по целевым статьям
        /// </summary>
        private IList<(string, decimal)> pp() => 
            GetПланыОплатыГруппыПоЦелевойСтатье().Select(g => (g.Key, g.Sum(x => x.ОбщаяСумма))).Where(x => x.Item2 > 0).ToArray();

        /// <summary>
        /// Sum of specification amounts rounded to two places away from zero, so 150.005 becomes
        /// 150.01. This is the figure Validate compares plan totals and ОриентировочнаяНМЦК
        /// against.
        /// </summary>
        private decimal СуммаПоСпецификациям()
        {
            return Math.Round(спецификации.WithEnumerable().Select(z => z.Сумма).Sum(), 2, MidpointRounding.AwayFromZero);
        }

        public virtual string НпаПоСтатье14Строкой
        {
            get { return GetНпаПоСтатье14Строкой(); }
        }

        public virtual ICollection<НпаПоСтатье14ДляИзвещения> НпаПоСтатье14
        {
            get { return нпаПоСтатье14; }
            set { нпаПоСтатье14 = value; }
        }

        public virtual string ОКВЭД { get; set; }

        public virtual string Примечание { get; set; }

        /// <summary>
        /// Joins the short names of the selected НПА with "; "; returns an empty string when the
        /// collection is null.
        /// </summary>
        private string GetНпаПоСтатье14Строкой()
        {
            if (нпаПоСтатье14 == null)
            {
                return "";
            }
            return string.Join("; ", this.НпаПоСтатье14.Select(x => x.НПАПоСтатье14.ShortName));
        }

        /// <summary>
        /// True only when at least one selected НПА has a code in NPACodesFor2014 and does not
        /// allow exceptions; a null collection gives false.
        /// </summary>
        private bool GetНпаПоСтатье14For2014WithoutExceptionsAllowed()
        {
            var b = нпаПоСтатье14?.Where(x => NpaCodes2014.NPACodesFor2014.Contains(x.КодНПА) && !x.ДопускаютсяИсключения);
            return b?.Any() == true;
        }

        public virtual ОбеспечениеЗаявок ОбеспечениеЗаявок { get; set; }

        public virtual ОбеспечениеЗакупки ОбеспечениеИсполненияКонтракта { get; set; }

        public virtual ОбеспечениеЗакупки ОбеспечениеГарантии { get; set; }
        public virtual ОбеспечениеЗакупки ОбеспечениеГарантииКачества { get; set; }
        public virtual КодПоступленияСредств? КодПоступленияДляГарантииИсполнения { get; set; }
        public virtual string КодОКСОНИ { get; set; }

        public virtual ОбеспечениеЗакупки ОбеспечениеПоставки { get; set; }

        public virtual ОбеспечениеЗакупки ОбеспечениеОбслуживания { get; set; }

        public virtual ГарантияКачества ТребованияКГарантииКачества { get; set; }

        public virtual БанкКазначСопровождениеКонтракта БанкКазначСопровождениеКонтракта { get; set; }

        /// <summary>
        /// Starts as an empty list, so the copy and validation code can enumerate it without a null
        /// check unless it is set to null.
        /// </summary>
        private ICollection<НпаПоСтатье14ДляИзвещения> нпаПоСтатье14 = new List<НпаПоСтатье14ДляИзвещения>();

        public virtual string ОписаниеТРУ { get; set; }

        public virtual string НомерБюджетногоОбязательства { get; set; }

        public virtual bool АбсолютныеСрокиСДатыНачалаИсполненияКонтракта { get; set; }

        public virtual bool ОтносительныеСрокиВДняхСДатыЗаключения { get; set; }

        public virtual DateTime? ДатаНачалаИсполненияКонтракта { get; set; }

        public virtual DateTime? СрокИсполненияКонтрактаИзЭтапаИсполнения { get; set; }

        public virtual int? ДнейСДатыЗаключенияКонтракта { get; set; }

        public virtual ТипДней? ТипДнейСДатыЗаключенияКонтракта { get; set; }

        public virtual int? ДнейСДатыНачалаИсполненияКонтракта { get; set; }

        public virtual ТипДней? ТипДнейСДатыНачалаИсполненияКонтракта { get; set; }

        public virtual bool НеРанееДатыЗаключенияКонтракта { get; set; }

        public virtual bool АбсолютныеСрокиСДатыЗаключенияКонтракта { get; set; }

        public virtual ПреференцииИТребования ПреференцииИТребования { 
            get => преференцииИТребования;
            set => преференцииИТребования = value;
        }

        public virtual Требования223 Требования223 {
            get => требования223;
            set => требования223 = value; 
        } 

        public virtual string ПреференцииИТребованияДопИнфо { get; set; }

        public virtual DateTime? ДатаБюджетногоОбязательства { get; set; }

        /// <summary>
        /// Только для 223 ФЗ
        /// </summary>
        public virtual bool ГосОборонЗаказ { get; set; }

        /// <summary>
        /// Только для 223 ФЗ
        /// </summary>
        public virtual bool ЛпВрачебнаяКомиссия { get; set; }

        /// <summary>
        /// Только для 223 ФЗ
        /// </summary>
        public virtual bool ДляНормальногоЖизнеобеспечения { get; set; }

        public virtual bool ВНацПроект { get; set; }

        /// <summary>
        /// Только для кейса 13: извещения по формированию начальных цен в П.Г.
        /// </summary>
        public virtual bool ВозможностьИзменитьКоличество { get; set; }

        /// <summary>
        /// Только для кейса 13: извещения по формированию начальных цен в П.Г.
        /// </summary>
        public virtual bool ВозможностьОдностороннегоОтказа { get; set; }

        /// <summary>
        /// Новое значение для возможности одностороннего отказа из П.Г.
        /// Является временным костылем, пока не переделают бухгалтеров
        /// </summary>
        public virtual bool? NewВозможностьОдностороннегоОтказа { get; set; }

        public virtual bool РазмещаетсяВЕдинойИнформационнойСистеме { get; set; }

        public virtual Закупка ПовторноРазмещаемаяЗакупка { get; set; }
        
        /// <summary>
        /// Только для кейса 13: извещения по формированию начальных цен в П.Г.
        /// Устанавливается, если оов не было в ПГ или ПН.
        /// </summary>
        [Obsolete("Используется в ПГ и отчете 1-контракт")]
        public virtual bool ЗакупкаИнновационнойИВысокотехнологическойПродукции { get; set; }

        public virtual string СрокиПоставки { get; set; }

        public virtual int? СрокиПоставкиВДнях { get; set; }

        public virtual ОрганизаторТоргов ОрганизаторТоргов { get; set; }

        public virtual void GenerateExternalSids()
        {
            foreach (var specification in спецификации.WithEnumerable())
            {
                specification.GenerateExternalSid();
            }
        }

        public virtual string СписокОкпдИлиКтру()
        {
            return СпецификацияBase.СписокОкпдИлиКтру(спецификации);
        }

        public virtual УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ? УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ { get; set; }

        public virtual bool ContainsHashTag()
        {
            return Закупка.ContainsHashTag(Примечание);
        }

        public virtual DateTime? СрокИсполненияКонтракта { get; set; }

        /// <summary>
        /// Creates the cache if absent, then overwrites each derived field from current data, so it
        /// has to be called again after specifications, plans or НПА change.
        /// </summary>
        public virtual void RecalculateCache()
        {
            if (ПланированиеCache == null)
            {
                ПланированиеCache = new ПланированиеЗакупкиCache();
            }
            ПланированиеCache.СпецификацииСумма = this.GetСпецификацииСумма();
            ПланированиеCache.CalculatedНМЦК = this.CalculateНМЦК();
            // Encoding.ASCII turns each non-ASCII character into '?'; the result is then passed
            // through TrimLength with 2000.
            ПланированиеCache.ОкпдКтруCsv = ReplaceNonAsciiCharsWithQuestionMark(this.СписокОкпдИлиКтру()).TrimLength(2000);
            ПланированиеCache.НпаПоСтатье14Строкой = this.GetНпаПоСтатье14Строкой();
            ПланированиеCache.Нпа14WithoutExceptionsAllowed = this.GetНпаПоСтатье14For2014WithoutExceptionsAllowed();
            ПланированиеCache.МестаПоставкиCsv = GetМестаПоставкиCsv();
            ПланированиеCache.КодыКладрCsv = GetКодыКладрCsv();
            var csf = pp();
            // Only the first three target articles are named, but the sum below covers every
            // article. Example: four articles with totals 10, 20, 30 and 40 name three of them and
            // store 100.
            ПланированиеCache.ЦелеваяСтатьяВИзвещении = string.Join(", ",
                csf.Take(3).Select(x => x.Item1)
            );
            ПланированиеCache.СуммаИзвещенияПоЦелевойСтатье = csf.Sum(x => x.Item2);
            string ReplaceNonAsciiCharsWithQuestionMark(string s)
            {
                if (s.IsNullOrEmpty())
                {
                    return s;
                }

                return Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(s));
            }
        }

        /// <summary>
        /// Joins the non-empty delivery places with "; ", skipping null and empty entries.
        /// </summary>
        private string GetМестаПоставкиCsv()
        {
            var locations = МестаПоставкиИКодыКладр.Select(x => x.МестоПоставки).Where(x => !x.IsNullOrEmpty());
            return string.Join("; ", locations);
        }

        /// <summary>
        /// Joins the non-empty KLADR codes the same way, separately from the places, so the two
        /// strings need not line up entry by entry.
        /// </summary>
        private string GetКодыКладрCsv()
        {
            var codes = МестаПоставкиИКодыКладр.Select(x => x.КодКладр).Where(x => !x.IsNullOrEmpty());
            return string.Join("; ", codes);
        }
    }
}
