/*
 * Gives a med-device НМЦК calculation form one IDataSource per editable field: name, price
 * calculation method, characteristics text, calculation rows and calculation date. Any of these
 * can be read or bound separately.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    public interface IРасчетНМЦКМедИзделияMappingView
    {
        IDataSource<string> Название { get; }
        IDataSource<НМЦКМедИзделияСпособРасчетаЦены> СпособРасчетаЦены { get; }
        IDataSource<string> ХарактеристикиОбъектовЗакупки { get; }
        IDataSource<ICollection<СтрокаРасчетаНМЦКМедИзделия>> СтрокиРасчета { get; }
        IDataSource<DateTime?> ДатаРасчета { get; }
    }
}
