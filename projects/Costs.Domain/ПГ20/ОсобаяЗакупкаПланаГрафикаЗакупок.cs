/*
 * Represents a special purchase of a plan-schedule: a purchase type, identifying fields and a set
 * of payment plans. CreateCopy produces an unregistered duplicate with deep-copied plans.
 * РавныПоПланамОплат and IsChangedFrom compare one instance against another, and ОсобаяЗакупкаPair
 * uses IsChangedFrom. Отменена reads the cancellation state from ИнформацияОбИзменении. The yearly
 * total is summed from the payment plans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Справочники;
using Costs.Domain.ПГ;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using static Mirivex.Clr.EnumerableExtensions;

namespace Costs.Domain.ПГ20
{
    [Description("Особая закупка плана-графика закупок")]
    public class ОсобаяЗакупкаПланаГрафикаЗакупок :
        VersionedEntityImpl,
        IValidable,
        ICopyFactory<ОсобаяЗакупкаПланаГрафикаЗакупок>,
        IПозицияИлиОсобаяПозицияПг20,
        IОсобаяПозицияПланГрафика

    {
        /// <summary>
        /// The set starts empty, so Count and Sum work on a freshly created instance without a null
        /// check.
        /// </summary>
        public virtual ISet<ПланОплатыОсобойППГ> ПланыОплаты { get; set; } = new HashSet<ПланОплатыОсобойППГ>();


        public virtual ТипОсобойЗакупки Тип { get; set; }

        public virtual string РеестровыйНомер { get; set; }
        public virtual string НаименованиеОбъектаЗакупки { get; set; }
        public virtual string ВнешнийНомер { get; set; }

        public virtual int Номер { get; set; }
        public virtual int ГодРазмещенияИзвещения { get; set; }
        public virtual string НомерЗакупки { get; set; }
        public virtual bool ЦентрализованнаяЗакупка { get; set; }
        public virtual ОрганизаторТоргов УполномоченнаяОрганизацияЦентрализованнойЗакупки { get; set; }
        public virtual string Икз { get; set; }

        public virtual ИнформацияОбИзмененииПпг ИнформацияОбИзменении
        {
            get; set;
        }

        public virtual ОснованиеЗаключенияКонтрактаЕП? GetОснованиеЗаключенияКонтрактаЕП()
        {
            // The contract basis is looked up from the purchase type alone. The result is
            // nullable.
            return ОснованиеЗаключенияКонтрактаЕПToТипОсобойЗакупкиMapping.Get(Тип);
        }

        /// <summary>
        /// A null plan gives null. Otherwise the plan's own Подразделение is returned, whether or
        /// not the plan is in ПланыОплаты.
        /// </summary>
        public virtual Подразделение GetПодразделениеДляПланаОплатыОсобой(ПланОплатыОсобойППГ планОплаты)
        {
            if (планОплаты == null)
            {
                return null;
            }
            return планОплаты.Подразделение;
        }

        public virtual ValidationResult Validate()
        {
            var errors = new ValidationResult();

            return errors;
        }

        public virtual ОсобаяЗакупкаПланаГрафикаЗакупок CreateCopy()
        {
            // The copy gets an empty registry number, deep-copied payment plans and fresh change
            // information. This keeps edits to the copy from reaching the original's plans or
            // cancellation state.
            var copy = (ОсобаяЗакупкаПланаГрафикаЗакупок)CloneWithoutId();
            copy.РеестровыйНомер = string.Empty;
            copy.ПланыОплаты = ПланыОплаты.Select(x => x.CreateCopy()).ToSet();
            copy.ИнформацияОбИзменении = new ИнформацияОбИзмененииПпг();
            return copy;
        }

        public virtual string ToStringСТипом()
        {
            // The total covers every payment plan regardless of year and is formatted with two
            // decimals.
            return $"{Тип.GetDescription()}; Номер: {Номер}; Сумма: {ПланыОплаты.Sum(x=>x.ОбщаяСумма):N2} р.";
        }

        public override string ToString()
        {
            return $"№ {Номер} {НаименованиеОбъектаЗакупки}";
        }

        public virtual bool РавныПоПланамОплат(ОсобаяЗакупкаПланаГрафикаЗакупок obj)
        {
            if (obj == null) return false;

            Type thisType = GetType();
            if (obj.GetType() != thisType) return false;

            // The plan check runs in one direction only: each plan here must have a match in obj,
            // but extra plans in obj are ignored. For example, {A} against {A, B} compares equal,
            // while {A, B} against {A} does not.
            return
                Тип == obj.Тип &&
                Отменена() == obj.Отменена() &&
                ПланыОплаты.All(x => obj.ПланыОплаты.Any(y => y.РавныСуммаИКБК(x)));
        }

        public virtual bool Отменена()
        {
            // The purchase is cancelled only when the change type is present and equals Отмена. A
            // null ИнформацияОбИзменении or a null type means not cancelled.
            return ИнформацияОбИзменении?.ТипИзменения.HasValue == true &&
                   ИнформацияОбИзменении.ТипИзменения.Value == ТипИзмененияПпг.Отмена;
        }


        public virtual decimal? GetЗапланированоВыплатитьВГоду(int год)
        {
            // Null means there are no plans at all, while 0 means plans exist but none fall in
            // that year. For example, plans only in 2024 give 0 for 2025.
            if (ПланыОплаты.Count == 0)
                return null;
            return ПланыОплаты.Where(x => x.Год == год).Sum(x => x.ОбщаяСумма);
        }

        public virtual bool IsChangedFrom(ОсобаяЗакупкаПланаГрафикаЗакупок other)
        {
            // A missing counterpart always counts as a change. Otherwise any difference in plans,
            // cancellation or the listed fields makes the result true.
            if (other is null) return true;

            return !РавныПоПланамОплат(other) ||
                   other.ГодРазмещенияИзвещения != ГодРазмещенияИзвещения ||
                   other.Икз != Икз ||
                   other.НаименованиеОбъектаЗакупки != НаименованиеОбъектаЗакупки ||
                   other.Номер != Номер ||
                   other.НомерЗакупки != НомерЗакупки ||
                   other.Тип != Тип;
        }
    }
}
