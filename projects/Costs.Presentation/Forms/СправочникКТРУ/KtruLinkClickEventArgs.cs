/*
 * Event data carrying the hyperlink value clicked in the Классификатор column, raised through
 * КодClicked.
 */
namespace Costs.Presentation.Forms.СправочникКТРУ
{
    using System;

    public class KtruLinkClickEventArgs : EventArgs
    {
        public string LinkValue { get; set; }

        public KtruLinkClickEventArgs(string LinkValue)
        {
            this.LinkValue = LinkValue;
        }
    }
}
