namespace Costs.Eis.Scheme.Scheme223.Current {

    using System.Collections.Generic;

    /// <summary>Members the readers share between the scheme classes that implement it.</summary>
    public interface IPurchaseNoticeItem {
        List<lotType> Lots { get; }

        purchaseNoticeDataBaseType PurchaseNoticeData { get; }

    }
}
