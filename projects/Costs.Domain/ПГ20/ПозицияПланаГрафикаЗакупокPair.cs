/*
 * Pairs a plan-schedule position, ПозицияЭЭ, with its counterpart ПозицияЕИС, and derives a
 * suggested change reason, a status label and a flag for unsaved edits. The constructor runs the
 * rules from ПравилаРасчетаПричиныИзмененияПозицииПГ.GetПравила in their listed order. The first
 * rule that returns a reason becomes ПредлагаемаяПричинаИзменений. Rules compare cancellation
 * state, specification fields with ОКПД2 codes, payment plans summed per expense kind and year, or
 * a single selected value. The editable reason, type, include flag and comment start as copies of
 * ПозицияЭЭ.ИнформацияОбИзменении, and IsDirty reports when they no longer match it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПГ;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ПГ20 {
    public class ПозицияПланаГрафикаЗакупокPair : ICopyFactory<ПозицияПланаГрафикаЗакупокPair>
    {
        public ПозицияПланаГрафикаЗакупок ПозицияЭЭ { get; private set; }
        public ПозицияПланаГрафикаЗакупок ПозицияЕИС { get; private set; }
        /// <summary>
        /// Computed once in the constructor; changes made to either position afterwards do not
        /// update it.
        /// </summary>
        public ПричинаВнесенияИзменений? ПредлагаемаяПричинаИзменений { get; private set; }

        /// <summary>
        /// The user-editable reason, which starts as the one stored in ПозицияЭЭ. IsDirty and
        /// Отменена compare against it, not against the suggested reason.
        /// </summary>
        public ПричинаВнесенияИзменений? ПричинаИзменений { get; set; }

        public ТипИзмененияПпг? ТипИзменения { get; set; }
        public bool ВключитьВИзменения { get; set; }
        public string КомментарийКИзменению { get; set; }
        /// <summary>
        /// True when there is no stored change info at all, or when any of the four editable values
        /// differs from it. A pair built from a position without ИнформацияОбИзменении is therefore
        /// dirty from the start.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                if (ПозицияЭЭ.ИнформацияОбИзменении!=null
                    && ВключитьВИзменения == ПозицияЭЭ.ИнформацияОбИзменении.ВключитьВИзменения &&
                    ПричинаИзменений == ПозицияЭЭ.ИнформацияОбИзменении.ПричинаВнесенияИзменений &&
                    ТипИзменения == ПозицияЭЭ.ИнформацияОбИзменении.ТипИзменения &&
                    КомментарийКИзменению == ПозицияЭЭ.ИнформацияОбИзменении.КомментарийКИзменению)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// When the ЕИС position is already cancelled, the pair counts as cancelled only if the
        /// type is Отмена and the reason differs from the ЕИС reason. Example: both positions
        /// cancelled with the same reason gives false, so the position is not reported as a new
        /// cancellation. Otherwise the result is just whether ТипИзменения equals Отмена. A null
        /// ЕИС position counts as not cancelled.
        /// </summary>
        public bool Отменена
        {
            get
            {
                bool type = ТипИзменения == ТипИзмененияПпг.Отмена;
                if (ПозицияЕИС?.Отменена()??false)
                {
                    if (type)
                    {
                        return ПричинаИзменений != Maybe.WithStruct(ПозицияЕИС.ИнформацияОбИзменении, x => x.ПричинаВнесенияИзменений);
                    }
                    else
                    {
                        return false;
                    }

                }

                return type;
            }
        }

        public bool ПозицияИзменена
        {
            // Set only when a rule found a difference, which needs a non-null ЕИС position.
            get { return ПредлагаемаяПричинаИзменений.HasValue; }
        }

        public bool НоваяПозиция
        {
          // An empty or whitespace registry number marks a position that has no ЕИС counterpart
          // yet.
          get { return string.IsNullOrWhiteSpace(ПозицияЭЭ.РеестровыйНомер); }
        }

        /// <summary>
        /// Only the ЕИС position may be null. In that case no rules run and ПозицияИзменена stays
        /// false.
        /// </summary>
        public ПозицияПланаГрафикаЗакупокPair([NotNull] ПозицияПланаГрафикаЗакупок позицияЭэ, [CanBeNull] ПозицияПланаГрафикаЗакупок позицияЕис)
        {
            if (позицияЭэ == null)
            {
                throw  new ArgumentNullException("позицияЭэ");
            }

            ПозицияЭЭ = позицияЭэ;
            ПозицияЕИС = позицияЕис;

            ПредлагаемаяПричинаИзменений = CalculateПричинуИзменений(ПозицияЭЭ, ПозицияЕИС);

            // These copies from the stored change info make IsDirty false right after construction
            // whenever that info exists. When it is missing, ВключитьВИзменения falls back to
            // false.
            ПричинаИзменений = Maybe.WithStruct(ПозицияЭЭ.ИнформацияОбИзменении, x => x.ПричинаВнесенияИзменений);
            ТипИзменения = Maybe.WithStruct(ПозицияЭЭ.ИнформацияОбИзменении, x => x.ТипИзменения);
            ВключитьВИзменения = Maybe.WithStruct(ПозицияЭЭ.ИнформацияОбИзменении, x => x.ВключитьВИзменения) ?? false;
            КомментарийКИзменению = Maybe.With(ПозицияЭЭ.ИнформацияОбИзменении, x => x.КомментарийКИзменению);
        }

        /// <summary>
        /// Shallow copy: the clone shares both position objects with the original and copies only
        /// the editable values, so each copy can be edited on its own.
        /// </summary>
        public ПозицияПланаГрафикаЗакупокPair CreateCopy()
        {
            return (ПозицияПланаГрафикаЗакупокPair)MemberwiseClone();
        }

        /// <summary>
        /// All rules are evaluated because ToArray runs before FirstOrDefault, so an exception in
        /// any rule propagates even after an earlier match. The reason of the first matching rule,
        /// in GetПравила order, is returned. An empty array makes FirstOrDefault yield null.
        /// </summary>
        private ПричинаВнесенияИзменений? CalculateПричинуИзменений([NotNull] ПозицияПланаГрафикаЗакупок позицияЭЭ, ПозицияПланаГрафикаЗакупок позицияЕИС)
        {
            if (позицияЕИС == null)
            {
                return null;
            }

            return Maybe.WithStruct(
            ПравилаРасчетаПричиныИзмененияПозицииПГ.GetПравила()
            .Select(x => new { причина = x.CalculateПричинуИзменений(позицияЭЭ, позицияЕИС), x })
            .Where(x => x.причина.HasValue)
            .ToArray()
            .FirstOrDefault(),
            x => x.причина);
        }

        /// <summary>
        /// The checks run in priority order: new, then cancelled, then changed. A new position is
        /// labelled new even if it is also cancelled. Null means no difference. Assigned values are
        /// discarded.
        /// </summary>
        public string СравнениеСЕИС
        {
            get
            {
                if (НоваяПозиция)
                {
                    return "Новая";
                }
                else if (Отменена)
                {
                    return "0тмененная";
                }
                else if (ПозицияИзменена)
                {
                    return "Измененная";
                }
                else
                {
                    return null;
                }
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }
    }

    /// <summary>
    /// A rule compares the two positions and returns a change reason, or null when it sees no
    /// difference it is responsible for. The description names the compared aspect.
    /// </summary>
    public abstract class ПравилоРасчетаПричиныИзмененияПозицииПГ
    {
        public abstract ПричинаВнесенияИзменений? CalculateПричинуИзменений(ПозицияПланаГрафикаЗакупок x, ПозицияПланаГрафикаЗакупок y);

        public ПравилоРасчетаПричиныИзмененияПозицииПГ(string описаниеПравила)
        {
            ОписаниеПравила = описаниеПравила;
        }

        public string ОписаниеПравила { get; private set; }
    }


    /// <summary>
    /// Selects one value from each position and reports a fixed reason when the values differ. The
    /// optional precondition is checked on the first position only.
    /// </summary>
    public class SimpleПравилоРасчетаПричиныИзмененияПозицииПГ : ПравилоРасчетаПричиныИзмененияПозицииПГ
    {
        private readonly Func<ПозицияПланаГрафикаЗакупок, bool> preconditionFunc;
        private readonly Func<ПозицияПланаГрафикаЗакупок, object> getОбъектДляСравненияFunc;
        private readonly ПричинаВнесенияИзменений причинаВнесенияИзменений;


        public SimpleПравилоРасчетаПричиныИзмененияПозицииПГ(string описаниеПравила, [NotNull] Func<ПозицияПланаГрафикаЗакупок, object> getОбъектДляСравненияFunc, [NotNull] Func<ПозицияПланаГрафикаЗакупок, bool> preconditionFunc, ПричинаВнесенияИзменений причинаВнесенияИзменений) : base(описаниеПравила)
        {
            if (getОбъектДляСравненияFunc == null)
                throw new ArgumentNullException("getОбъектДляСравненияFunc");
            if (preconditionFunc == null)
                throw new ArgumentNullException("preconditionFunc");
            this.getОбъектДляСравненияFunc = getОбъектДляСравненияFunc;
            this.причинаВнесенияИзменений = причинаВнесенияИзменений;
            this.preconditionFunc = preconditionFunc;
        }

        /// <summary>
        /// With no precondition given, the rule always applies.
        /// </summary>
        public SimpleПравилоРасчетаПричиныИзмененияПозицииПГ(string описаниеПравила, [NotNull] Func<ПозицияПланаГрафикаЗакупок, object> getОбъектДляСравненияFunc, ПричинаВнесенияИзменений причинаВнесенияИзменений) : this(описаниеПравила, getОбъектДляСравненияFunc, x=>true,  причинаВнесенияИзменений)
        {
        }

        public override ПричинаВнесенияИзменений? CalculateПричинуИзменений(ПозицияПланаГрафикаЗакупок x, ПозицияПланаГрафикаЗакупок y)
        {
            // When the precondition fails, the rule yields no reason, whatever the values are.
            if (this.preconditionFunc(x) == false)
            {
                return null;
            }

            if (EqualsFunc(this.getОбъектДляСравненияFunc(x),this.getОбъектДляСравненияFunc(y)) == false)
            {
                return this.причинаВнесенияИзменений;
            }

            return null;
        }

        /// <summary>
        /// Strings are trimmed before comparison, so " abc " and "abc" count as equal. Other values
        /// use object.Equals, so boxed value types compare by value and two nulls are equal.
        /// </summary>
        protected virtual bool EqualsFunc(object x, object y)
        {
            var xx = x;
            var yy = y;
            if (x is string)
            {
                xx = ((string)x).Trim();
            }

            if (y is string)
            {
                yy = ((string)y).Trim();
            }


            return object.Equals(xx, yy);
        }
    }

    public class ОтменаЗакупкиПравилоРасчетаПричиныИзмененияПозицииПГ : ПравилоРасчетаПричиныИзмененияПозицииПГ
    {
        public ОтменаЗакупкиПравилоРасчетаПричиныИзмененияПозицииПГ() : base("Отмена закупки")
        {
        }

        /// <summary>
        /// Fires only when the first position is cancelled and the second is not. It then returns
        /// the first position's own stored reason rather than a fixed one.
        /// </summary>
        public override ПричинаВнесенияИзменений? CalculateПричинуИзменений(ПозицияПланаГрафикаЗакупок позицияЭЭ, ПозицияПланаГрафикаЗакупок позицияЕИС)
        {
            if (позицияЭЭ.Отменена() == true && (позицияЭЭ.Отменена() != позицияЕИС.Отменена()))
            {
                return позицияЭЭ.ИнформацияОбИзменении.ПричинаВнесенияИзменений;
            }

            return null;
        }
    }

    public class ПричинаОтменыЗакупкиПравилоРасчетаПричиныИзмененияПозицииПГ : ПравилоРасчетаПричиныИзмененияПозицииПГ
    {
        public ПричинаОтменыЗакупкиПравилоРасчетаПричиныИзмененияПозицииПГ() : base("Причина отмены закупки")
        {
        }

        /// <summary>
        /// Covers the case the previous rule skips: both positions are cancelled but with different
        /// reasons. The first position's reason is returned.
        /// </summary>
        public override ПричинаВнесенияИзменений? CalculateПричинуИзменений(ПозицияПланаГрафикаЗакупок позицияЭЭ, ПозицияПланаГрафикаЗакупок позицияЕИС)
        {
            if (позицияЭЭ.Отменена() == true && позицияЕИС.Отменена())
            {
                if (позицияЭЭ.ИнформацияОбИзменении.ПричинаВнесенияИзменений != позицияЕИС.ИнформацияОбИзменении.ПричинаВнесенияИзменений)
                {
                    return позицияЭЭ.ИнформацияОбИзменении.ПричинаВнесенияИзменений;
                }
            }

            return null;
        }
    }

    public static class ПравилаРасчетаПричиныИзмененияПозицииПГ
    {
        /// <summary>
        /// Order matters because the first rule with a result wins. Cancellation rules come first,
        /// then specifications and payment plans, then single-field rules. Each enumeration creates
        /// fresh rule instances.
        /// </summary>
        public static IEnumerable<ПравилоРасчетаПричиныИзмененияПозицииПГ> GetПравила()
        {
            yield return new ОтменаЗакупкиПравилоРасчетаПричиныИзмененияПозицииПГ();
            yield return new ПричинаОтменыЗакупкиПравилоРасчетаПричиныИзмененияПозицииПГ();

            yield return new СпецификацииПравилоРасчетаПричиныИзмененияПозицииПГ();
            yield return new ПланОплатыПравилоРасчетаПричиныИзмененияПозицииПГ();

            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Наименование объекта закупки", позиция => позиция.НаименованиеОбъектаЗакупки, ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Совместные торги", позиция => позиция.СовместныеТорги, ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Причина изменения", позиция => Maybe.WithStruct(позиция.ИнформацияОбИзменении, x => x.ПричинаВнесенияИзменений), ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Комментарий к изменению", позиция => Maybe.With(позиция.ИнформацияОбИзменении, x => x.КомментарийКИзменению), ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Уполномоченная организация", позиция => позиция.УполномоченнаяОрганизацияЦентрализованнойЗакупки, ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Централизованная закупка", позиция => позиция.ЦентрализованнаяЗакупка, ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Номер закупки", позиция => позиция.НомерЗакупки, ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Номер позиции", позиция => позиция.Номер, ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Год размещения извещения", позиция => позиция.ГодРазмещенияИзвещения, ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Организатор торгов (реестр. номер)", позиция => Maybe.With(позиция.ОрганизаторТоргов, x => x.РеестровыйНомерВСПЗ), ПричинаВнесенияИзменений.НепредвиденныеОбстоятельства);
            // This rule is the only one here that reports ОбщественноеОбсуждение; every other
            // single-field rule reports НепредвиденныеОбстоятельства.
            yield return new SimpleПравилоРасчетаПричиныИзмененияПозицииПГ("Реализация решения, принятого по итогам обязательного общественного обсуждения закупки", позиция => позиция.ОбщественноеОбсуждениеОбязательно, ПричинаВнесенияИзменений.ОбщественноеОбсуждение);
        }
    }

    public class СпецификацииПравилоРасчетаПричиныИзмененияПозицииПГ : ПравилоРасчетаПричиныИзмененияПозицииПГ
    {
        public СпецификацииПравилоРасчетаПричиныИзмененияПозицииПГ() : base("Спецификации")
        {
        }

        /// <summary>
        /// Compares all fields by reflection except the three excluded by the ignorer. If those
        /// match, the ОКПД2 code sets must also match in both directions, ignoring order and
        /// duplicates. The code-set check is skipped when both positions have a code starting with
        /// "21.20". Example: {"21.20.1","01.1"} and {"21.20.1"} count as equal, while {"01.1"} and
        /// {"01.2"} do not.
        /// </summary>
        private static bool EqualityFunc(ПозицияПланаГрафикаЗакупок x, ПозицияПланаГрафикаЗакупок y)
        {
            var fieldsEquals = Equaler.IsFieldsEquals(x, y , new СпецификацияППГIgnorer());
            if (fieldsEquals == true)
            {
                if (x.ОКПД2 == null || y.ОКПД2 == null || !x.ОКПД2.Any(xx=>xx.Код.StartsWith("21.20")) ||
                    !y.ОКПД2.Any(yy => yy.Код.StartsWith("21.20")))
                {
                    var xКоды = x.ОКПД2 == null ? Enumerable.Empty<string>() : x.ОКПД2.Select(xx => xx.Код);
                    var yКоды = y.ОКПД2 == null ? Enumerable.Empty<string>() : y.ОКПД2.Select(yy => yy.Код);
                    fieldsEquals = !xКоды.Except(yКоды).Any() && !yКоды.Except(xКоды).Any();
                }
            }

            return fieldsEquals;
        }

        /// <summary>
        /// Any difference found here yields УточнениеИнформации.
        /// </summary>
        public override ПричинаВнесенияИзменений? CalculateПричинуИзменений(ПозицияПланаГрафикаЗакупок x, ПозицияПланаГрафикаЗакупок y)
        {
            if (EqualityFunc(x, y) == true)
            {
                return null;
            }

            return ПричинаВнесенияИзменений.УточнениеИнформации;
        }
    }

    public class СпецификацияППГIgnorer : BaseClassIgnorer<ПозицияПланаГрафикаЗакупок>
    {
        /// <summary>
        /// Matches auto-property backing-field names. The change info is covered by the
        /// single-field rules, and payment plans by the payment-plan rule; ОКПД2 is compared
        /// separately as a code set.
        /// </summary>
        public override bool Ignore(System.Reflection.FieldInfo field)
        {
            if (field.Name == "<ИнформацияОбИзменении>k__BackingField")
            {
                return true;
            }

            if (field.Name == "<ОКПД2>k__BackingField")
            {
                return true;
            }

            if (field.Name == "<ПланыОплаты>k__BackingField")
            {
                return true;
            }

            return base.Ignore(field);
        }
    }

    public class ПланОплатыПравилоРасчетаПричиныИзмененияПозицииПГ : ПравилоРасчетаПричиныИзмененияПозицииПГ
    {
        public ПланОплатыПравилоРасчетаПричиныИзмененияПозицииПГ() : base("План оплаты")
        {
        }

        private static bool EqualityFunc(ПозицияПланаГрафикаЗакупок позицияЭэ, ПозицияПланаГрафикаЗакупок позицияЕис)
        {
            return Compare(позицияЭэ, позицияЕис);
        }

        /// <summary>
        /// Both sides are grouped by the pair of КБК expense kind and year, and their totals are
        /// summed. The two resulting dictionaries are then compared. Example: two plans of 100 and
        /// 50 for the same kind and year Y match a single plan of 150 for that key. Anonymous-type
        /// keys compare by value, so equal kind and year fall into one group.
        /// </summary>
        private static bool Compare(ПозицияПланаГрафикаЗакупок позицияЭэ, ПозицияПланаГрафикаЗакупок позицияЕис)
        {
            var dict11 = позицияЭэ.ПланыОплаты.
                GroupBy(x => new { ВидРасхода = Maybe.With(x.КБК, xx => xx.ВидРасхода), x.Год }).
                ToDictionary(x => x.Key, y => y.Sum(z => z.ОбщаяСумма));

            return Mirivex.Clr.Equaler.DictionaryEquals(позицияЕис.ПланыОплаты.
                GroupBy(x => new { ВидРасхода = Maybe.With(x.КБК, xx => xx.ВидРасхода), x.Год }).
                ToDictionary(x => x.Key, y => y.Sum(z => z.ОбщаяСумма)), dict11);
        }

        /// <summary>
        /// Differing totals for any key yield УточнениеИнформации.
        /// </summary>
        public override ПричинаВнесенияИзменений? CalculateПричинуИзменений(ПозицияПланаГрафикаЗакупок x, ПозицияПланаГрафикаЗакупок y)
        {
            if (EqualityFunc(x, y))
            {
                return null;
            }

            return ПричинаВнесенияИзменений.УточнениеИнформации;
        }
    }
}
