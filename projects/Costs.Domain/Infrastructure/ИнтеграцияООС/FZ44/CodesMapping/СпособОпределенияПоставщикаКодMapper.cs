/*
 * Translates procurement methods under Закон.ФЗ_44 to and from five-digit supplier-determination
 * codes. Two dictionaries hold the two directions, and the static constructor fills both before
 * any lookup runs. Every entry goes through Map, which writes both directions at once, so each
 * code and its method stay paired. Code-to-method lookups read dictionary keys directly.
 * Method-to-code lookups scan all entries and compare with EqualsБезНаименования rather than
 * relying on dictionary hashing.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping
{
    public static class СпособОпределенияПоставщикаКодMapper
    {
        /// <summary>
        /// Forward table from method to code. Get and Contains read it only by linear scans.
        /// </summary>
        private static Dictionary<СпособЗакупки, string> кодыСпособаОпределенияПоставщика;
        /// <summary>
        /// Reverse table from code to method. When a code is mapped more than once, only the last
        /// method is kept.
        /// </summary>
        private static Dictionary<string, СпособЗакупки> способыОпределенияПоставщика;

        static СпособОпределенияПоставщикаКодMapper()
        {
            кодыСпособаОпределенияПоставщика = new Dictionary<СпособЗакупки, string>();
            способыОпределенияПоставщика = new Dictionary<string, СпособЗакупки>();
            Init();
        }

        /// <summary>
        /// Clearing both tables first means a repeated call rebuilds them instead of adding to old
        /// entries.
        /// </summary>
        private static void Init()
        {
            кодыСпособаОпределенияПоставщика.Clear();
            способыОпределенияПоставщика.Clear();

            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Открытый, СлучайРазмещения.НеУказан, false, true), "11011");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Закрытый, СлучайРазмещения.НеУказан, false, true), "11021");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.ЗакрытыйСОграниченнымУчастием, СлучайРазмещения.НеУказан, false, true), "11031");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Двухэтапный, СлучайРазмещения.НеУказан, false, true), "11042");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.ДвухэтапныйЗакрытыйСограниченноеЧислоУч, СлучайРазмещения.НеУказан, false, true), "11052");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.ДвухэтапныйЗакрытыйОграниченноеЧислоУч, СлучайРазмещения.НеУказан, false, true), "11062");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Аукцион, СлучайРазмещения.НеУказан, true, true), "12011");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Аукцион, ПодтипРазмещения.ЗакрытыйЭлектронный, СлучайРазмещения.НеУказан, false, true), "12022");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЗапросПредложений, СлучайРазмещения.НеУказан, false, true), "13011");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЗапросКотировок, СлучайРазмещения.НеУказан, false, true), "14011");
            // Reuses "14011" from the line above. Both methods still map forward to "14011", but
            // the reverse table now returns this Продление variant for that code.
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЗапросКотировок, СлучайРазмещения.Продление, false, true), "14011");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЕдинственныйПоставщик, СлучайРазмещения.НеУказан, false, true), "20000");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Открытый, СлучайРазмещения.НеУказан, true, true), "11013");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Закрытый, СлучайРазмещения.НеУказан, true, true), "11023");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.ЗакрытыйСОграниченнымУчастием, СлучайРазмещения.НеУказан, true, true), "11033");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЗапросПредложений, СлучайРазмещения.НеУказан, true, true), "13013");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЗапросКотировок, СлучайРазмещения.НеУказан, true, true), "14013");

            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.Двухэтапный, СлучайРазмещения.НеУказан, true, true), "11044");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.ДвухэтапныйЗакрытыйСограниченноеЧислоУч, СлучайРазмещения.НеУказан, true, true), "11054");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Конкурс, ПодтипРазмещения.ДвухэтапныйЗакрытыйОграниченноеЧислоУч, СлучайРазмещения.НеУказан, true, true), "11064");
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.Аукцион, ПодтипРазмещения.ЗакрытыйЭлектронный, СлучайРазмещения.НеУказан, true, true), "12024");
            
            Map(new СпособЗакупки(Закон.ФЗ_44, ТипРазмещения.ЕдинственныйПоставщик, СлучайРазмещения.Контракт, true, true), "40000");
        }

        /// <summary>
        /// Returns the code of the first entry whose key matches by EqualsБезНаименования. With no
        /// match, FirstOrDefault yields a default pair, so the result is null.
        /// </summary>
        public static string Get(СпособЗакупки способЗакупки)
        {
            return кодыСпособаОпределенияПоставщика.FirstOrDefault(
                p => p.Key.EqualsБезНаименования(способЗакупки)).Value;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unmapped code. Call Contains or TryGetValue first
        /// when the code comes from outside.
        /// </summary>
        public static СпособЗакупки Get(string код)
        {
            return способыОпределенияПоставщика[код];
        }

        public static bool Contains(string код)
        {
            return способыОпределенияПоставщика.ContainsKey(код);
        }

        /// <summary>
        /// Uses the same comparison as the method overload of Get. Since every mapped code is a
        /// non-null literal, true here means Get returns a code.
        /// </summary>
        public static bool Contains(СпособЗакупки способЗакупки)
        {
            return кодыСпособаОпределенияПоставщика
                .Any(x => x.Key.EqualsБезНаименования(способЗакупки));
        }

        /// <summary>
        /// Non-throwing form of the string Get. On a miss it returns false and the out value is the
        /// type's default.
        /// </summary>
        public static bool TryGetValue(string код, out СпособЗакупки способЗакупки)
        {
            return способыОпределенияПоставщика.TryGetValue(код, out способЗакупки);
        }

        /// <summary>
        /// Indexer assignment overwrites instead of throwing on a repeated key, so a repeated code
        /// or an equal method silently replaces the earlier entry.
        /// </summary>
        private static void Map(СпособЗакупки способЗакупки, string код)
        {
            кодыСпособаОпределенияПоставщика[способЗакупки] = код;
            способыОпределенияПоставщика[код] = способЗакупки;
        }
    }
}
