/*
 * Maps each form event to an ordered sequence of calls on the injected service, and every handler
 * except closing ends by recomputing the auto-calculated indicators. Opening the form and changing
 * the customer or year both reload the saved report before loading and displaying data.
 */
namespace Costs.Presentation.Forms.Отчеты.СМП
{
    internal class СмпПоказателиManager
    {
        private readonly IСмпUiService service;

        public СмпПоказателиManager(IСмпUiService service)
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
            // Closing only saves; nothing is recomputed.
            service.СохранитьОтчет();
        }

        public void OnRefresh()
        {
            // Unlike opening, refresh does not reload the saved report; corrections are reset
            // before the data is loaded again.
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

        public void OnВручнуюИзмененСгоз()
        {
            // Marks Сгоз as entered by hand, then recomputes; the next handler instead
            // recalculates Сгоз from contracts before recomputing.
            service.СгозВведенВручную();

            service.UpdateАвтовычисляемыеПоказатели();
        }

        public void OnРасчитатьСгоз()
        {
            service.ПересчитатьСгозПоКонтрактам();

            service.UpdateАвтовычисляемыеПоказатели();
        }
    }
}
