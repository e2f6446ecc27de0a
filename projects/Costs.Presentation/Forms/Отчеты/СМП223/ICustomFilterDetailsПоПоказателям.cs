/*
 * Applies a filter to a list of СМП223 purchase rows.
 */
using Costs.Tools.Core;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Отчеты.СМП223
{
    internal interface ICustomFilterDetailsПоПоказателям
    {
        /// <summary>
        /// Returns void, so its effect must reach the caller through the passed list or other
        /// state.
        /// </summary>
        void Filter(List<CustomОтчетСМП223ЗакупкаDto> customОтчетСМП223ЗакупкаDtoList);
    }
}
