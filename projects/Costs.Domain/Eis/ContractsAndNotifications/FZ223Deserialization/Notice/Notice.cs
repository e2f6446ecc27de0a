/*
 * Enumerates FZ223 purchase notice kinds and notice statuses. Each single-letter status carries a
 * Russian Description attribute.
 */
using Mirivex.Clr.Standard;

namespace Costs.Eis.ContractsAndNotifications.FZ223Deserialization.Notice
{
    public enum Notification223Type
    {
        /// <summary>
        /// Values are implicit, so PurchaseNotice is 0 and reordering the members renumbers them.
        /// </summary>
        PurchaseNotice,
        PurchaseNoticeEP,
        PurchaseNoticeZKESMBO,
        PurchaseNoticeAESMBO,
        PurchaseNoticeZPESMBO,
        PurchaseNoticeKESMBO,
        PurchaseNoticeAE,
        PurchaseNoticeOA
    }

    public enum Notification223Status
    {
        [Description("Редактирование")]F,
        [Description("Размещено")]P,
        [Description("Недействительно")]I,
        [Description("Изменение")]M,
    }

}
