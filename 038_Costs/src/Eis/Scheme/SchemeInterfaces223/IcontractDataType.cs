namespace Costs.Eis.Scheme.SchemeInterfaces223 {

    using System;
    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IcontractDataType {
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

        string СуммаДоговоровССубподрядчикамиСМСП { get; }
    }
}
