/*
 * Exposes a supplier address read-only, every part except country as a plain string.
 */
namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IsupplierAddressType {
        SchemeInterfaces223.IcountryType country { get; }

        /// <summary>
        /// Region comes as two strings here, unlike supplierAddressTypeRegion, which holds code and
        /// name on one object.
        /// </summary>
        string regionCode { get; }

        string regionName { get; }
        string building { get; }
        string city { get; }
        string house { get; }
        string office { get; }
        string settlement { get; }
        string street { get; }
        string oktmo { get; }
        string postCode { get; }
        string phone { get; }
        string email { get; }
    }
}
