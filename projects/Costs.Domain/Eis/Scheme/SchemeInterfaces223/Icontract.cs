namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface Icontract {
        Costs.Eis.Scheme.SchemeInterfaces223.IcontractBody body { get; }
    }
}
