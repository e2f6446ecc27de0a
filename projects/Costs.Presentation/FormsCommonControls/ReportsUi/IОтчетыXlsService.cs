/*
 * Declares saving reports to Excel through a named template. A report can be passed in ready-made
 * or built on demand by a provider callback.
 */
using System;

namespace Costs.Presentation.FormsCommonControls.ReportsUi
{
    using Mirivex.Excel;
    using Mirivex.Excel.Domain.ClassicGenerator;

    public interface IОтчетыXlsService
    {
        void СохранитьОтчетВExcel(ОтчетСЛистамиДляКопирования отчет, string templateName);
        void СохранитьОтчетВExcel(ИменованныйОбычныйОтчет отчет, string templateName);
        void СохранитьОтчетВExcel(ОбычныйОтчет отчет, string templateName);

        /// <summary>
        /// excelListCreator defaults to null when the call goes through this interface.
        /// </summary>
        void СформироватьИСохранитьОтчетВExcel(Func<ОбычныйОтчет> отчетProvider, string templateName, IExcelListCreator excelListCreator = null);
        void СформироватьИСохранитьОтчетВExcel(Func<ОтчетСЛистамиДляКопирования> отчетProvider, string templateName);
    }
}
