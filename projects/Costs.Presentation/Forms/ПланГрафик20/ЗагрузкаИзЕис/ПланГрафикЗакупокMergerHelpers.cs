/*
 * Carries locally kept settings from a procurement plan loaded from the database onto the same
 * plan freshly loaded from the ЕИС, so those values survive the reload. Positions and special
 * purchases are paired by key, and within each pair the payment plans are paired by year and
 * budget code. Each matched ЕИС payment plan then takes the article, financing source, division
 * and КБК of its database twin. All merges change the ЕИС objects in place.
 */
namespace Costs.Presentation.Forms.ПланГрафик20.ЗагрузкаИзЕис
{

    using System.Collections.Generic;
    using System.Linq;
    using Costs.Domain;
    using Costs.Domain.ПГ;
    using Costs.Domain.ПланыОплат;
    using Costs.Domain.ПГ20;
    using Costs.Presentation.Presenters.Import;
    using Mirivex.Clr;

    internal static class ПланГрафикЗакупокMergerHelpers
    {
        /// <summary>
        /// Copies only ОтправлятьВнешниеНомераПозиций; every other main field of the ЕИС plan stays
        /// as loaded.
        /// </summary>
        public static void MergeОсновнаяИнформация(ПланГрафикЗакупок изБазы, ПланГрафикЗакупок изЕис)
        {
            изЕис.ОтправлятьВнешниеНомераПозиций = изБазы.ОтправлятьВнешниеНомераПозиций;
        }

        /// <summary>
        /// When загружатьОсобые is false, the database collection is returned untouched and the ЕИС
        /// items are dropped; otherwise a list of the ЕИС items is returned, each item taking
        /// payment-plan settings from the database item with the same ОсобаяПозицияKey string.
        /// </summary>
        public static ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> MergeОсобыеЗакупки(ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> изБазы, ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> изЕис, bool загружатьОсобые)
        {
            if (загружатьОсобые)
            {
                var ключи = изБазы.ToLookup(x => new ОсобаяПозицияKey(x).Key);

                // The returned list is a new list holding the ЕИС items, not the incoming
                // collection itself.
                var позицииДляЗагрузки = изЕис.Select(x => x).ToList();
                foreach (var позиция in позицииДляЗагрузки)
                {
                    var позиция2 = ключи[new ОсобаяПозицияKey(позиция).Key].SingleOrDefaultSafe();
                    // An ЕИС item with no database match keeps its payment plans exactly as
                    // loaded.
                    if (позиция2 != null)
                    {
                        MergeПланыОплатОсобыхППГ(позиция2.ПланыОплаты, позиция.ПланыОплаты);
                    }
                }

                return позицииДляЗагрузки;
            }

            return изБазы;
        }

        private static void MergeПланыОплат(IEnumerable<ПланОплатыПГ> изБазы, IEnumerable<ПланОплатыПГ> изЕИС)
        {
            // The lookup groups by the key object itself, so matching goes through
            // ПланОплатыППГKey.Equals and GetHashCode rather than through a string.
            var ключи = изБазы.ToLookup(x => new ПланОплатыППГKey(x));
            foreach (var плОплаты in изЕИС)
            {
                var плОплаты2 = ключи[new ПланОплатыППГKey(плОплаты)].SingleOrDefaultSafe();
                if (плОплаты2 != null)
                {
                    плОплаты.Статья = плОплаты2.Статья;
                    плОплаты.ИсточникФинансирования = плОплаты2.ИсточникФинансирования;
                    плОплаты.Подразделение = плОплаты2.Подразделение;
                    плОплаты.КБК = плОплаты2.КБК;
                }
            }
        }

        /// <summary>
        /// Changes the ЕИС positions in place and returns nothing; database positions with no ЕИС
        /// counterpart are ignored.
        /// </summary>
        public static void MergeПозиции(ICollection<ПозицияПланаГрафикаЗакупок> изБазы,
                                            ICollection<ПозицияПланаГрафикаЗакупок> изЕис)
        {
            var ключи = изБазы.ToLookup(x => new ПозицияKey(x).Key);

            var позицииДляЗагрузки = изЕис;
            foreach (var позиция in позицииДляЗагрузки)
            {
                var позиция2 = ключи[new ПозицияKey(позиция).Key].ToArray().SingleOrDefaultSafe();
                if (позиция2 != null)
                {
                    MergeПланыОплат(позиция2.ПланыОплаты, позиция.ПланыОплаты);
                }
            }
        }

        private static void MergeПланыОплатОсобыхППГ(ISet<ПланОплатыОсобойППГ> изБазы, ISet<ПланОплатыОсобойППГ> изЕИС)
        {
            var ключи = изБазы.ToLookup(x => new ПланОплатыОППГKey(x).Key);

            foreach (var плОплаты in изЕИС)
            {
                var плОплаты2 = ключи[new ПланОплатыОППГKey(плОплаты).Key].SingleOrDefaultSafe();
                if (плОплаты2 != null)
                {
                    плОплаты.Статья = плОплаты2.Статья;
                    плОплаты.ИсточникФинансирования = плОплаты2.ИсточникФинансирования;
                    плОплаты.Подразделение = плОплаты2.Подразделение;
                    плОплаты.КБК = плОплаты2.КБК;
                }
            }
        }
    }

    /// <summary>
    /// Key for a special position's payment plan: the year plus КодКОСГУИлиКВР, with a missing КБК
    /// giving an empty code; for example, year 2021 with no КБК gives the Key string "2021-".
    /// </summary>
    internal class ПланОплатыОППГKey
    {
        public readonly int Год;
        public string КВР;

        public ПланОплатыОППГKey(ПланОплатыОсобойППГ x)
        {
            Год = x.Год;
            КВР = x.КБК?.КодКОСГУИлиКВР ?? "";
        }

        protected bool Equals(ПланОплатыОППГKey other)
        {
            return Год == other.Год && КВР == other.КВР;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ПланОплатыОППГKey)obj);
        }

        public override int GetHashCode()
        {
            return Год;
        }

        public string Key => string.Format("{0}-{1}", Год, КВР);
    }

    /// <summary>
    /// Two keys match when the years are equal and, if either КБК lacks detail (ЕстьДетализация
    /// false), their КодКОСГУИлиКВР codes are equal; otherwise the full КБК codes must be equal.
    /// With a null КБК, OnlyКВР stays false and КБККод is null, so two same-year plans without a
    /// КБК match.
    /// </summary>
    internal class ПланОплатыППГKey
    {
        private КБК _кбк;

        public string КБККод => _кбк?.Код;

        public string КВР => _кбк?.КодКОСГУИлиКВР ?? "";

        public readonly int Год;
        public readonly bool OnlyКВР;

        public ПланОплатыППГKey(ПланОплатыПГ x)
        {
            Год = x.Год;
            _кбк = x.КБК;
            if (_кбк != null)
            {
                OnlyКВР = !_кбк.ЕстьДетализация;
            }
        }

        protected bool Equals(ПланОплатыППГKey other)
        {
            if (other == null)
            {
                return false;
            }
            if (Год != other.Год)
            {
                return false;
            }

            if (OnlyКВР || other.OnlyКВР)
            {
                return КВР == other.КВР;
            }
            return КБККод == other.КБККод;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ПланОплатыППГKey)obj);
        }

        /// <summary>
        /// Hashing on the year alone puts every key of that year in one bucket, which the looser
        /// comparison on the КВР code alone needs, since it can equate keys whose full КБК codes
        /// differ.
        /// </summary>
        public override int GetHashCode()
        {
            return Год;
        }
    }
}
