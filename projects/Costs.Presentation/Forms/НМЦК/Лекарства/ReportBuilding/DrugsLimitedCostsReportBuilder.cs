/*
 * Turns per-drug groups of limited prices into a multi-sheet report, with one sheet per
 * DrugLimitedCostsSheet, each copied from the template sheet named by _templateSheetName.
 * BuildReport first runs GetNonUniqueNames over the same array, so a drug name shared by several
 * groups gets its dosage appended to every such sheet name, the first one included. Each limited
 * price becomes one template line filled from the anonymous object CreateRow builds, with both
 * price values passed through the injected truncation function.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Excel;
using Mirivex.Clr;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ReportBuilding
{
    public class DrugsLimitedCostsReportBuilder
    {
        /// <summary>
        /// Applied to MaxPrice and PricePerUnit in CreateRow; whatever it returns, null included,
        /// is what the row shows.
        /// </summary>
        private readonly Func<decimal, decimal?> _truncFunc;
        private readonly DrugLimitedCostsSheet[] _drugLimitedCosts;
        private const string _templateSheetName = "Предельные цены";

        private string _названиеЗакупкиДляОтчета { get; }
        private ВидРасчетаНмцкДляЛП _видРасчета;

        public DrugsLimitedCostsReportBuilder(IТочностьРасчетаНМЦК точность, IEnumerable<DrugLimitedCostsSheet> drugLimitedCosts,
            string названиеЗакупки, ВидРасчетаНмцкДляЛП видРасчета, Func<decimal, decimal?> truncFunc, string названиеЗакупкиДляОтчета)
        {
            // Materialised once so BuildReport and GetNonUniqueNames walk the same groups in the
            // same order.
            _drugLimitedCosts = drugLimitedCosts.ToArray();
            _видРасчета = видРасчета;
            _truncFunc = truncFunc;
            
            _названиеЗакупкиДляОтчета = названиеЗакупкиДляОтчета;
        }

        public ОбычныйОтчет BuildReport()
        {
            var report = new ОбычныйОтчет
            {
                CopyTemplateSheets = true
            };

            // Example: groups named A, B, A yield {A}, so both A sheets are named "A <dosage>"
            // while B keeps its bare name.
            var duplicatesDrugNames = GetNonUniqueNames();
            
            foreach (var drugLimitedCostsSheet in _drugLimitedCosts)
            {
                var sheet = new ЛистОбычногоОтчета
                {
                    TemplateSheetName = _templateSheetName,
                    Name = duplicatesDrugNames.Contains(drugLimitedCostsSheet.DrugName)
                        ? drugLimitedCostsSheet.DrugName + " " + drugLimitedCostsSheet.Dosage
                        : drugLimitedCostsSheet.DrugName
                };

                foreach (var limitedCost in drugLimitedCostsSheet.LimitedCosts)
                {
                    // HeightMultiplier 5 is set on every price line.
                    sheet.AddLine(new ReflectionReportDataSource(CreateRow(limitedCost)), "ПредельнаяЦена").HeightMultiplier = 5;
                }

                report.Sheets.Add(sheet);
            }

            report.SugestedFileName = _названиеЗакупкиДляОтчета;
            return report;
        }

        /// <summary>
        /// Returns each name seen more than once, listed once: the first sighting goes into
        /// namesSet and any later one into the result set. Empty input gives an empty set.
        /// </summary>
        private HashSet<string> GetNonUniqueNames()
        {
            var namesSet = new HashSet<string>();
            var duplicatesNamesSet = new HashSet<string>();
            foreach (var drugLimitedCostsSheet in _drugLimitedCosts)
            {
                if (namesSet.Contains(drugLimitedCostsSheet.DrugName))
                {
                    duplicatesNamesSet.Add(drugLimitedCostsSheet.DrugName);
                    continue;
                }

                namesSet.Add(drugLimitedCostsSheet.DrugName);
            }

            return duplicatesNamesSet;
        }

        /// <summary>
        /// Text fields pass through unchanged, the registration date becomes dd.MM.yyyy text, and
        /// both prices go through _truncFunc.
        /// </summary>
        private object CreateRow(ПредельнаяЦенаЛекарства limitedCost)
        {
            return new
            {
                limitedCost.MnnName,
                limitedCost.TN,
                limitedCost.FormDosagePackageInfo,
                limitedCost.OwnerName,
                limitedCost.CertificateNumber,
                PriceRegistrationDate = limitedCost.PriceRegistrationDate.ToString("dd.MM.yyyy"),
                limitedCost.PriceRegistrationDecisionNumber,
                MaxPrice = _truncFunc(limitedCost.MaxPrice),
                limitedCost.PrimaryPackageCount,
                PricePerUnit = _truncFunc(limitedCost.PricePerUnit)
            };
        }
    }

    /// <summary>
    /// Holds one drug's name, dosage and limited prices; the prices are copied into an array at
    /// construction, so later changes to the source sequence are not seen through LimitedCosts.
    /// </summary>
    public class DrugLimitedCostsSheet
    {
        private readonly ПредельнаяЦенаЛекарства[] _limitedCosts;

        public string DrugName { get; }
        public string Dosage { get; }
        public IEnumerable<ПредельнаяЦенаЛекарства> LimitedCosts => _limitedCosts;

        public DrugLimitedCostsSheet(string drugName, string dosage, IEnumerable<ПредельнаяЦенаЛекарства> limitedCosts)
        {
            _limitedCosts = limitedCosts.ToArray();
            DrugName = drugName;
            Dosage = dosage;
        }
    }
}
