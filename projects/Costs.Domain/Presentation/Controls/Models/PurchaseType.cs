/*
 * Explicit numbers keep goods at 0, work at 1 and service at 2, even if members are reordered.
 */
namespace Costs.Presentation.Controls.Models
{
    public enum PurchaseType
    {
        Goods = 0,
        Work = 1,
        Service = 2
    }
}
