/*
 * Matches unit text from a document against reference unit records using FuzzySharp similarity
 * scores. ЕдизмInfo wraps one ЕдиницаИзмеренияVm plus an optional classifier entry, normalizing
 * their names and abbreviations into lookup sets when it is built. НаиболееПодходящееДля then
 * scores an input against those sets and records the best abbreviation. SmartWordComparer is a
 * separate, loose string equality based on equality, containment or a Fuzz.Ratio above 80.
 */
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Controls.ИдизмLookupRepos;
using FuzzySharp;
using Mirivex.Controls;
using Mirivex.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Сравниватель слов из excel с прочитанными характеристиками
    /// </summary>
    public class SmartWordComparer : IEqualityComparer<string>
    {
        /// <summary>
        /// Сравнение строк.
        /// Совпадением считается равенство строк, вхождение одной строки в другую либо схожесть строк по Fuzz.Ratio больше 80.
        /// </summary>
        public bool Equals(string x, string y)
        {
            // Containment counts as a match, so kg equals kg. and any string equals an empty one.
            bool isEquals = x == y;
            bool stringContains = x.Contains(y) || y.Contains(x);
            if (isEquals || stringContains)
            {
                return true;
            }

            // Fuzz.Ratio gives a similarity from 0 to 100, and a score of exactly 80 is not
            // enough.
            int fuzzySharpRatio = Fuzz.Ratio(x, y);
            return fuzzySharpRatio > 80;
        }

        public int GetHashCode(string obj)
        {
            // A constant hash sends every comparison in hash-based collections to Equals, since
            // fuzzy matches cannot be expressed by a hash.
            return 0;
        }
    }

    public class ЕдизмInfo
    {
        private readonly HashSet<string> _наименованияHashSet;
        private readonly string _toString;

        /// <summary>
        /// Обертка строки справочника
        /// </summary>
        public ЕдиницаИзмеренияVm ЕдиницаИзмеренияVm { get; }

        /// <summary>
        /// Все сокращения из сопоставленных данных
        /// </summary>
        public HashSet<string> СокращенияHashSet { get; }

        /// <summary>
        /// Наиболее подходящее сокращение из всех подходящих
        /// </summary>
        public string НаиболееПодходящееСокращение { get; private set; }
        
        public ЕдизмInfo(ЕдиницаИзмеренияVm единицаИзмеренияVm, ClassifikatorsRuOkeiЕдизм classifikatorsRuOkeiЕдизм = null)
        {
            ЕдиницаИзмеренияVm = единицаИзмеренияVm;

            // Names come from the record and the classifier's unit name, and abbreviations from
            // the record's abbreviation and four classifier designations. A null classifier
            // contributes nothing, because Normalize turns null into an empty string that
            // SplitWithSelf drops.
            _наименованияHashSet = ToNormalizedHashSet(единицаИзмеренияVm.Наименование, classifikatorsRuOkeiЕдизм?.НазваниеЕдиницыИзмерения);

            СокращенияHashSet = ToNormalizedHashSet(
                единицаИзмеренияVm.Сокращение, 
                classifikatorsRuOkeiЕдизм?.НациональноеУсловноеОбозначение,
                classifikatorsRuOkeiЕдизм?.МеждународноеУсловноеОбозначение,
                classifikatorsRuOkeiЕдизм?.НациональноеКодовоеОбозначение,
                classifikatorsRuOkeiЕдизм?.МеждународноеКодовоеОбозначение
                );
           
            // _toString takes the form Okei : name - abbreviation. When a classifier is given, it
            // is followed by | and the five classifier fields joined by -.
            string строкаЕдизмCore = string.Join(" - ", new[] {единицаИзмеренияVm.Наименование, единицаИзмеренияVm.Сокращение});
            string строкаЕдизмClassifier = string.Empty;
            
            if (classifikatorsRuOkeiЕдизм != null)
            {
                строкаЕдизмClassifier = " | ";
                строкаЕдизмClassifier += string.Join(" - ", new[]
                {
                    classifikatorsRuOkeiЕдизм.НазваниеЕдиницыИзмерения,
                    classifikatorsRuOkeiЕдизм.НациональноеУсловноеОбозначение,
                    classifikatorsRuOkeiЕдизм.МеждународноеУсловноеОбозначение,
                    classifikatorsRuOkeiЕдизм.НациональноеКодовоеОбозначение,
                    classifikatorsRuOkeiЕдизм.МеждународноеКодовоеОбозначение
                });
            }

            _toString = единицаИзмеренияVm.Okei + " : " + строкаЕдизмCore + строкаЕдизмClassifier;
        }

        /// <summary>
        /// Подходит ли текущая единица измерения для переданной *Единица измерения* из Excel-файла
        /// </summary>
        /// <param name="значениеЕдизм">Значение в документе в *Единица измерения* из Excel</param>
        /// <param name="threshold">Минимальный процент схожести</param>
        public bool НаиболееПодходящееДля(string значениеЕдизм, int threshold)
        {
            // Blank input clears the previous best abbreviation and never matches.
            if (string.IsNullOrWhiteSpace(значениеЕдизм))
            {
                НаиболееПодходящееСокращение = null;
                return false;
            }

            string нормализованноеЗначениеЕдизм = Normalize(значениеЕдизм);
            // DefaultIfEmpty makes an empty set score 0, so Max does not throw.
            int наименованияMaxRatio = _наименованияHashSet.Select(c => Fuzz.Ratio(c, нормализованноеЗначениеЕдизм)).DefaultIfEmpty().Max();

            var сокращенияInfo = СокращенияHashSet.Select(c => new { Сокращение = c, Ratio = Fuzz.Ratio(c, нормализованноеЗначениеЕдизм) }).ToList();
            int сокращенияMaxRatio = сокращенияInfo.Select(c => c.Ratio).DefaultIfEmpty().Max();

            // An abbreviation is recorded only when it scores strictly above every name, and among
            // tied abbreviations an exact case-insensitive match comes first. For input KG, an
            // abbreviation kg scores 100 and is recorded if all names score lower; if a name also
            // scores 100, the result is null.
            НаиболееПодходящееСокращение = сокращенияMaxRatio > наименованияMaxRatio
                ? сокращенияInfo
                    .Where(c => c.Ratio == сокращенияMaxRatio)
                    .OrderByDescending(c => string.Equals(c.Сокращение, нормализованноеЗначениеЕдизм, StringComparison.OrdinalIgnoreCase))
                    .Select(c => c.Сокращение).FirstOrDefault()
                : null;

            // The result uses the better of the two scores, so with a threshold of 80 a name
            // scoring 85 matches even though no abbreviation is recorded. The abbreviation
            // property is overwritten on every call.
            return Math.Max(наименованияMaxRatio, сокращенияMaxRatio) >= threshold;
        }

        public override string ToString() => _toString;

        /// <summary>
        /// Отделяет элементы строки в единой (строке ; строке (строке)) и добавляет согласно правилу 
        /// </summary>
        private IEnumerable<string> SplitWithSelf(string value)
        {
            // For kg; pcs this yields the whole string, then kg and pcs, each trimmed, with blank
            // parts dropped.
            string normalizedValue = Normalize(value);
            return normalizedValue.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).Prepend(normalizedValue)
                .Where(c => !string.IsNullOrWhiteSpace(c))
                .Select(c => c.Trim());
        }

        private HashSet<string> ToNormalizedHashSet(params string[] values)
        {
            HashSet<string> res = new HashSet<string>();
            foreach (var splitValue in values.SelectMany(SplitWithSelf))
            {
                res.Add(splitValue);
                res.Add(splitValue.ToLower());
            }
            return res;
        }

        /// <summary>
        /// Replaces non-breaking spaces with spaces, collapses whitespace runs, trims, respaces
        /// each semicolon as a semicolon plus one space, and lowercases. For example, KG, space,
        /// semicolon, non-breaking space, pcs becomes kg; pcs.
        /// </summary>
        private string Normalize(string value) => Regex.Replace(Regex.Replace((value ?? String.Empty).Replace('\u00A0', ' '), @"\s+", " ").Trim(), @"\s*;\s*", "; ").ToLower();
    }
}
