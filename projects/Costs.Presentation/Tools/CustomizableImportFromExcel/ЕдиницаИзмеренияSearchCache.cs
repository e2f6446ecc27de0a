/*
 * Builds a lookup of units of measure from okeiService, keyed by several text forms an imported
 * cell might hold. The keys are the code with and without leading zeros, the abbreviation and its
 * variants with or without a trailing dot, and the name, its variants and a unit with digits found
 * in parentheses. All keys for a unit point to the same entity projected from the service's tree
 * elements.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public class ЕдиницаИзмеренияSearchCache : EntitySearchCache<ЕдиницаИзмерения>
    {
        public ЕдиницаИзмеренияSearchCache(OkeiService okeiService)
        {
            var трiплетыЕдиницИзмерения = okeiService.GetList()
                .OfType<ЕдиницаИзмеренияTreeElement>()
                .SelectWith(item => new ЕдиницаИзмеренияWithСокращение
                {
                    КодОКЕИ = item.Код,
                    Наименование = item.Наименование,
                    Сокращение = item.Сокращение
                }).ToList();

            AddRange(x => x.КодОКЕИ.ToString(), трiплетыЕдиницИзмерения);
            // For example, code 6 is also keyed as "006" and "0006"; codes that are already that
            // long pad to themselves.
            AddRange(x => x.КодОКЕИ.ToString().PadLeft(3, '0'), трiплетыЕдиницИзмерения);
            AddRange(x => x.КодОКЕИ.ToString().PadLeft(4, '0'), трiплетыЕдиницИзмерения);

            // Abbreviations are keyed only for units whose code is all digits. ';' separates
            // alternative abbreviations, and each is also keyed with a trailing dot, as "м" and
            // "м.".
            foreach (var v in трiплетыЕдиницИзмерения.Where(x => x.КодОКЕИ.NullAsEmpty().All(char.IsDigit)))
            {
                Add(v.Сокращение, v);
                Add(v.Сокращение + ".", v);

                var вариантыСокращения = v.Сокращение.IfNullOrWhiteSpace("")
                    .Split(new[] { ';' })
                    .WithEnumerable();

                foreach (var вариантСокращения in вариантыСокращения)
                {
                    Add(вариантСокращения, v);
                    Add(вариантСокращения + ".", v);
                }
            }

            // Captures the text inside parentheses when it contains a digit, without the
            // parentheses, for example "1000 кг" from "тонна (1000 кг)". That text is keyed too,
            // and so is the variant with it removed.
            var unitRegex = new Regex(@"(?<unit>(?<=\().*\d.*(?=\)))", RegexOptions.Compiled);
            foreach (var v in трiплетыЕдиницИзмерения)
            {
                Add(v.Наименование, v);
                var варианты = v.Наименование.IfNullOrWhiteSpace("")
                    .Split(new[] { ';' })
                    .WithEnumerable();

                foreach (var вариант in варианты)
                {
                    Add(вариант, v);
                    var m = unitRegex.Match(вариант);
                    if (m.Success)
                    {
                        var unit = m.Groups["unit"].Value;
                        Add(unit, v);
                        var variantWithoutUnitInParentheses = unitRegex.Replace(вариант, "");
                        Add(variantWithoutUnitInParentheses, v);
                    }
                }
            }
        }

        /// <summary>
        /// Carries the abbreviation next to the base unit fields so that the constructor can key on
        /// it.
        /// </summary>
        private class ЕдиницаИзмеренияWithСокращение : ЕдиницаИзмерения
        {
            public string Сокращение { get; set; }
        }
    }
}
