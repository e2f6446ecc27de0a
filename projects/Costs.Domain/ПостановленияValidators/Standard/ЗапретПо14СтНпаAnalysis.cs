/*
 * Answers, for each of eleven decrees, whether a list of regulatory act codes holds that decree's
 * fixed code. Each public method is a single Contains lookup against one private constant, and no
 * other state is shared. Five methods are extension methods on List<string> and the rest are plain
 * static calls, so callers must use the matching call form.
 */
using System.Collections.Generic;

namespace Costs.ПостановленияValidators.Standard
{
    /// <summary>
    /// Tells whether a decree restriction is set, by finding its code in the list of regulatory act
    /// codes.
    /// </summary>
    public static class ЗапретПо14СтНпаAnalysis
    {
        /// <summary>
        /// These are catalogue codes of the acts, not decree numbers. For example, decree 616 is
        /// code "19".
        /// </summary>
        private static readonly string кодПостановления126 = "1";
        /// <summary>
        /// Codes are compared as exact strings, so an entry of "02" or " 2" would not match "2".
        /// </summary>
        private static readonly string кодПостановления1236 = "2";
        private static readonly string кодПостановления1289 = "8";
        private static readonly string кодПостановления656 = "3";
        private static readonly string кодПостановления791 = "5";
        private static readonly string кодПостановления968 = "9";
        private static readonly string кодПостановления832 = "10";
        private static readonly string кодПостановления102 = "11";
        private static readonly string кодПостановления878 = "15";
        private static readonly string кодПостановления617 = "18";
        private static readonly string кодПостановления616 = "19";

        /// <summary>
        /// Throws on a null list. Matching is exact and case-sensitive, and duplicates make no
        /// difference.
        /// </summary>
        public static bool УстановленЗапрет616(List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления616);
        }

        public static bool УстановленЗапрет617(List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления617);
        }

        /// <summary>
        /// As an extension method this can be called as кодыНПА.УстановленЗапрет102(). A null list
        /// still reaches Contains and throws.
        /// </summary>
        public static bool УстановленЗапрет102(this List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления102);
        }

        public static bool УстановленЗапрет126(List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления126);
        }

        public static bool УстановленЗапрет1236(this List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления1236);
        }

        public static bool УстановленЗапрет1289(this List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления1289);
        }

        public static bool УстановленЗапрет968(List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления968);
        }

        public static bool УстановленЗапрет878(List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления878);
        }

        public static bool УстановленЗапрет832(this List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления832);
        }

        /// <summary>
        /// Only a whole entry equal to "3" counts. Entries such as "13" or "3,5" do not set this
        /// restriction.
        /// </summary>
        public static bool УстановленЗапрет656(this List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления656);
        }

        /// <summary>
        /// A list holding "15" but not "5" sets the 878 restriction and not this one, because
        /// matching is on whole entries.
        /// </summary>
        public static bool УстановленЗапрет791(List<string> кодыНПА)
        {
            return кодыНПА.Contains(кодПостановления791);
        }
    }
}
