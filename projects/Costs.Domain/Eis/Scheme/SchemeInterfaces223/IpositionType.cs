/*
 * Exposes one contract position read-only: quantity, price, product codes and origin country for
 * readers across scheme versions.
 */
namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IpositionType {
        bool producerCountry { get; }

        /// <summary>
        /// producerCountry is a non-nullable bool, so this flag tells whether it was given;
        /// impossibleToDetermineAttrSpecified does the same for its pair.
        /// </summary>
        bool producerCountrySpecified { get; }

        bool impossibleToDetermineAttr { get; }

        bool impossibleToDetermineAttrSpecified { get; }

        decimal? UnitPrice { get; }

        string guid { get; }

        string name { get; }

        decimal qty { get; }

        int ordinalNumber { get; }

        /// <summary>
        /// Several origin countries may come here besides the single country below.
        /// </summary>
        IEnumerable<Scheme.SchemeInterfaces223.IcountryType> countriesOfOrigin { get; }

        Scheme.SchemeInterfaces223.IcountryType country { get; }

        Scheme.SchemeInterfaces223.IokeiProductType okei { get; }

        string typeObjectPurchaseCode { get; }
        Scheme.SchemeInterfaces223.Iokpd2ProductType Okpd2 { get; }
    }
}
