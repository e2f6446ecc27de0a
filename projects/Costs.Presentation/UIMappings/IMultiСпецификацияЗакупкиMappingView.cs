/*
 * Declares two parallel sets of data sources, one for each kind of specification. Each value
 * source has a bool source whose name ends in Modified and otherwise matches the value's name.
 * Both interfaces share ЕдиницаИзмерения, Подразделение, КатегорияРасходов, ТипОбъектаЗакупки,
 * ОКПД2 and КТРУ with the same types, and each adds two values of its own.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IMultiСпецификацияЗакупкиMappingView
    {
        IDataSource<ЕдиницаИзмерения> ЕдиницаИзмерения { get; }
        IDataSource<Подразделение> Подразделение { get; }
        IDataSource<КатегорияРасходов> КатегорияРасходов { get; }
        IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }
        IDataSource<string> ОКПД2 { get; }
        IDataSource<string> КТРУ { get; }
        IDataSource<string> УточнениеОКПД2 { get; }
        IDataSource<ОграниченияПоНацРежиму> НацРежим { get; }

        /// <summary>
        /// There are eight flags, one for each value above by name. The interface declares no link
        /// between a value and its flag, so the pairing rests only on matching names.
        /// </summary>
        IDataSource<bool> EдиницаИзмеренияModified { get; }
        IDataSource<bool> ТипОбъектаЗакупкиModified { get; }
        IDataSource<bool> Окпд2Modified { get; }
        IDataSource<bool> КтруModified { get; }
        IDataSource<bool> КатегорияРасходовModified { get; }
        IDataSource<bool> ПодразделениеModified { get; }
        IDataSource<bool> УточнениеОКПД2Modified { get; }
        IDataSource<bool> НацРежимModified { get; }
    }

    /// <summary>
    /// Follows the same pattern as above, but replaces УточнениеОКПД2 and НацРежим with a list
    /// source, СтраныПроизводителяТовара, and a СтавкаНДС source.
    /// </summary>
    public interface IMultiСпецификацияКонтрактаMappingView
    {
        IDataSource<ЕдиницаИзмерения> ЕдиницаИзмерения { get; }
        IDataSource<Подразделение> Подразделение { get; }
        IDataSource<КатегорияРасходов> КатегорияРасходов { get; }
        IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }
        IDataSource<string> ОКПД2 { get; }
        IDataSource<string> КТРУ { get; }
        IDataSource<IList<СтранаПроизводителяТовара>> СтраныПроизводителяТовара { get; }        
        IDataSource<СтавкиНДС> СтавкаНДС { get; }
        IDataSource<bool> EдиницаИзмеренияModified { get; }
        IDataSource<bool> СтавкаНдсModified { get; }
        IDataSource<bool> ТипОбъектаЗакупкиModified { get; }
        IDataSource<bool> Окпд2Modified { get; }
        IDataSource<bool> КтруModified { get; }
        /// <summary>
        /// The flag for the СтраныПроизводителяТовара list is named СтранаПроисхожденияModified, so
        /// its name does not mirror the value it sits beside.
        /// </summary>
        IDataSource<bool> СтранаПроисхожденияModified { get; }
        IDataSource<bool> КатегорияРасходовModified { get; }
        IDataSource<bool> ПодразделениеModified { get; }
    }
}
