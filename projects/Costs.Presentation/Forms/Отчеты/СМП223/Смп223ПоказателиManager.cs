/*
 * Maps SMP-223 form events to sequences of IСмп223UiService calls. Opening the form or changing
 * customer or year reloads the saved report, loads data, fills the indicator tabs and recomputes
 * the automatic indicators. Refresh resets corrections instead of loading the saved report.
 * Closing saves the report. Edits to contracts, sums or the small-volume mode only recompute the
 * automatic indicators.
 */
namespace Costs.Presentation.Forms.Отчеты.СМП223
{
    internal class Смп223ПоказателиManager
    {
        private readonly IСмп223UiService service;

        public Смп223ПоказателиManager(IСмп223UiService service)
        {
            this.service = service;
        }

        public void OnFormOpen()
        {
            service.ЗагрузитьСохраненныйОтчет();
            service.ЗагрузитьДанные();
            service.ВывестиДанныеНаВкладкиПоказателей();
            service.UpdateАвтовычисляемыеПоказатели();
        }

        public void OnFormClose()
        {
            service.СохранитьОтчет();
        }

        /// <summary>
        /// ResetCorrections runs before loading, so the reloaded data is shown without the earlier
        /// corrections.
        /// </summary>
        public void OnRefresh()
        {
            service.ResetCorrections();
            service.ЗагрузитьДанные();
            service.ВывестиДанныеНаВкладкиПоказателей();
            service.UpdateАвтовычисляемыеПоказатели();
        }

        public void OnChangeЗаказчикOrYear()
        {
            service.ЗагрузитьСохраненныйОтчет();
            service.ЗагрузитьДанные();
            service.ВывестиДанныеНаВкладкиПоказателей();
            service.UpdateАвтовычисляемыеПоказатели();
        }

        /// <summary>
        /// Contract, sum and mode changes do not reload data. They only recalculate the derived
        /// indicators from what is already loaded.
        /// </summary>
        public void OnДобавлениеИлиУдалениеКонтракта()
        {
            service.UpdateАвтовычисляемыеПоказатели();
        }

        public void OnИзменениеСуммыНадТаблицейКонтрактов()
        {
            service.UpdateАвтовычисляемыеПоказатели();
        }

        public void OnПереключениеРежимаМалыйОбъемВручнуюИлиАвто()
        {
            service.UpdateАвтовычисляемыеПоказатели();
        }

        public void OnИзменениеСуммыМалогоОбъема()
        {
            service.UpdateАвтовычисляемыеПоказатели();
        }

        public void OnОбновитьСписокКонтрактовОдногоПоказателя()
        {
            service.UpdateАвтовычисляемыеПоказатели();
        }
    }
}
