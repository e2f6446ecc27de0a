/*
 * Pairs a notification's identifying details with a contract's in one comparable value. ToString
 * joins both parts with a bar for readable output.
 */
using System;

namespace Costs.Server.ExternalServices
{
    public class Zakupka223IdsInfo : IEquatable<Zakupka223IdsInfo>
    {
        public Notification223IdsInfo Notification { get; set; }
        public Contract223IdsInfo Contract { get; set; }

        public bool Equals(Zakupka223IdsInfo other)
        {
            // Static object.Equals treats two nulls as equal. Neither part type overrides Equals,
            // so two parts match only when they are the same instance.
            return Equals(Notification, other.Notification) && Equals(Contract, other.Contract);
        }

        public override string ToString() => $"{Notification} | {Contract}";
    }

    public class Notification223IdsInfo
    {
        public string PurchaseNumber;
        public DateTime CreateDate;
        public DateTime? PublishDate;
        public string NotificationType;

        /// <summary>
        /// When PublishDate is null, the formatted date comes out empty, for example "N123 ".
        /// </summary>
        public override string ToString() => $"{PurchaseNumber} {PublishDate:yyyy-MM-dd}";
    }

    public class Contract223IdsInfo
    {
        public string RegNum;
        public string PurchaseNumber;
        public bool Notice44;
        public DateTime SignDate;

        public override string ToString() => $"{RegNum} {PurchaseNumber} {SignDate:yyyy-MM-dd}";
    }
}
