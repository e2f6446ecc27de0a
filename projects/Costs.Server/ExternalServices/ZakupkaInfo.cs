/*
 * Pairs a notification's identifying details with a contract's in one comparable value, in the
 * same way as the 223 variant but without optional dates or type flags. A separate record type
 * carries a contract's stored data.
 */
using System;

namespace Costs.Server.ExternalServices
{
    public class ZakupkaInfo : IEquatable<ZakupkaInfo>
    {
        public NotificationInfo Notification { get; set; }
        public ContractInfo Contract { get; set; }

        public bool Equals(ZakupkaInfo other)
        {
            // Both parts are compared by reference through object.Equals, because NotificationInfo
            // and ContractInfo define no Equals. Two nulls count as equal.
            return Equals(Notification, other.Notification) && Equals(Contract, other.Contract);
        }

        public override string ToString() => $"{Notification} | {Contract}";
    }

    public class NotificationInfo
    {
        public string PurchaseNumber;
        public DateTime PublishDate;

        public override string ToString() => $"{PurchaseNumber} {PublishDate:yyyy-MM-dd}";
    }

    public class ContractInfo
    {
        public string RegNum;
        public string PurchaseNumber;
        public DateTime SignDate;

        public override string ToString() => $"{RegNum} {PurchaseNumber} {SignDate:yyyy-MM-dd}";
    }

    /// <summary>
    /// A standalone record with customer identifiers, a registration number, signing date, version
    /// and XML bytes. It plays no part in ZakupkaInfo equality.
    /// </summary>
    public class ContractData
    {
        public string Customer_INN;
        public string Customer_KPP;
        public string contractRegNumber;
        public byte[] CompressedXml;
        public DateTime SignDate;
        public long VersionNumber;
    }
}
