/*
 * Maps change reasons to and from the numeric codes used by the unified procurement system, and
 * checks what each reason allows, using the flags in each enum value's
 * ПричинаВнесенияИзмененийInfoAttribute. A plan's year and legal act choose a context, either
 * before 2017 or after 2017 for federal or municipal plans, and that context picks which code and
 * description apply. Parsing scans every enum value and returns the first one whose attribute
 * matches. The context-based methods throw NotSupportedException for a context value outside the
 * three they know.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ПГ20;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public static class ПричинаВнесенияИзмененийHelper
    {
        /// <summary>
        /// True only for a reason that allows cancellation and not a correction; null gives false.
        /// </summary>
        public static bool ДопустимаТолькоОтмена(this ПричинаВнесенияИзменений? self)
        {
            return self.HasValue && self.Value.GetInfo().Отмена &&
                   !self.Value.GetInfo().Изменение;
        }
        public static bool ОтменаДопустима(this ПричинаВнесенияИзменений? self)
        {
            return self.HasValue && self.Value.GetInfo().Отмена;
        }

        /// <summary>
        /// Returns null when no enum value matches. Enum.GetValues lists values in ascending
        /// numeric order, so if several share a code, the lowest wins.
        /// </summary>
        public static ПричинаВнесенияИзменений? ParseЕИСCode(int code, ПричинаВнесенияИзмененийContext context, ДействиеНесостоявшейсяЗакупки действиеНесостоявшейся)
        {
            // With Нет every reason passes. Otherwise only one reason can pass: ВНовойПозиции
            // admits only ЗакупкаНеСостоялась_ПовторноВНовойПозиции, and any other action admits
            // only ЗакупкаНеСостоялась_ПовторноВТекущейПозиции.
            Func<ПричинаВнесенияИзменений, bool> неСостояласьPredicate = x =>
                действиеНесостоявшейся == ДействиеНесостоявшейсяЗакупки.Нет ||
                (действиеНесостоявшейся == ДействиеНесостоявшейсяЗакупки.ВНовойПозиции
                    ? x == ПричинаВнесенияИзменений.ЗакупкаНеСостоялась_ПовторноВНовойПозиции
                    : x == ПричинаВнесенияИзменений.ЗакупкаНеСостоялась_ПовторноВТекущейПозиции);

            Func<ПричинаВнесенияИзменений, bool> predicate;
            switch (context)
            {
                // Codes before 2017 ignore the failed-purchase action.
                case ПричинаВнесенияИзмененийContext.Before2017:
                    predicate = x => x.GetInfo().ПГДо2017Code == code;
                    break;
                case ПричинаВнесенияИзмененийContext.After2017Федералы:
                    predicate = x => x.GetInfo().ПГ2017ФедералыCode == code && неСостояласьPredicate(x);
                    break;
                case ПричинаВнесенияИзмененийContext.After2017Муниципалы:
                    predicate = x => x.GetInfo().ПГ2017МуниципалыCode == code && неСостояласьPredicate(x);
                    break;
                default:
                    throw new NotSupportedException();
            }

            return FindEnumValues<ПричинаВнесенияИзменений>(predicate).Cast<ПричинаВнесенияИзменений?>().FirstOrDefault();
        }

        public static ПричинаВнесенияИзменений? ParseЕИС2017Code(int code, ДействиеНесостоявшейсяЗакупки действиеНесостоявшейся)
        {
            // Tries federal codes first, so a code defined in both tables resolves to the federal
            // reason.
            return ParseЕИСCode(code, ПричинаВнесенияИзмененийContext.After2017Федералы, действиеНесостоявшейся)
                   ?? ParseЕИСCode(code, ПричинаВнесенияИзмененийContext.After2017Муниципалы, действиеНесостоявшейся);
        }

        public static int? ToЕИСCode(this ПричинаВнесенияИзменений self, ПричинаВнесенияИзмененийContext context)
        {
            switch (context)
            {
                case ПричинаВнесенияИзмененийContext.Before2017:
                    // Before 2017 the code is the enum's own numeric value, not ПГДо2017Code.
                    return (int?) self;
                case ПричинаВнесенияИзмененийContext.After2017Федералы:
                    return self.GetInfo().ПГ2017ФедералыCode;
                case ПричинаВнесенияИзмененийContext.After2017Муниципалы:
                    return self.GetInfo().ПГ2017МуниципалыCode;
                default:
                    throw new NotSupportedException();
            }
        }

        public static IEnumerable<ПричинаВнесенияИзменений> GetAllByContext(ПричинаВнесенияИзмененийContext context) =>
            FindEnumValues<ПричинаВнесенияИзменений>(x => x.SupportedByContext(context));

        /// <summary>
        /// A null reason, or a year and legal act that give no context, count as matching any
        /// change type.
        /// </summary>
        public static bool ПричинаСоответствуетТипу(this ПричинаВнесенияИзменений? self, ТипИзмененияПпг? тип, int год, НормативноПравовойАктПланаГрафика нпа)
        {
            if (!self.HasValue) return true;

            var context = GetВнесенияИзмененийContext(год, нпа);
            if (!context.HasValue) return true;

            return self.Value.ПричинаСоответствуетТипуInner(context.Value, тип);
        }

        public static bool ПричинаСоответствуетТипу(this ПричинаВнесенияИзменений self, ПричинаВнесенияИзмененийContext context, ТипИзмененияПпг? тип)
        {
            return self.ПричинаСоответствуетТипуInner(context, тип);
        }

        private static bool ПричинаСоответствуетТипуInner(this ПричинаВнесенияИзменений self, ПричинаВнесенияИзмененийContext context, ТипИзмененияПпг? тип)
        {
            // With no change type every reason fits; Исправление requires the Изменение flag,
            // Отмена requires the Отмена flag, and other types always fit.
            if (!тип.HasValue) return true;
            
            var info = self.GetInfo();
            switch (тип.Value)
            {
                case ТипИзмененияПпг.Исправление: return info.Изменение;
                case ТипИзмененияПпг.Отмена: return info.Отмена;
                default: return true;
            }
        }

        public static bool SupportedByContext(this ПричинаВнесенияИзменений self, ПричинаВнесенияИзмененийContext context)
        {
            switch (context)
            {
                case ПричинаВнесенияИзмененийContext.Before2017:
                    return self.GetInfo().SupportedBefore2017;
                case ПричинаВнесенияИзмененийContext.After2017Федералы:
                    // After 2017, a reason is supported exactly when it has a code for that plan
                    // kind.
                    return self.GetInfo().ПГ2017ФедералыCode.HasValue;
                case ПричинаВнесенияИзмененийContext.After2017Муниципалы:
                    return self.GetInfo().ПГ2017МуниципалыCode.HasValue;
                default:
                    throw new NotSupportedException();
            }
        }

        public static string GetDescription(this ПричинаВнесенияИзменений? причина, int год, НормативноПравовойАктПланаГрафика нпа) =>
            причина.GetDescriptionByContext(GetВнесенияИзмененийContext(год, нпа));

        /// <summary>
        /// Uses the context-specific description when one is set, and otherwise falls back to the
        /// general enum description, which also covers a null context or reason.
        /// </summary>
        public static string GetDescriptionByContext(this ПричинаВнесенияИзменений? причинаВнесенияИзменений, ПричинаВнесенияИзмененийContext? context)
        {
            if (!context.HasValue || !причинаВнесенияИзменений.HasValue)
                return причинаВнесенияИзменений.GetDescription();
            
            switch (context.Value)
            {
                case ПричинаВнесенияИзмененийContext.Before2017:
                    return причинаВнесенияИзменений.GetDescription();
                case ПричинаВнесенияИзмененийContext.After2017Федералы:
                    return причинаВнесенияИзменений.Value.GetInfo().ПГ2017ФедералыDescription ?? причинаВнесенияИзменений.GetDescription();
                case ПричинаВнесенияИзмененийContext.After2017Муниципалы:
                    return причинаВнесенияИзменений.Value.GetInfo().ПГ2017МуниципалыDescription ?? причинаВнесенияИзменений.GetDescription();
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// The year wins over the legal act: 2016 with Федеральный gives Before2017, 2018 with
        /// Федеральный gives After2017Федералы, and any other act from 2017 on gives null.
        /// </summary>
        public static ПричинаВнесенияИзмененийContext? GetВнесенияИзмененийContext(int год, НормативноПравовойАктПланаГрафика нпа)
        {
            if (год < 2017)
                return ПричинаВнесенияИзмененийContext.Before2017;

            switch (нпа)
            {
                case НормативноПравовойАктПланаГрафика.Федеральный:
                    return ПричинаВнесенияИзмененийContext.After2017Федералы;
                case НормативноПравовойАктПланаГрафика.РегиональныйИМуниципальный:
                    return ПричинаВнесенияИзмененийContext.After2017Муниципалы;
                default:
                    return null;
            }
        }

        private static ПричинаВнесенияИзмененийInfoAttribute GetInfo(this ПричинаВнесенияИзменений self) =>
            self.GetAttribute<ПричинаВнесенияИзмененийInfoAttribute>();

        /// <summary>
        /// The enum check runs as soon as the method is called; the predicate runs only as the
        /// result is enumerated.
        /// </summary>
        private static IEnumerable<T> FindEnumValues<T>(Func<T, bool> predicate) where T : struct
        {
            var type = typeof(T);
            if (!type.IsEnum)
                throw new ArgumentException($"Type {type} is not an enum");
            return Enum.GetValues(type).Cast<T>().Where(predicate);
        }
    }
}
