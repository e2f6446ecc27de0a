/*
 * Declares the data sources a contract specification line form binds to. They are split into two
 * regions: fields shown on the form and fields carried by the mapping without being displayed.
 * Each is an IDataSource of the field's type, so values move between the domain object and the
 * view only through these sources. Beyond the procurement-side mapping, it adds a VAT rate, an
 * expiry date, a country list, a drug list and unit change reason sources.
 */
using System;

namespace Costs.Presentation.UIMappings
{
    public interface IСпецификацияКонтрактаMappingView
    {
        #region Свойства формы

        Mirivex.UICommon.IDataSource<string> УточнениеОКПД2 { get; }

        Mirivex.UICommon.IDataSource<decimal?> Количество { get; }

        Mirivex.UICommon.IDataSource<string> КоличествоТекстом { get; }
        Mirivex.UICommon.IDataSource<bool> ИспользоватьКоличествоТекстом { get; }
        /// <summary>
        /// ОбъемМожетБытьУказанВКоличественномВыражении is bool?, so null is a third state distinct
        /// from false.
        /// </summary>
        Mirivex.UICommon.IDataSource<bool?> ОбъемМожетБытьУказанВКоличественномВыражении { get; }
        Mirivex.UICommon.IDataSource<Domain.ReadonlyСправочники.ЕдиницаИзмерения> ЕдиницаИзмерения { get; }
        Mirivex.UICommon.IDataSource<Domain.Справочники.Подразделение> Подразделение { get; }
        Mirivex.UICommon.IDataSource<Domain.Справочники.КатегорияРасходов> КатегорияРасходов { get; }
        Mirivex.UICommon.IDataSource<Domain.Контракты.ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }
        Mirivex.UICommon.IDataSource<string> ОКПД2 { get; }

        /// <summary>
        /// Код товара/работы/услуги по Каталогу товаров, работ, услуг для обеспечения государственных и муниципальных нужд
        /// </summary>
        Mirivex.UICommon.IDataSource<string> КТРУ { get; }
        Mirivex.UICommon.IDataSource<string> НКМИ { get; }
        Mirivex.UICommon.IDataSource<Domain.Контракты.МедИзделиеEnum> МедИзделие { get; }
        Mirivex.UICommon.IDataSource<Domain.КлассификаторКода> КлассификаторКода { get; }
        Mirivex.UICommon.IDataSource<decimal> Сумма { get; }
        Mirivex.UICommon.IDataSource<string> Описание { get; }
        /// <summary>
        /// СтраныПроизводителяТовара is an IList rather than an ICollection, so its items are
        /// ordered and can be reached by index.
        /// </summary>
        Mirivex.UICommon.IDataSource<System.Collections.Generic.IList<Domain.Закупки.СтранаПроизводителяТовара>> СтраныПроизводителяТовара { get; }

        #endregion Свойства формы

        #region Свойства, которые не отображаются на формах

        /// <summary>
        /// Sources from here on belong to the region the form does not display, yet each is exposed
        /// as a data source like the visible ones.
        /// </summary>
        Mirivex.UICommon.IDataSource<decimal?> ЦенаЗаЕдиницу { get; }
        Mirivex.UICommon.IDataSource<bool> НевозможноОпределитьКоличество { get; }
        Mirivex.UICommon.IDataSource<long?> SID { get; }
        Mirivex.UICommon.IDataSource<string> ExternalSID { get; }
        /// <summary>
        /// GUID and PositionEisGuid are plain strings, while ContractPositionEisOrdinalNumber is
        /// int?, so a position may have no ordinal.
        /// </summary>
        Mirivex.UICommon.IDataSource<string> GUID { get; }

        Mirivex.UICommon.IDataSource<string> PositionEisGuid { get; }
        Mirivex.UICommon.IDataSource<int?> ContractPositionEisOrdinalNumber { get; }
        Mirivex.UICommon.IDataSource<System.Collections.Generic.ICollection<Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Контракт>> ЛекарственныеПрепараты { get; }
        Mirivex.UICommon.IDataSource<Domain.Контракты.СтавкиНДС> СтавкаНДС { get; }

        /// <summary>
        /// ПричинаИзмененияЕдизм is a nullable enum, and ИнаяПричинаИзмененияЕдизм is a separate
        /// free-text source held beside it.
        /// </summary>
        Mirivex.UICommon.IDataSource<Domain.СправочникиНСИ.ПричинаИзмененияЕдиницыИзмерения?> ПричинаИзмененияЕдизм { get; }
        Mirivex.UICommon.IDataSource<string> ИнаяПричинаИзмененияЕдизм { get; }
        Mirivex.UICommon.IDataSource<DateTime?> СрокГодности { get; }
        Mirivex.UICommon.IDataSource<Domain.Закупки.ОграниченияПоНацРежиму?> НацРежим { get; }
        Mirivex.UICommon.IDataSource<bool?> ИсключенияНацРежим { get; }
        Mirivex.UICommon.IDataSource<string> ИсключенияНацРежимОбоснование { get; }
        Mirivex.UICommon.IDataSource<string> НаименованиеПеречняНацРежим { get; }
        /// <summary>
        /// ПоказатьНацРежим is a non-nullable bool, unlike the nullable НацРежим fields above it.
        /// </summary>
        Mirivex.UICommon.IDataSource<bool> ПоказатьНацРежим { get; }

        #endregion Свойства, которые не отображаются на формах
    }
}
