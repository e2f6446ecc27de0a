/*
 * Static predicates that decide, from which fields of a ЗакупкаDtoFilter are set, whether each
 * related part of a purchase has to be collected. Each method looks only at the filter it is given
 * and returns true when a nullable field tied to that part has a value. Several methods ignore the
 * filter and always return false.
 */
using Costs.Domain;

namespace Costs.Server.Repositories.ЗакупкаRepositoryImpl
{
    /// <summary>
    /// Содержит статические функции для принятия решения о том, нужно ли активировать сборщик сборки
    /// </summary>
    internal static class ЗакупкаDtoFilterDependencies
    {
        /// <summary>
        /// True only when ЗаказчикId has a value; a null id means no customer filter, so the
        /// customer part is skipped.
        /// </summary>
        internal static bool NeedЗаказчик(ЗакупкаDtoFilter filter)
        {
            if (filter.ЗаказчикId.HasValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for every filter, so filtering alone never requests this part.
        /// </summary>
        internal static bool NeedПланированиеЗакупки(ЗакупкаDtoFilter filter)
        {
            return false;
        }

        internal static bool NeedПроведениеЗакупки(ЗакупкаDtoFilter filter)
        {
            // Если принято решение: указан результат проведения закупки
            if (filter.УказанРезультатПроведения.HasValue)
            {
                return true;
            }
            return false;
        }

        internal static bool NeedОтветственноеЛицо(ЗакупкаDtoFilter filter)
        {
            return false;
        }

        internal static bool NeedИнформацияОбИнтеграцииСООС(ЗакупкаDtoFilter filter)
        {
            return false;
        }

        internal static bool NeedЗапросЦен(ЗакупкаDtoFilter filter)
        {
            if (filter.ЗапросЦен.HasValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True if any one of ЗакрытНаЕИС, ЗаключенПоДату or ЗаключенСДаты has a value; for
        /// example, a filter with only ЗаключенСДаты set passes the first two checks and returns
        /// true at the third.
        /// </summary>
        internal static bool NeedКонтракт(ЗакупкаDtoFilter filter)
        {
            if (filter.ЗакрытНаЕИС.HasValue)
            {
                return true;
            }
            if (filter.ЗаключенПоДату.HasValue)
            {
                return true;
            }
            if (filter.ЗаключенСДаты.HasValue)
            {
                return true;
            }
            return false;
        }
    }
}
