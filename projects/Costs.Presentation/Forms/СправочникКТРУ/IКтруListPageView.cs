/*
 * Classifier list page view, adding choose and code-click events to shared selection.
 */
using System;
using Mirivex.Domain;

namespace Costs.Presentation.Forms.СправочникКТРУ
{
    public interface IКтруListPageView : IВыборКТРУ
    {
        event EventHandler Choosed;
        event EventHandler<KtruLinkClickEventArgs> КодClicked;
    }
}
