/*
 * Generates Excel reports with ExcelNPOIGeneratorService while a wait form, owned by the main
 * window, is shown. One method calls the report provider after the form appears, so building the
 * report is covered too. The other takes a report that is already built. A new generator is
 * created for each call with the log and the UI adapter.
 */
using System;
using System.Windows.Forms;
using Mirivex.Clr;
using Mirivex.Excel;
using Mirivex.Excel.Domain.Common;
using Mirivex.Excel.NPOI;

namespace Costs.Presentation.FormsCommonControls.ReportsUi
{
    internal class ОтчетыNpoiService : IОтчетыNpoiService
    {
        private readonly ILog _log;
        private readonly IWin32Window _mainForm;
        private readonly IReportCreatorUi _reportCreatorUi;

        public ОтчетыNpoiService(
            ILog log,
            IWin32Window mainForm,
            IReportCreatorUi reportCreatorUi)
        {
            _log = log;
            _mainForm = mainForm;
            _reportCreatorUi = reportCreatorUi;
        }

        public void СформироватьИСохранитьОтчетВExcel(Func<ОбычныйОтчет> отчетProvider, string templateName)
        {
            // The using block disposes the form even if building or generation throws. Скрыть runs
            // only when Run returns normally.
            using (var waitForm = new WaitForm(_mainForm))
            {
                waitForm.Показать();
                // The provider runs on this thread while the form is visible, so the form stays up
                // for the whole build.
                var отчет = отчетProvider();
                new ExcelNPOIGeneratorService(_log, _reportCreatorUi).Run(templateName, отчет, true);
                waitForm.Скрыть();
            }
        }

        public void СохранитьОтчетВExcel(ОбычныйОтчет отчет, string templateName)
        {
            using (var waitForm = new WaitForm(_mainForm))
            {
                waitForm.Показать();
                new ExcelNPOIGeneratorService(_log, _reportCreatorUi).Run(templateName, отчет, true);
                waitForm.Скрыть();
            }
        }
    }
}
