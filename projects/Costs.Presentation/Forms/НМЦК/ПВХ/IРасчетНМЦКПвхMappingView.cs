/*
 * Exposes the ПВХ НМЦК calculation's name, date and rows as separate data sources for binding.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.ПВХ
{
    public interface IРасчетНМЦКПвхMappingView
    {
        IDataSource<string> Название { get; }
        IDataSource<DateTime?> ДатаРасчета { get; }
        IDataSource<ICollection<СтрокаРасчетаНМЦКПвх>> СтрокиРасчета { get; }
     }
}
