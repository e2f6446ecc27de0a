/*
 * Exposes a contract record read-only for readers across scheme versions: prices, dates, parties
 * and positions, with nested parts returned as other interfaces of this namespace.
 */
namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IcontractDataType {
        string urlEIS { get; }

        bool provider { get; }

        decimal rubPrice { get; }

        /// <summary>
        /// Each xxxSpecified member pairs with the non-nullable value before it and tells whether
        /// that value was given; price, contractDate and publicationDate have no such flag.
        /// </summary>
        bool rubPriceSpecified { get; }

        decimal price { get; }

        string contractRegNumber { get; }

        string subjectContract { get; }

        string name { get; }

        decimal exchangeRate { get; }

        bool exchangeRateSpecified { get; }

        string notice44Num { get; }

        bool notice44 { get; }

        bool notice44Specified { get; }

        System.DateTime endExecutionDate { get; }

        bool endExecutionDateSpecified { get; }

        System.DateTime startExecutionDate { get; }

        bool startExecutionDateSpecified { get; }

        System.DateTime contractDate { get; }

        long version { get; }

        bool versionSpecified { get; }

        System.DateTime publicationDate { get; }

        string guid { get; }

        bool changeContract { get; }

        string modificationDescription { get; }

        /// <summary>
        /// Unlike the dates above, the approval date is nullable, so its absence shows as null
        /// rather than through a flag.
        /// </summary>
        System.Nullable<System.DateTime> approveDate { get; }

        SchemeInterfaces223.IpositionType[] contractPositions { get; }

        SchemeInterfaces223.IcurrencyType currency { get; }

        SchemeInterfaces223.IcustomerInfoType customer { get; }

        SchemeInterfaces223.IlongTermContractVolumesType longTermContractVolumes { get; }

        Costs.Eis.Scheme.SchemeInterfaces223.IplanInfoType planPosition { get; }

        SchemeInterfaces223.IcontractDataTypePurchaseNoticeInfo purchaseNoticeInfo { get; }

        SchemeInterfaces223.IcontractDataTypePurchaseTypeInfo purchaseTypeInfo { get; }

        SchemeInterfaces223.IsupplierMainType[] supplierInfo { get; }

        bool ЕстьСубподрядчикиСМСП { get; }

        /// <summary>
        /// This amount is typed as string, unlike price and rubPrice, so any arithmetic on it needs
        /// a parse first.
        /// </summary>
        string СуммаДоговоровССубподрядчикамиСМСП { get; }
        /// <summary>
        /// A sequence rather than an array like contractPositions and supplierInfo.
        /// </summary>
        System.Collections.Generic.IEnumerable<SchemeInterfaces223.IContractChangeDoc> contractChangeDocList { get; }
    }
}
