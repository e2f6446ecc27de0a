/*
 * Internal by default. It lists the СМП report screen's operations: loading and saving the report,
 * loading data, filling indicator tabs, resetting corrections and recalculating. Each method takes
 * no arguments and returns nothing, so all of them act on state held by the implementation.
 */
namespace Costs.Presentation.Forms.Отчеты.СМП
{
    interface IСмпUiService
    {
        void ЗагрузитьСохраненныйОтчет();
        void ВывестиДанныеНаВкладкиПоказателей();
        void ЗагрузитьДанные();
        void ResetCorrections();
        void СохранитьОтчет();
        void ПересчитатьСгозПоКонтрактам();
        void СгозВведенВручную();
        void UpdateАвтовычисляемыеПоказатели();
    }
}
