/*
 * Field sources for one ПГ20 plan position: naming and numbers, payment plan and ОКПД2 sets, and
 * change type and reason. They also cover public discussion, construction and energy-service
 * flags, and joint trading with its organiser. A centralised purchase and its authorised
 * organisation come last.
 */
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;

using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик20
{
    public interface IПозицияПланаГрафикаЗакупокMappingView
    {
        IDataSource<string> Название { get; }
        IDataSource<string> РеестровыйНомерППГ { get; }
        IDataSource<string> Икз { get; }
        IDataSource<int> ГодРазмещенияИзвещения { get; }
        IDataSource<int> Номер { get; }
        /// <summary>
        /// Payment plans and ОКПД2 codes are sets, so each holds no duplicates by the items'
        /// equality.
        /// </summary>
        IDataSource<ISet<ПланОплатыПГ>> ПланОплаты { get; }
        IDataSource<ISet<ОКПД2ППГ20>> ОКПД2 { get; }
        /// <summary>
        /// Fully qualified so that the ПГ20 type is used, since both ПГ and ПГ20 namespaces are
        /// imported.
        /// </summary>
        IDataSource<Costs.Domain.ПГ20.ПричинаВнесенияИзменений?> ПричинаВнесенияИзменений { get; }
        IDataSource<ТипИзмененияПпг?> ТипИзменения { get; }
        /// <summary>
        /// These three flags are nullable bools, so each can also be left unset;
        /// ЭнергосервисныйКонтракт cannot.
        /// </summary>
        IDataSource<bool?> ОбщественноеОбсуждениеОбязательно { get; }
        IDataSource<bool?> ОбщественноеОбсуждениеВЕИС { get; }
        IDataSource<bool?> СтроительныеРаботы { get; }
        IDataSource<bool> ЭнергосервисныйКонтракт { get; }
        IDataSource<СовместныеТорги> СовместныеТорги { get; }
        /// <summary>
        /// Same type as the authorised organisation below, but a separate source.
        /// </summary>
        IDataSource<Costs.Domain.ОрганизаторТоргов> ОрганизаторТоргов { get; }

        IDataSource<bool> ЦентрализованнаяЗакупка { get; }

        IDataSource<Costs.Domain.ОрганизаторТоргов> УполномоченнаяОрганизацияЦентрализованнойЗакупки { get; }
    }
}
