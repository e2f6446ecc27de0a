/*
 * Exposes the available report profiles, the current one, and a change notification that can be
 * switched on or off.
 */
using System;
using System.Collections.Generic;

namespace Costs.Tools.Core
{
    public interface IПрофильОтчетаСмпManager
    {
        event EventHandler ПрофильИзменился;
        bool ПрофильИзменилсяEventEnable { get; set; }

        IReadOnlyCollection<ПрофильОтчетаСмп> ВсеПрофили { get; }
        ПрофильОтчетаСмп GetПрофильОтчетаСмп();
    }
}
