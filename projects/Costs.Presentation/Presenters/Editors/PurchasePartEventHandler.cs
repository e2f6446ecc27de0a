/*
 * Event delegate taking a sender and PurchasePartEventArgs, like EventHandler but typed.
 */
namespace Costs.Presentation.Presenters.Editors
{
    public delegate void PurchasePartEventHandler(object sender, PurchasePartEventArgs args);
}
