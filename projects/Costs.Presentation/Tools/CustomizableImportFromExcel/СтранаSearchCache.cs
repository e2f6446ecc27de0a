/*
 * Builds a lookup cache that resolves imported spreadsheet text to a Страна record by several
 * spellings. Each country in the supplied list is registered under its Наименование, its Код as
 * given, and its Код without leading zeros. A built-in table of upper-case short names and a few
 * abbreviations then adds extra keys, but only for countries whose Код appears in the supplied
 * list. All registration goes through the Add and AddRange methods of the EntitySearchCache base
 * inside the constructor, so the cache's content is settled once construction ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Specializes EntitySearchCache for Страна. It adds no lookup members of its own, only the
    /// constructor that fills the base cache and the private synonym table.
    /// </summary>
    public class СтранаSearchCache : EntitySearchCache<Страна>
    {
        /// <summary>
        /// The list and every Код in it must be non-null, and each Код must be unique. The
        /// dictionary and TrimStart calls below throw otherwise, and construction fails as a whole.
        /// </summary>
        public СтранаSearchCache(IEnumerable<Страна> oksmList)
        {
            // Materializes the input once, so the dictionary and the three AddRange passes read
            // the same items and a lazily produced sequence is not enumerated four times.
            var oksmListWithoutFakeRecord = oksmList.ToList();

            // Indexes by the exact Код string and is used only to attach synonyms below, so a key
            // such as "004" is not found by "4".
            var byKodeIndex = oksmListWithoutFakeRecord.ToDictionary(x => x.Код);

            AddRange(x => x.Наименование, oksmListWithoutFakeRecord);
            AddRange(x => x.Код, oksmListWithoutFakeRecord);
            // Registers the code with leading zeros stripped, so cells that lost them still
            // resolve. Example: Код "004" is registered as "004" by the previous line and as "4"
            // here. A code such as "643" trims to itself, so that same key reaches AddRange a
            // second time.
            AddRange(x => x.Код.TrimStart('0'), oksmListWithoutFakeRecord);

            // ToList runs the iterator once. Where drops any table entry whose Код is absent from
            // the supplied list, so no synonym points at a country the caller did not provide, and
            // such entries are skipped without notice.
            foreach (var shortName in GetСинонимы().ToList().Where(x => byKodeIndex.ContainsKey(x.Код)))
            {
                // This lookup cannot miss, because the Where clause already checked ContainsKey
                // for this code.
                var страна = byKodeIndex[shortName.Код];

                // Example: the entry ("643", "РОССИЯ", "РФ") adds "РОССИЯ" and "РФ" as keys for
                // the Страна whose Код is "643", alongside the name and code keys added above.
                Add(shortName.ShortName, страна);
                Add(shortName.Abbreviation, страна);
            }
        }

        /// <summary>
        /// Yields a fixed table of (Код, short name, abbreviation) triples. Nothing runs until the
        /// sequence is enumerated, which here happens once through ToList in the constructor, and
        /// each enumeration creates fresh objects. Every name is upper-case, and only five entries
        /// carry a non-empty abbreviation.
        /// </summary>
        private IEnumerable<СтранаShortName> GetСинонимы()
        {
            // Codes are written as three-character strings with their leading zeros, because they
            // are matched against Страна.Код by exact string equality in byKodeIndex.
            yield return new СтранаShortName("004", "АФГАНИСТАН", "");
            yield return new СтранаShortName("008", "АЛБАНИЯ", "");
            yield return new СтранаShortName("012", "АЛЖИР", "");
            yield return new СтранаShortName("020", "АНДОРРА", "");
            yield return new СтранаShortName("024", "АНГОЛА", "");
            yield return new СтранаShortName("031", "АЗЕРБАЙДЖАН", "");
            yield return new СтранаShortName("032", "АРГЕНТИНА", "");
            yield return new СтранаShortName("040", "АВСТРИЯ", "");
            yield return new СтранаShortName("044", "БАГАМЫ", "");
            yield return new СтранаShortName("048", "БАХРЕЙН", "");
            yield return new СтранаShortName("050", "БАНГЛАДЕШ", "");
            yield return new СтранаShortName("051", "АРМЕНИЯ", "");
            yield return new СтранаShortName("056", "БЕЛЬГИЯ", "");
            yield return new СтранаShortName("064", "БУТАН", "");
            yield return new СтранаShortName("068", "БОЛИВИЯ", "");
            yield return new СтранаShortName("072", "БОТСВАНА", "");
            yield return new СтранаShortName("076", "БРАЗИЛИЯ", "");
            yield return new СтранаShortName("100", "БОЛГАРИЯ", "");
            yield return new СтранаShortName("104", "МЬЯНМА", "");
            yield return new СтранаShortName("108", "БУРУНДИ", "");
            yield return new СтранаShortName("112", "БЕЛАРУСЬ", "");
            yield return new СтранаShortName("116", "КАМБОДЖА", "");
            yield return new СтранаShortName("120", "КАМЕРУН", "");
            yield return new СтранаShortName("132", "КАБО-ВЕРДЕ", "");
            yield return new СтранаShortName("144", "ШРИ-ЛАНКА", "");
            yield return new СтранаShortName("148", "ЧАД", "");
            yield return new СтранаShortName("152", "ЧИЛИ", "");
            // Entries need not be sorted by code: this "158" entry precedes "156", and the
            // constructor looks up each entry independently.
            yield return new СтранаShortName("158", "ТАЙВАНЬ", "");
            // This is the first entry with an abbreviation, so "КНР" becomes a second extra key
            // for the same Страна as "КИТАЙ".
            yield return new СтранаShortName("156", "КИТАЙ", "КНР");
            yield return new СтранаShortName("170", "КОЛУМБИЯ", "");
            yield return new СтранаShortName("174", "КОМОРЫ", "");
            yield return new СтранаShortName("178", "КОНГО", "");
            yield return new СтранаShortName("188", "КОСТА-РИКА", "");
            yield return new СтранаShortName("191", "ХОРВАТИЯ", "");
            yield return new СтранаShortName("192", "КУБА", "");
            yield return new СтранаShortName("196", "КИПР", "");
            yield return new СтранаShortName("204", "БЕНИН", "");
            yield return new СтранаShortName("208", "ДАНИЯ", "");
            yield return new СтранаShortName("212", "ДОМИНИКА", "");
            yield return new СтранаShortName("218", "ЭКВАДОР", "");
            yield return new СтранаShortName("222", "САЛЬВАДОР", "");
            yield return new СтранаShortName("226", "ЭКВАТОРИАЛЬНАЯ ГВИНЕЯ", "");
            yield return new СтранаShortName("231", "ЭФИОПИЯ", "");
            yield return new СтранаShortName("232", "ЭРИТРЕЯ", "");
            yield return new СтранаShortName("233", "ЭСТОНИЯ", "");
            yield return new СтранаShortName("242", "ФИДЖИ", "");
            yield return new СтранаShortName("246", "ФИНЛЯНДИЯ", "");
            yield return new СтранаShortName("250", "ФРАНЦИЯ", "");
            yield return new СтранаShortName("262", "ДЖИБУТИ", "");
            yield return new СтранаShortName("266", "ГАБОН", "");
            yield return new СтранаShortName("270", "ГАМБИЯ", "");
            yield return new СтранаShortName("275", "ПАЛЕСТИНА", "");
            yield return new СтранаShortName("276", "ГЕРМАНИЯ", "");
            yield return new СтранаShortName("288", "ГАНА", "");
            yield return new СтранаShortName("296", "КИРИБАТИ", "");
            yield return new СтранаShortName("300", "ГРЕЦИЯ", "");
            yield return new СтранаShortName("320", "ГВАТЕМАЛА", "");
            yield return new СтранаShortName("324", "ГВИНЕЯ", "");
            yield return new СтранаShortName("328", "ГАЙАНА", "");
            yield return new СтранаShortName("332", "ГАИТИ", "");
            yield return new СтранаShortName("340", "ГОНДУРАС", "");
            yield return new СтранаShortName("344", "ГОНКОНГ", "");
            yield return new СтранаShortName("348", "ВЕНГРИЯ", "");
            yield return new СтранаShortName("352", "ИСЛАНДИЯ", "");
            yield return new СтранаShortName("356", "ИНДИЯ", "");
            yield return new СтранаShortName("360", "ИНДОНЕЗИЯ", "");
            yield return new СтранаShortName("364", "ИРАН", "");
            yield return new СтранаShortName("368", "ИРАК", "");
            yield return new СтранаShortName("376", "ИЗРАИЛЬ", "");
            yield return new СтранаShortName("380", "ИТАЛИЯ", "");
            // The apostrophe is part of the key as written, so text must carry the same character
            // to match it.
            yield return new СтранаShortName("384", "КОТ Д'ИВУАР", "");
            yield return new СтранаShortName("398", "КАЗАХСТАН", "");
            yield return new СтранаShortName("400", "ИОРДАНИЯ", "");
            yield return new СтранаShortName("404", "КЕНИЯ", "");
            // A multi-word name is one key exactly as written, spaces included. "КНДР" is added
            // for the same country.
            yield return new СтранаShortName("408", "СЕВЕРНАЯ КОРЕЯ", "КНДР");
            yield return new СтранаShortName("410", "ЮЖНАЯ КОРЕЯ", "");
            yield return new СтранаShortName("414", "КУВЕЙТ", "");
            yield return new СтранаShortName("417", "КИРГИЗИЯ", "");
            yield return new СтранаShortName("422", "ЛИВАН", "");
            yield return new СтранаShortName("426", "ЛЕСОТО", "");
            yield return new СтранаShortName("428", "ЛАТВИЯ", "");
            yield return new СтранаShortName("430", "ЛИБЕРИЯ", "");
            yield return new СтранаShortName("434", "ЛИВИЯ", "");
            yield return new СтранаShortName("438", "ЛИХТЕНШТЕЙН", "");
            yield return new СтранаShortName("440", "ЛИТВА", "");
            yield return new СтранаShortName("442", "ЛЮКСЕМБУРГ", "");
            yield return new СтранаShortName("446", "МАКАО", "");
            yield return new СтранаShortName("450", "МАДАГАСКАР", "");
            yield return new СтранаShortName("454", "МАЛАВИ", "");
            yield return new СтранаShortName("462", "МАЛЬДИВЫ", "");
            yield return new СтранаShortName("466", "МАЛИ", "");
            yield return new СтранаShortName("470", "МАЛЬТА", "");
            yield return new СтранаShortName("478", "МАВРИТАНИЯ", "");
            yield return new СтранаShortName("480", "МАВРИКИЙ", "");
            yield return new СтранаShortName("484", "МЕКСИКА", "");
            yield return new СтранаShortName("492", "МОНАКО", "");
            yield return new СтранаShortName("498", "МОЛДОВА", "");
            yield return new СтранаShortName("504", "МАРОККО", "");
            yield return new СтранаShortName("508", "МОЗАМБИК", "");
            yield return new СтранаShortName("512", "ОМАН", "");
            yield return new СтранаShortName("516", "НАМИБИЯ", "");
            yield return new СтранаShortName("520", "НАУРУ", "");
            yield return new СтранаShortName("524", "НЕПАЛ", "");
            yield return new СтранаShortName("528", "НИДЕРЛАНДЫ", "");
            yield return new СтранаShortName("548", "ВАНУАТУ", "");
            yield return new СтранаShortName("558", "НИКАРАГУА", "");
            yield return new СтранаShortName("562", "НИГЕР", "");
            yield return new СтранаShortName("566", "НИГЕРИЯ", "");
            yield return new СтранаShortName("570", "НИУЭ", "");
            yield return new СтранаShortName("578", "НОРВЕГИЯ", "");
            yield return new СтранаShortName("580", "СЕВЕРНЫЕ МАРИАНСКИЕ ОСТРОВА", "");
            yield return new СтранаShortName("583", "МИКРОНЕЗИЯ", "");
            yield return new СтранаShortName("584", "МАРШАЛЛОВЫ ОСТРОВА", "");
            yield return new СтранаShortName("585", "ПАЛАУ", "");
            yield return new СтранаShortName("586", "ПАКИСТАН", "");
            yield return new СтранаShortName("591", "ПАНАМА", "");
            yield return new СтранаShortName("598", "ПАПУА НОВАЯ ГВИНЕЯ", "");
            yield return new СтранаShortName("600", "ПАРАГВАЙ", "");
            yield return new СтранаShortName("604", "ПЕРУ", "");
            yield return new СтранаShortName("608", "ФИЛИППИНЫ", "");
            yield return new СтранаShortName("616", "ПОЛЬША", "");
            yield return new СтранаShortName("620", "ПОРТУГАЛИЯ", "");
            yield return new СтранаShortName("624", "ГВИНЕЯ-БИСАУ", "");
            yield return new СтранаShortName("626", "ТИМОР-ЛЕСТЕ", "");
            yield return new СтранаShortName("634", "КАТАР", "");
            yield return new СтранаShortName("643", "РОССИЯ", "РФ");
            yield return new СтранаShortName("646", "РУАНДА", "");
            yield return new СтранаShortName("674", "САН-МАРИНО", "");
            yield return new СтранаShortName("678", "САН-ТОМЕ И ПРИНСИПИ", "");
            yield return new СтранаShortName("682", "САУДОВСКАЯ АРАВИЯ", "");
            yield return new СтранаShortName("686", "СЕНЕГАЛ", "");
            yield return new СтранаShortName("688", "СЕРБИЯ", "");
            yield return new СтранаShortName("690", "СЕЙШЕЛЫ", "");
            yield return new СтранаShortName("694", "СЬЕРРА-ЛЕОНЕ", "");
            yield return new СтранаShortName("702", "СИНГАПУР", "");
            yield return new СтранаShortName("703", "СЛОВАКИЯ", "");
            yield return new СтранаShortName("704", "ВЬЕТНАМ", "");
            yield return new СтранаShortName("705", "СЛОВЕНИЯ", "");
            yield return new СтранаShortName("706", "СОМАЛИ", "");
            // "ЮАР" and "ЮЖНАЯ АФРИКА" both resolve to the Страна with Код "710" when that code is
            // supplied.
            yield return new СтранаShortName("710", "ЮЖНАЯ АФРИКА", "ЮАР");
            yield return new СтранаShortName("716", "ЗИМБАБВЕ", "");
            yield return new СтранаShortName("724", "ИСПАНИЯ", "");
            yield return new СтранаShortName("728", "ЮЖНЫЙ СУДАН", "");
            yield return new СтранаShortName("729", "СУДАН", "");
            yield return new СтранаShortName("740", "СУРИНАМ", "");
            yield return new СтранаShortName("748", "СВАЗИЛЕНД", "");
            yield return new СтранаShortName("752", "ШВЕЦИЯ", "");
            yield return new СтранаShortName("756", "ШВЕЙЦАРИЯ", "");
            yield return new СтранаShortName("762", "ТАДЖИКИСТАН", "");
            yield return new СтранаShortName("764", "ТАИЛАНД", "");
            yield return new СтранаShortName("768", "ТОГО", "");
            yield return new СтранаShortName("776", "ТОНГА", "");
            yield return new СтранаShortName("780", "ТРИНИДАД И ТОБАГО", "");
            yield return new СтранаShortName("788", "ТУНИС", "");
            yield return new СтранаShortName("792", "ТУРЦИЯ", "");
            yield return new СтранаShortName("795", "ТУРКМЕНИЯ", "");
            yield return new СтранаShortName("800", "УГАНДА", "");
            yield return new СтранаShortName("818", "ЕГИПЕТ", "");
            yield return new СтранаShortName("826", "СОЕДИНЕННОЕ КОРОЛЕВСТВО", "");
            yield return new СтранаShortName("834", "ТАНЗАНИЯ", "");
            // Both "СОЕДИНЕННЫЕ ШТАТЫ" and "США" become keys for the Страна with Код "840".
            yield return new СтранаShortName("840", "СОЕДИНЕННЫЕ ШТАТЫ", "США");
            yield return new СтранаShortName("858", "УРУГВАЙ", "");
            yield return new СтранаShortName("860", "УЗБЕКИСТАН", "");
            yield return new СтранаShortName("862", "ВЕНЕСУЭЛА", "");
            yield return new СтранаShortName("882", "САМОА", "");
            yield return new СтранаShortName("887", "ЙЕМЕН", "");
            yield return new СтранаShortName("894", "ЗАМБИЯ", "");
            yield return new СтранаShortName("895", "АБХАЗИЯ", "");
            // This is the last entry. A new synonym is added by appending another yield with a Код
            // present in the supplied list; otherwise the constructor filters it out.
            yield return new СтранаShortName("896", "ЮЖНАЯ ОСЕТИЯ", "");

        }

        /// <summary>
        /// An immutable row of the synonym table, visible only inside СтранаSearchCache. Its
        /// properties have private setters and are assigned only in the constructor.
        /// </summary>
        private class СтранаShortName
        {
            public СтранаShortName(string код, string shortName, string abbreviation)
            {
                Код = код;
                ShortName = shortName;
                Abbreviation = abbreviation;
            }


            /// <summary>
            /// Must equal Страна.Код character for character, leading zeros included, for the row
            /// to be used at all.
            /// </summary>
            public string Код { get; private set; }
            /// <summary>
            /// Registered as an extra key pointing at the Страна found by Код.
            /// </summary>
            public string ShortName { get; private set; }
            /// <summary>
            /// Registered with the same Страна as ShortName. Only the rows for Код "156", "408",
            /// "643", "710" and "840" set a non-empty value.
            /// </summary>
            public string Abbreviation { get; private set; }

        }

    }
}
