/*
 * Returns the purchase ids currently held by a view.
 */
using System;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Отчеты.СМП223
{
    internal interface IЗакупкаIdsFromViewProvider
    {
        List<Int32> GetЗакупкаIds();
    }
}
