/*
 * Exports reports to Excel while a wait form owned by the main window is shown. Each method shows
 * the form, builds the report through the provider if it was given one, and then runs a new
 * ОбычныйОтчетHandler with the log, the report UI and the template name. After that it hides the
 * form. The using block disposes the form on every path, but Скрыть runs only when nothing threw
 * before it.
 */
using System;
using System.Windows.Forms;

namespace Costs.Presentation.FormsCommonControls.ReportsUi
{
    using Mirivex.Clr;
    using Mirivex.Excel;
    using Mirivex.Excel.Domain.ClassicGenerator;
    using Mirivex.Excel.Domain.Common;

    internal class ОтчетыXlsService : IОтчетыXlsService
    {
        private readonly ILog _log;
        private readonly IWin32Window _mainForm;
        private readonly IReportCreatorUi _reportCreatorUi;

        public ОтчетыXlsService(ILog log, IWin32Window mainForm, IReportCreatorUi reportCreatorUi)
        {
            _log = log;
            _mainForm = mainForm;
            _reportCreatorUi = reportCreatorUi;
        }


        /// <summary>
        /// This implementation declares no default for excelListCreator. The null default applies
        /// only to calls made through IОтчетыXlsService, so a direct call on this class must pass
        /// the argument.
        /// </summary>
        public void СформироватьИСохранитьОтчетВExcel(Func<ОбычныйОтчет> отчетProvider, string templateName, IExcelListCreator excelListCreator)
        {
            using (var отчетФорма = new WaitForm(_mainForm))
            {
                отчетФорма.Показать();
                // The provider runs after the wait form is shown, so the form stays visible while
                // the report is being built.
                var отчет = отчетProvider();

                // A new handler is created on each call, so no state carries over from one export
                // to the next.
                var handler = new ОбычныйОтчетHandler(_log, _reportCreatorUi);
                handler.Run(templateName, отчет, excelListCreator);

                отчетФорма.Скрыть();
            }
        }

        public void СформироватьИСохранитьОтчетВExcel(Func<ОтчетСЛистамиДляКопирования> отчетProvider, string templateName)
        {
            using (var отчетФорма = new WaitForm(_mainForm))
            {
                отчетФорма.Показать();
                var отчет = отчетProvider();

                var handler = new ОбычныйОтчетHandler(_log, _reportCreatorUi);
                handler.Run(templateName, отчет);

                отчетФорма.Скрыть();
            }
        }

        /// <summary>
        /// The three save overloads take a report that is already built and differ only in the
        /// report type passed to Run.
        /// </summary>
        public void СохранитьОтчетВExcel(ИменованныйОбычныйОтчет отчет, string templateName)
        {
            using (var отчетФорма = new WaitForm(_mainForm))
            {
                отчетФорма.Показать();

                var handler = new ОбычныйОтчетHandler(_log, _reportCreatorUi);
                handler.Run(templateName, отчет);

                отчетФорма.Скрыть();
            }
        }

        public void СохранитьОтчетВExcel(ОтчетСЛистамиДляКопирования отчет, string templateName)
        {
            using (var отчетФорма = new WaitForm(_mainForm))
            {
                отчетФорма.Показать();

                var handler = new ОбычныйОтчетHandler(_log, _reportCreatorUi);
                handler.Run(templateName, отчет);

                отчетФорма.Скрыть();
            }
        }

        public void СохранитьОтчетВExcel(ОбычныйОтчет отчет, string templateName)
        {
            using (var отчетФорма = new WaitForm(_mainForm))
            {
                отчетФорма.Показать();

                var handler = new ОбычныйОтчетHandler(_log, _reportCreatorUi);
                handler.Run(templateName, отчет);

                отчетФорма.Скрыть();
            }
        }
    }
}
