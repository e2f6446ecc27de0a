/*
 * Lists the bindable fields of a ЗапросЦен form: a creation date, a registry number, two date
 * ranges, a responsible person, a set of free-text requirement fields and a collection of
 * ОбъектЗакупки. Every date is nullable, so each can be left empty.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения
{
    public interface IЗапросЦенMappingView
    {
        IDataSource<DateTime?> ДатаСоздания { get; }
        IDataSource<string> RegistryNum { get; }
        IDataSource<string> НаименованиеОбъектаЗакупки { get; }
        /// <summary>
        /// The Request pair and the Purchase pair are two separate ranges, and the interface adds
        /// no rule that start precedes end.
        /// </summary>
        IDataSource<DateTime?> RequestStartDate { get; }
        IDataSource<DateTime?> RequestEndDate { get; }
        IDataSource<DateTime?> PurchaseStartDate { get; }
        IDataSource<DateTime?> PurchaseEndDate { get; }
        IDataSource<string> МестоПредоставленияЦеновойИнформации { get; }
        IDataSource<ОтветственноеЛицо> ОтветственноеЛицо { get; }
        IDataSource<string> МестоПредоставленияЦеновойИнформацииДопИнфо { get; }
        IDataSource<string> ОсновныеУсловияИсполненияКонтракта { get; }
        IDataSource<string> ПорядокОплаты { get; }
        IDataSource<string> РазмерОбеспеченияИсполненияКонтракта { get; }
        IDataSource<string> ТребованияКГарантийномуСрокуТРУ { get; }
        IDataSource<string> ТребованияКПорядкуПоставкиТРУ { get; }
        IDataSource<string> ТребованияКУсловиямИсполненияКонтрактаДопИнфо { get; }
        IDataSource<string> ОписаниеОбъектаЗакупки { get; }
        IDataSource<string> СведенияОпределяющиеИдентичностьИлиОднородностьТРУ { get; }
        /// <summary>
        /// The whole collection is a single bindable value.
        /// </summary>
        IDataSource<ICollection<ОбъектЗакупки>> ОбъектыЗакупки { get; }
    }
}
