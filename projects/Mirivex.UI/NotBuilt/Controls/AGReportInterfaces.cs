/*
 * Internal contracts for generating an УпрощенныйОтчет report. A generator raises
 * OnReportSaveError. A view is told when generation starts and ends, returns a path through an out
 * parameter from a default path, shows warnings, and returns one of two error-handling choices. A
 * presenter is started either from a report or from an IGrid with a caption.
 */
using Mirivex.Controls.GroupList.ExportGrid;
using Mirivex.Excel;

namespace Mirivex.Controls
{
    internal delegate void AGReportSaveErrorHandler(object sender, AGReportSaveErrorArg e);

    internal enum AGВариантОбработкиОшибкиПриОткрытииОтчета
    {
        СохранитьВФайл,
        Забить
    }

    internal interface IAGГенераторУпрощенныхОтчетов
    {
        event AGReportSaveErrorHandler OnReportSaveError;

        void СгенерироватьУпрощенныйОтчет(УпрощенныйОтчет отчет);
    }

    internal interface IAGГенерацияОтчетаCommonView
    {
        void НачаласьГенерацияОтчета();
        void ЗакончиласьГенерацияОтчета();
        bool ЗапроситьУПользователяИмяФайлРезультирующегоОтчета(string defaultPath, out string path);
        void ПредупреждениеПриГенерацииОтчета(string message);
        AGВариантОбработкиОшибкиПриОткрытииОтчета ЗапроситьУПользователяВариантОбработкиОшибки();
    }

    internal interface IAGГенерацияУпрощенногоОтчетаPresenter
    {
        void ЗапуститьГенерациюОтчета(УпрощенныйОтчет отчет);
        void ЗапуститьГенерациюОтчета(IGrid grid, string caption);
    }
}
