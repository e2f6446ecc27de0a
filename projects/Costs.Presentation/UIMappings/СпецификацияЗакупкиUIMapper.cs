/*
 * Connects a purchase-specification domain object of type СпецификацияЗакупки to the editing
 * controls exposed by IСпецификацияЗакупкиMappingView, pairing each entity property with its view
 * member. All pairings are registered once, inside the constructor, in a single chained statement
 * of Bind calls, so a constructed mapper already carries the full set. The class adds no other
 * state or methods and leaves to UIMapper<T> whatever is done with the bindings afterwards.
 */
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Domain.Характеристики;
using Mirivex.Domain;
using Mirivex.Presentation.Mapping;
using Costs.Domain.Контракты;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Costs.Presentation.UIMappings
{
    public class СпецификацияЗакупкиUIMapper : UIMapper<СпецификацияЗакупки>
    {
        /// <summary>
        /// The parameterless base() is called here, unlike Требования223UIMapper, so the bindings
        /// come from this constructor body rather than from a callback handed to the base.
        /// </summary>
        public СпецификацияЗакупкиUIMapper(IСпецификацияЗакупкиMappingView view) : base()
        {
            // The Bind calls chain into one statement that ends at the lone semicolon; the entity
            // property ОКПД is paired with the view member ОКПД2, and the identifiers SID and
            // ExternalSid are bound alongside the visible fields.
            this.Bind(x => x.НацРежим, view.НацРежим)
                .Bind(x => x.ПредустановленоПО, view.ПредустановленоПО)
                .Bind(x => x.ИсключенияНацРежим, view.ИсключенияНацРежим)
                .Bind(x => x.ИсключенияНацРежимОбоснование, view.ИсключенияНацРежимОбоснование)
                .Bind(x => x.НаименованиеПеречняНацРежим, view.НаименованиеПеречняНацРежим)
                .Bind(x => x.КлассификаторКода, view.КлассификаторКода)
                .Bind(x => x.ОКПД, view.ОКПД2)
                .Bind(x => x.УточнениеОКПД2, view.УточнениеОКПД2)
                .Bind(x => x.ОбоснованиеТекстовыхХарактеристик, view.ОбоснованиеТекстовыхХарактеристик)
                .Bind(x => x.ТипОбъектаЗакупки, view.ТипОбъектаЗакупки)
                .Bind(x => x.КТРУ, view.КТРУ)
                .Bind(x => x.НКМИ, view.НКМИ)
                .Bind(x => x.МедИзделие, view.МедИзделие)
                .Bind(x => x.Характеристики, view.Характеристики)
                .Bind(x => x.Сумма, view.Сумма)
                .Bind(x => x.Количество, view.Количество)
                .Bind(x => x.ТоварныйЗнак_ТоварныйЗнак, view.ТоварныйЗнак_ТоварныйЗнак)
                .Bind(x => x.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента, view.ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента)
                .Bind(x => x.ТоварныйЗнак_ЗнакиОбслуживания, view.ТоварныйЗнак_ЗнакиОбслуживания)
                .Bind(x => x.КоличествоТекстом, view.КоличествоТекстом)
                .Bind(x => x.ИспользоватьКоличествоТекстом, view.ИспользоватьКоличествоТекстом)
                .Bind(x => x.КатегорияРасходов, view.КатегорияРасходов)
                .Bind(x => x.ЕдиницаИзмерения, view.ЕдиницаИзмерения)
                .Bind(x => x.ЦенаЗаЕдиницу, view.ЦенаЗаЕдиницу)
                .Bind(x => x.НевозможноОпределитьКоличество, view.НевозможноОпределитьКоличество)
                .Bind(x => x.Описание, view.Описание)
                .Bind(x => x.Подразделение, view.Подразделение)
                .Bind(x => x.МинимальныеТребования, view.МинимальныеТребования)
                .Bind(x => x.ЛекарственныйПрепаратContainer, view.ЛекарственныйПрепаратContainer)
                .Bind(x => x.SID, view.SID)
                .Bind(x => x.ExternalSid, view.ExternalSid)
                ;
        }
    }
}
