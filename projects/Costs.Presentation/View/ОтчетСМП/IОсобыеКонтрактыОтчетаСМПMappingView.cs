/*
 * Mapping view exposing two bindable sources: a decimal СуммаОплат and a collection of
 * ОсобыеКонтрактDto.
 */
using Mirivex.UICommon;
using System.Collections.Generic;

namespace Costs.Presentation.View.ОтчетСМП
{
    public interface IОсобыеКонтрактыОтчетаСМПMappingView
    {
        IDataSource<decimal> СуммаОплат { get; }
        IDataSource<ICollection<ОсобыеКонтрактDto>> Контракты { get; }
    }
}
