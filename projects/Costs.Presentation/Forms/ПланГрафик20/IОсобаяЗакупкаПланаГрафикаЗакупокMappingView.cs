/*
 * Field sources for one special purchase of a ПГ20 plan: number, ИКЗ, year, payment plan, change
 * type and reason, and the centralised purchase with its authorised organisation.
 */
using System.Collections.Generic;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using ПричинаВнесенияИзменений = Costs.Domain.ПГ20.ПричинаВнесенияИзменений;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик20
{
    public interface IОсобаяЗакупкаПланаГрафикаЗакупокMappingView
    {
        IDataSource<string> НомерППГ { get; }
        IDataSource<string> Икз { get; }
        IDataSource<int> ГодРазмещенияИзвещения { get; }
        IDataSource<int> Номер { get; }
        /// <summary>
        /// A set, so the source holds ПланОплатыОсобойППГ items without duplicates by their
        /// equality.
        /// </summary>
        IDataSource<ISet<ПланОплатыОсобойППГ>> ПланОплаты { get; }
        /// <summary>
        /// Nullable, so a special purchase can have no change type.
        /// </summary>
        IDataSource<ТипИзмененияПпг?> ТипИзменения { get; }

        IDataSource<Costs.Domain.ПГ20.ПричинаВнесенияИзменений?> ПричинаВнесенияИзменений { get; }

        IDataSource<bool> ЦентрализованнаяЗакупка { get; }

        /// <summary>
        /// Relevant alongside ЦентрализованнаяЗакупка; it shares its type with the trading
        /// organiser.
        /// </summary>
        IDataSource<Costs.Domain.ОрганизаторТоргов> УполномоченнаяОрганизацияЦентрализованнойЗакупки { get; }
    }
}
