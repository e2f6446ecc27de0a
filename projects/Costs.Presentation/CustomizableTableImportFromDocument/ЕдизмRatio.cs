/*
 * Scores how well a text value matches a unit of measure, using FuzzySharp similarity scores. The
 * constructor splits the unit's name and its abbreviation on semicolons and scores each part
 * against the value. It keeps the best score in MaxPropertyRatio, and IsValid compares that score
 * with a threshold supplied by the caller.
 */
using Costs.Presentation.Controls.ИдизмLookupRepos;
using FuzzySharp;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class ЕдизмRatio
    {
        /// <summary>
        /// Holds one entry per non-empty semicolon-separated part of the name and of the
        /// abbreviation, and is filled only in the constructor.
        /// </summary>
        private List<ЕдизмPropertyRatio> _едизмPropertyRatioList = new List<ЕдизмPropertyRatio>();

        private ЕдизмRatio(ЕдиницаИзмеренияVm единицаИзмеренияVm, string value)
        {
            ЕдиницаИзмеренияVm = единицаИзмеренияVm;

            var наименование = единицаИзмеренияVm.Наименование ?? string.Empty;
            // RemoveEmptyEntries drops blank parts, so "метр;;м" yields two parts and a null name
            // yields none.
            var наименованиеArray = наименование.Split(new[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries);
            _едизмPropertyRatioList.AddRange(наименованиеArray.Select(c => new ЕдизмPropertyRatio(c, наименование, value)));

            var сокращение = единицаИзмеренияVm.Сокращение ?? string.Empty;
            var сокращениеArray = сокращение.Split(new[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries);
            _едизмPropertyRatioList.AddRange(сокращениеArray.Select(c => new ЕдизмPropertyRatio(c, сокращение, value)));

            // Max needs at least one entry, so if neither the name nor the abbreviation has a
            // part, Enumerable.Max throws InvalidOperationException. For example, with the name
            // "метр;м" and the value "м", the part "м" scores 100, so MaxPropertyRatio is 100.
            MaxPropertyRatio = _едизмPropertyRatioList.Max(c => c.PropertyRatio);
        }

        public ЕдиницаИзмеренияVm ЕдиницаИзмеренияVm { get; }

        public int MaxPropertyRatio { get; }

        public static ЕдизмRatio Create(ЕдиницаИзмеренияVm единицаИзмеренияVm, string value)
        {
            return new ЕдизмRatio(единицаИзмеренияVm, value);
        }

        /// <summary>
        /// The comparison is inclusive, so a best score of 80 passes a threshold of 80.
        /// </summary>
        public bool IsValid(int threshold)
        {
            return MaxPropertyRatio >= threshold;
        }
    }

    internal struct ЕдизмPropertyRatio
    {
        public ЕдизмPropertyRatio(string property, string fullProperty, string value)
        {
            Property = property;
            FullProperty = fullProperty;
            // Scores both the single part and the whole unsplit string against the value and keeps
            // the higher; Fuzz.Ratio scores range from 0 to 100.
            PropertyRatio = System.Math.Max(
                Fuzz.Ratio(property, value),
                Fuzz.Ratio(fullProperty, value)
            );
        }

        public string Property { get; }

        public string FullProperty { get; }

        public int PropertyRatio { get; }
    }

}
