/*
 * Declares an analytics view with a refresh event, list clearing and an item-click event.
 */
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Presenters
{
    public interface IАналитикаWithEditorView : IView
    {
        event EventHandler RefreshClicked;

        void ClearList();
        event EntityIntIdActionHandler ItemClicked;
    }
}
