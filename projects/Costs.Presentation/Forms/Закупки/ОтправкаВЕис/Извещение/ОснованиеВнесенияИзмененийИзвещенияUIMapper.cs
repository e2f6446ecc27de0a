/*
 * Builds a mapper that connects the grounds for a notice change to one control. Three alternative
 * grounds each get their own component binding: a customer decision, a court decision, and a
 * control-body order. Each binding is paired with an activator from the view. The control-body
 * order nests two further components, one for an order found in the register and one for an order
 * that is absent from it. Each of these also has its own activator, so the nesting is two levels
 * deep.
 */
namespace Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Извещение
{
    using Costs.Domain.Изменения;
    using Costs.Presentation.View.Controls;
    using Mirivex.Presentation.Mapping;

    public class ОснованиеВнесенияИзмененийИзвещенияUIMapper : UIMapper<ОснованиеВнесенияИзменений>
    {
        public ОснованиеВнесенияИзмененийИзвещенияUIMapper(IОснованиеВнесенияИзмененийИзвещенияControl view)
        {
            // Customer-decision ground: only the decision date is bound.
            this.ComponentBind(x => x.ПоРешениюЗаказчика, z =>
               {
                   z.Bind(x => x.ДатаРешения, view.ДатаРешения);
               }).Activator(view.ИзмененияПоРешениюЗаказчикаActivator);

            // Court-decision ground: the document's date, number, name and the court's name are
            // each bound to a separate control.
            this.ComponentBind(x => x.РешениеСуда, z =>
               {
                   z.Bind(x => x.ДатаДокумента, view.ДатаДокументаСудебногоРешения);
                   z.Bind(x => x.НомерДокумента, view.НомерДокументаСудебногоРешения);
                   z.Bind(x => x.НаименованиеСудебногоОргана, view.НаименованиеСудебногоОргана);
                   z.Bind(x => x.НаименованиеДокумента, view.НаименованиеДокументаСудебногоРешения);
               }).Activator(view.ИзмененияПоРешениюСудаActivator);

            // Control-body-order ground: it has no direct fields. Its contents come only from the
            // two inner components below, and the outer activator wraps both.
            this.ComponentBind(x => x.ПредписаниеОрганаКонтроля, z =>
               {
                   // Inner variant used when the order is in the register. It is identified by the
                   // order number and the control result number.
                   z.ComponentBind(x => x.ДанныеОПредписании, y =>
                      {
                          y.Bind(x => x.НомерПредписания, view.НомерПредписания);

                          y.Bind(x => x.НомерРезультатаКонтроля, view.НомерРезультатаКонтроля);
                      }).Activator(view.ПредписаниеЕстьВРеестреActivator);

                   // Inner variant used when the order is not in the register. Here the
                   // controlling body and its document are described by hand, in five bound
                   // fields.
                   z.ComponentBind(x => x.ПредписаниеОтсутствуетВРеестре, w =>
                      {
                          w.Bind(x => x.ВидКонтролирующегоОргана, view.ВидКонтролирующегоОргана);
                          w.Bind(x => x.ДатаДокумента, view.ДатаДокумента);
                          w.Bind(x => x.НаименованиеДокумента, view.НаименованиеДокумента);
                          w.Bind(x => x.НаименованиеКонтролирующегоОргана, view.НаименованиеКонтролирующегоОргана);
                          w.Bind(x => x.НомерДокумента, view.НомерДокумента);
                      }).Activator(view.ПредписанияНетВРеестреActivator);
               }).Activator(view.ИзмененияПредписаниюОрганаКонтроляActivator);
        }
    }
}
