/*
 * Internal by default; the СМП223 counterpart of IСмпUiService, without its two СГОЗ methods.
 */
namespace Costs.Presentation.Forms.Отчеты.СМП223
{
    interface IСмп223UiService
    {
        void ЗагрузитьСохраненныйОтчет();
        void ВывестиДанныеНаВкладкиПоказателей();
        void ЗагрузитьДанные();
        void ResetCorrections();
        void СохранитьОтчет();
        void UpdateАвтовычисляемыеПоказатели();
    }
}
