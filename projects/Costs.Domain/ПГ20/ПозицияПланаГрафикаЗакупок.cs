/*
 * Represents a regular plan-schedule position with payment plans, classification codes and
 * procurement attributes. Cancellation comes from ИнформацияОбИзменении through Отменена, which
 * both ИгнорируетсяВИтоговыхПоказателях and ЗакупкаОтменена reuse. The payment totals sum
 * ПланыОплаты and return null when no plans exist. CreateCopy yields an unregistered duplicate
 * with deep-copied plans and codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПГ;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Decree.Dictionary;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using static Mirivex.Clr.EnumerableExtensions;

namespace Costs.Domain.ПГ20
{
    [Description("Позиция плана-графика закупок")]
    public class ПозицияПланаГрафикаЗакупок :
        VersionedEntityImpl,
        IValidable,
        ICopyFactory<ПозицияПланаГрафикаЗакупок>,
        IПозицияИлиОсобаяПозицияПг20,
        IПозицияПланГрафика
    {
        /// <summary>
        /// The set starts empty, so the Count checks in the payment totals work on a new instance.
        /// </summary>
        public virtual ISet<ПланОплатыПГ> ПланыОплаты { get; set; } = new HashSet<ПланОплатыПГ>();

        public virtual string РеестровыйНомер { get; set; }
        public virtual string ВнешнийНомер { get; set; }
        public virtual int ГодРазмещенияИзвещения { get; set; }
        public virtual string НомерЗакупки { get; set; }
        public virtual int Номер { get; set; }
        public virtual string НаименованиеОбъектаЗакупки { get; set; }


        public virtual ИнформацияОбИзмененииПпг ИнформацияОбИзменении
        {
            get; set;
        }

        public virtual ISet<ОКПД2ППГ20> ОКПД2 { get; set; } = new HashSet<ОКПД2ППГ20>();
        public virtual bool ЦентрализованнаяЗакупка { get; set; }
        public virtual ОрганизаторТоргов УполномоченнаяОрганизацияЦентрализованнойЗакупки { get; set; }
        /// <summary>
        /// A new position starts with no joint bidding.
        /// </summary>
        public virtual СовместныеТорги СовместныеТорги { get; set; } = СовместныеТорги.Нет;
        public virtual bool? ОбщественноеОбсуждениеОбязательно { get; set; }
        public virtual bool? ОбщественноеОбсуждениеВЕИС { get; set; }
        public virtual ОрганизаторТоргов ОрганизаторТоргов { get; set; }
        public virtual string Икз { get; set; }
        public virtual bool? СтроительныеРаботы { get; set; }
        public virtual bool ЭнергосервисныйКонтракт { get; set; }
        public virtual СпособЗакупки СпособЗакупки => null;

        public virtual Подразделение GetПодразделениеДляПланаОплаты(ПланОплатыПГ планОплаты)
        {
            if (планОплаты == null)
            {
                return null;
            }
            return планОплаты.Подразделение;
        }

        /// <summary>
        /// Cancelled positions are excluded from the totals by the same rule that ЗакупкаОтменена
        /// exposes.
        /// </summary>
        public virtual bool ИгнорируетсяВИтоговыхПоказателях => Отменена();

        public virtual decimal CalculateНМЦК()
        {
            return 0;
        }

        public virtual bool ЗакупкаОтменена => Отменена();

        public virtual ValidationResult Validate()
        {
            var errors = new ValidationResult();

            return errors;
        }


        public virtual decimal? GetЗапланированоВыплатитьВсего()
        {
            // Null means there are no plans, which is different from a sum of 0.
            if (ПланыОплаты.Count == 0)
                return null;
            return ПланыОплаты.Sum(x => x.ОбщаяСумма);
        }

        public virtual decimal? GetЗапланированоВыплатитьВГоду(int год)
        {
            if (ПланыОплаты.Count == 0)
                return null;
            // Only plans in exactly that year are counted. For example, plans of 100 in 2024 and
            // 50 in 2025 give 50 for 2025 and 0 for 2026.
            return ПланыОплаты.Where(x => x.Год == год).Sum(x => x.ОбщаяСумма);
        }

        public virtual decimal? GetЗапланированоВыплатитьПослеГода(int год)
        {
            if (ПланыОплаты.Count == 0)
                return null;
            // Only years strictly after the argument are counted. For example, plans of 100 in
            // 2024, 50 in 2025 and 30 in 2026 give 80 for 2024.
            return ПланыОплаты.Where(x => x.Год > год).Sum(x => x.ОбщаяСумма);
        }

        public virtual string GetГруппаОКПД2()
        {
            // A group is derived only when there is exactly one code and the derived value passes
            // ОКПД.IsValidПодгруппаОКПД. An empty set, several codes or an invalid group all fall
            // through to "00.00".
            if (ОКПД2 != null && ОКПД2.Count() == 1)
            {
                var подгруппа = ОКПД.GetГруппа(ОКПД2.First().Код);
                if (ОКПД.IsValidПодгруппаОКПД(подгруппа))
                    return подгруппа;
            }
            return "00.00"; // разные или неизвестные ОКПД2
        }


        public virtual bool Отменена()
        {
            // This follows the same rule as the special purchase: a missing change type means not
            // cancelled.
            return
                ИнформацияОбИзменении?.ТипИзменения == null ?
                false :
                ИнформацияОбИзменении.ТипИзменения.Value == ТипИзмененияПпг.Отмена;
        }

        public virtual ПозицияПланаГрафикаЗакупок CreateCopy()
        {
            // The copy gets an empty registry number, deep-copied payment plans and classification
            // codes, and fresh change information. Editing the copy's sets therefore leaves the
            // original unchanged.
            var copy = (ПозицияПланаГрафикаЗакупок)CloneWithoutId();
            copy.РеестровыйНомер = string.Empty;
            copy.ПланыОплаты = ПланыОплаты.Select(x => x.CreateCopy()).ToSet();
            copy.ОКПД2 = ОКПД2.Select(x => x.CreateCopy()).ToSet();
            copy.ИнформацияОбИзменении = new ИнформацияОбИзмененииПпг();
            return copy;
        }

        public override string ToString()
        {
            return $"№ {Номер} {НаименованиеОбъектаЗакупки}";
        }
    }
}
