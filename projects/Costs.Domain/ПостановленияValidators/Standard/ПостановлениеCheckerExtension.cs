/*
 * Declares six extension methods on IПостановлениеChecker that take an IИнформацияОЗакупке. They
 * are named for specifications that do or do not fall under a decree, their codes, the checked
 * purchase's date, and a test of one specification. Each body passes its arguments unchanged to a
 * call of the same name and arity, and the methods keep no state of their own.
 */
using System;
using System.Collections.Generic;
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Domain.Interfaces;

namespace Costs.ПостановленияValidators.Standard
{
    public static class ПостановлениеCheckerExtension
    {
        
        public static IEnumerable<IСпецификацияДляПостановлений> GetПопавшиеСпецификации(this IПостановлениеChecker self, IИнформацияОЗакупке закупка)
        {
            return GetПопавшиеСпецификации(self, закупка);
        }
        public static IEnumerable<IСпецификацияДляПостановлений> GetНепопавшиеСпецификации(this IПостановлениеChecker self, IИнформацияОЗакупке закупка)
        {
            return GetНепопавшиеСпецификации(self, закупка);
        }

        public static IEnumerable<string> GetКодыНепопавшихСпецификаций(this IПостановлениеChecker self, IИнформацияОЗакупке закупка)
        {
            return GetКодыНепопавшихСпецификаций(self, закупка);
        }

        public static IEnumerable<string> GetКодыПопавшихСпецификаций(this IПостановлениеChecker self, IИнформацияОЗакупке закупка)
        {
            return GetКодыПопавшихСпецификаций(self, закупка);
        }

        public static DateTime GetДатаПроверяемой(this IПостановлениеChecker self, IИнформацияОЗакупке проверяемая)
        {
            return GetДатаПроверяемой(self, проверяемая);
        }

        /// <summary>
        /// This is the only method that takes a specification as well as the purchase, and the only
        /// one that returns bool.
        /// </summary>
        public static bool СпецификацияПодпадаетПодПостановление(this IПостановлениеChecker self, IИнформацияОЗакупке закупка, IСпецификацияДляПостановлений спецификация)
        {
            return СпецификацияПодпадаетПодПостановление(self, закупка, спецификация);
        }
    }
}
