/*
 * Dialog view exposing the entered ИНН and КПП, a search event, and Close.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Dialogs
{
    public interface IВводИННКППView : IView
    {
        string ИНН { get; }
        string КПП { get; }

        void Close();

        event EventHandler SearchClicked;
    }
}
