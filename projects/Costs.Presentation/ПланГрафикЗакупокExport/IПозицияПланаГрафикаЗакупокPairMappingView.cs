/*
 * Exposes the change details of one plan-schedule position pair as data sources that a view binds
 * to.
 */
using Mirivex.UICommon;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using ПричинаВнесенияИзменений = Costs.Domain.ПГ20.ПричинаВнесенияИзменений;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    public interface IПозицияПланаГрафикаЗакупокPairMappingView
    {
        IDataSource<bool> ВключитьВИзменения { get; }

        /// <summary>
        /// Nullable, so a reason that has not been chosen stays distinct from every enum value.
        /// </summary>
        IDataSource<ПричинаВнесенияИзменений?> ПричинаИзменений { get; }

        IDataSource<ТипИзмененияПпг?> ТипИзменения { get; }

        IDataSource<string> Комментарий { get; }
    }
}
