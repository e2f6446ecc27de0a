/*
 * Ties eight properties of ХарактеристикаОбъектаЗакупки to the fields of the same name on an
 * IХарактеристикаОбъектаЗакупкиMappingView.
 */
using Costs.Domain;
using Costs.Presentation.UIMappings;
using COR = Costs.Domain.Характеристики;
using Costs.Presentation.View.Editors;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    public class СправочнаяХарактеристикаUIMapper : UIMapper<COR.ХарактеристикаОбъектаЗакупки>
    {
        /// <summary>
        /// Properties not bound here, such as Order or ОбязательнаКПрименению, are not carried
        /// between the item and the view by this mapper.
        /// </summary>
        public СправочнаяХарактеристикаUIMapper(IХарактеристикаОбъектаЗакупкиMappingView view) : base()
        {
            Bind(x => x.Code, view.Code);
            Bind(x => x.Наименование, view.Наименование);
            Bind(x => x.НаименованиеКакНаFtp, view.НаименованиеКакНаFtp);
            Bind(x => x.Вид, view.Вид);
            Bind(x => x.Инструкция, view.Инструкция);
            Bind(x => x.Тип, view.Тип);
            Bind(x => x.КоличественныеЗначения, view.КоличественныеЗначения);
            Bind(x => x.КачественныеЗначения, view.КачественныеЗначения);
        }
    }
}
