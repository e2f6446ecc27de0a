/*
 * Builds the filter for the procurement projection from search parameters and an optional law. The
 * customer id is copied over, and the year, notice and contract criteria are left unset.
 */
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.Domain;
using System;

#nullable enable

namespace Costs.Server.BackendServices.ЗагрузкаЗакупокИзЕис
{
    static class ЗакупкаEisProjectionUtils
    {
        internal static ЗакупкаEisProjectionFilter ConvertToFilter(ЗакупкаSearchParams закупкаSearchParams, Mirivex.Domain.Standard_1_2.Закон? закон)
        {
            // A law that is given must already be one of the search parameters' laws, or the
            // method throws. A null law passes and puts no law criterion in the filter.
            if (закон.HasValue && !закупкаSearchParams.Законы.Contains(закон.Value))
                throw new InvalidOperationException("Закон");

            var varFilter = new ЗакупкаEisProjectionFilter
            {
                FirstYear = null,
                LastYear = null,
                ЕстьИзвещение = null,
                ЗаключенКонтракт = null,
                ЗаказчикId = закупкаSearchParams.ЗаказчикId,

                Закон = закон,
            };

            return varFilter;
        }
    }
}
