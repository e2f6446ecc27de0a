/*
 * Exposes one document record read-only, with contract position, unit and country values as flat
 * members instead of nested objects.
 */
namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IdocType {
        long ordinal { get; }
        System.DateTime date { get; }
        bool dateSpecified { get; }
        string _code { get; }
        string name { get; }
        string number { get; }
        string contractPosition_guid { get; }
        string contractPosition_name { get; }
        string contractPosition_okdp { get; }
        string contractPosition_okpd { get; }
        string contractPosition_okpd2 { get; }
        int? contractPosition_ordinalNumber { get; }
        string okei_code { get; }
        /// <summary>
        /// qty is a plain decimal while unitprice and totalrub are nullable, so only the prices can
        /// report absence.
        /// </summary>
        decimal qty { get; }
        decimal? unitprice { get; }
        decimal? totalrub { get; }
        string country_code { get; }
        string country_name { get; }
    }
}
