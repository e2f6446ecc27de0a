/*
 * Declares the bindable data sources for a form that edits one procurement specification line.
 * Each property is an IDataSource of the field's value type, so a presenter can read and write
 * every field without touching the controls. Nullable types such as decimal?, bool? and long? mark
 * fields that may be left empty. Non-nullable ones, such as Сумма and the plain bool flags, always
 * carry a value.
 */
namespace Costs.Presentation.UIMappings
{
    public interface IСпецификацияЗакупкиMappingView
    {
        Mirivex.UICommon.IDataSource<string> ТоварныйЗнак_ТоварныйЗнак { get; }
        Mirivex.UICommon.IDataSource<bool> ТоварныйЗнак_ДопускаетсяПоставкаЭквивалента { get; }
        Mirivex.UICommon.IDataSource<string> ТоварныйЗнак_ЗнакиОбслуживания { get; }
        /// <summary>
        /// Количество is nullable and is paired with a string КоличествоТекстом and a bool
        /// ИспользоватьКоличествоТекстом, so the quantity can be held as a number or as text. These
        /// three sources are independent, and nothing here keeps them in step.
        /// </summary>
        Mirivex.UICommon.IDataSource<decimal?> Количество { get; }
        Mirivex.UICommon.IDataSource<string> КоличествоТекстом { get; }
        Mirivex.UICommon.IDataSource<bool> ИспользоватьКоличествоТекстом { get; }
        Mirivex.UICommon.IDataSource<decimal> Сумма { get; }

        Mirivex.UICommon.IDataSource<Domain.Справочники.КатегорияРасходов> КатегорияРасходов { get; }
        Mirivex.UICommon.IDataSource<string> ОКПД2 { get; }
        Mirivex.UICommon.IDataSource<string> ОбоснованиеТекстовыхХарактеристик { get; }
        /// <summary>
        /// Код товара/работы/услуги по Каталогу товаров, работ, услуг для обеспечения государственных и муниципальных нужд
        /// </summary>
        Mirivex.UICommon.IDataSource<string> КТРУ { get; }
        Mirivex.UICommon.IDataSource<string> НКМИ { get; }
        Mirivex.UICommon.IDataSource<Domain.Контракты.МедИзделиеEnum> МедИзделие { get; }
        Mirivex.UICommon.IDataSource<Domain.КлассификаторКода> КлассификаторКода { get; }
        Mirivex.UICommon.IDataSource<string> УточнениеОКПД2 { get; }
        /// <summary>
        /// Характеристики holds the whole ICollection through one source, so the collection
        /// reference is what gets bound.
        /// </summary>
        Mirivex.UICommon.IDataSource<System.Collections.Generic.ICollection<Domain.Характеристики.ХарактеристикаОбъектаЗакупки>> Характеристики { get; }
        
        Mirivex.UICommon.IDataSource<Domain.Контракты.ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }
        Mirivex.UICommon.IDataSource<Domain.ReadonlyСправочники.ЕдиницаИзмерения> ЕдиницаИзмерения { get; }
       
        Mirivex.UICommon.IDataSource<string> МинимальныеТребования { get; }
        Mirivex.UICommon.IDataSource<decimal?> ЦенаЗаЕдиницу { get; }
        Mirivex.UICommon.IDataSource<bool> НевозможноОпределитьКоличество { get; }
        Mirivex.UICommon.IDataSource<string> Описание { get; }
        Mirivex.UICommon.IDataSource<Domain.Справочники.Подразделение> Подразделение { get; }
        Mirivex.UICommon.IDataSource<Domain.ЛекарственныеПрепараты.ЛекарственныйПрепаратContainer4Извещение> ЛекарственныйПрепаратContainer { get; }
        /// <summary>
        /// SID is a nullable long and ExternalSid is a string, so a line can carry either
        /// identifier, both or neither.
        /// </summary>
        Mirivex.UICommon.IDataSource<long?> SID { get; }
        Mirivex.UICommon.IDataSource<string> ExternalSid { get; }
        /// <summary>
        /// НацРежим is a nullable enum. The three sources after it add a bool? flag, a text
        /// justification and a list name beside it.
        /// </summary>
        Mirivex.UICommon.IDataSource<Domain.Закупки.ОграниченияПоНацРежиму?> НацРежим { get; }
        Mirivex.UICommon.IDataSource<bool?> ПредустановленоПО { get; }
        Mirivex.UICommon.IDataSource<bool?> ИсключенияНацРежим { get; }
        Mirivex.UICommon.IDataSource<string> ИсключенияНацРежимОбоснование { get; }
        Mirivex.UICommon.IDataSource<string> НаименованиеПеречняНацРежим { get; }
    }
}
