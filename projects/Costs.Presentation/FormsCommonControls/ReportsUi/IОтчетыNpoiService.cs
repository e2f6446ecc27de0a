/*
 * Saves reports to Excel by template name, either from a built report or from a function that
 * builds it.
 */
using Mirivex.Excel;
using System;

namespace Costs.Presentation.FormsCommonControls.ReportsUi
{
    public interface IОтчетыNpoiService
    {
        void СохранитьОтчетВExcel(ОбычныйОтчет отчет, string templateName);
        void СформироватьИСохранитьОтчетВExcel(Func<ОбычныйОтчет> отчетProvider, string templateName);
    }
}
