/*
 * Exposes one supplier read-only: identity codes, registration data and two addresses, address and
 * addressRf, of one type.
 */
namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IsupplierMainType {
        SchemeInterfaces223.IsupplierAddressType address { get; }

        SchemeInterfaces223.IsupplierAddressType addressRf { get; }

        /// <summary>
        /// supplierTypeEnum declares P then L, while supplierType declares L then P, so P is 0 here
        /// but 1 there; convert between them by name, not by number.
        /// </summary>
        SchemeInterfaces223.supplierTypeEnum type { get; }
        string inn { get; }
        string kpp { get; }
        string name { get; }
        string shortName { get; }
        string okopf { get; }
        string okopfName { get; }
        string okpo { get; }
        bool provider { get; }
        bool nonResident { get; }
        bool individual { get; }
        bool individualSpecified { get; }
        System.DateTime registrationDate { get; }
        bool registrationDateSpecified { get; }
    }
}
