using System.Globalization;
using System.Text.RegularExpressions;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Tools.CustomizableImportFromExcel;

namespace Costs.Presentation.Presenters.Import.CustomizableImportFromExcel
{
    /// <summary>
    /// The drug columns of an imported specification row, turned into the drug of the specification.
    /// </summary>
    public class ЛекарствоLite
    {
        private static readonly Regex ДозировкаRegex = new Regex(@"^\s*(?<value>\d+(?:[.,]\d+)?)\s*(?<unit>.+?)\s*$", RegexOptions.Compiled);

        public string МНН { get; set; }
        public string ЛекарственнаяФорма { get; set; }
        public string ПолнаяФормаДозировки { get; set; }
        public bool ЖНВЛП { get; set; }

        /// <summary>
        /// Null when the row carries no drug data. A dosage written as "value unit" (e.g. "500 мг") also gives the dosage
        /// value and, when the unit is known, its unit.
        /// </summary>
        public T ToЛекарственныйПрепарат<T>(ЕдиницаИзмеренияSearchCache единицаИзмеренияSearchCache) where T : ЛекарственныйПрепаратBase, new()
        {
            if (string.IsNullOrWhiteSpace(МНН) && string.IsNullOrWhiteSpace(ЛекарственнаяФорма) && string.IsNullOrWhiteSpace(ПолнаяФормаДозировки) && !ЖНВЛП)
                return null;

            var препарат = new T
            {
                НаименованиеМНН = МНН,
                ЛекарственнаяФорма = ЛекарственнаяФорма,
                ПолнаяФормаДозировки = ПолнаяФормаДозировки,
                ЯвляетсяЖНВЛП = ЖНВЛП
            };
            var match = ДозировкаRegex.Match(ПолнаяФормаДозировки ?? "");
            if (match.Success)
            {
                препарат.ЗначениеДозировки = decimal.Parse(match.Groups["value"].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                препарат.ЕдиницаИзмеренияДозировки = единицаИзмеренияSearchCache?.Search(match.Groups["unit"].Value);
            }
            return препарат;
        }
    }
}
