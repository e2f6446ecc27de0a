namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IpositionType {
        IEnumerable<Scheme.SchemeInterfaces223.IcountryType> countriesOfOrigin { get; }

        Scheme.SchemeInterfaces223.IcountryType country { get; }

        Scheme.SchemeInterfaces223.IokeiProductType okei { get; }

        string typeObjectPurchaseCode { get; }
    }
}
