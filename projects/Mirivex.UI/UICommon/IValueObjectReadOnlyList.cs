/*
 * List view that can be cleared and have its context buttons toggled; it raises ObjectChoosed and
 * EditClicked.
 */
using System;
using Mirivex.Clr;

namespace Mirivex.UICommon
{
    public interface IValueObjectReadOnlyList
    {
        void ClearList();
        void SetContextButtonsAccessability(bool accessability);

        event EntityIntIdActionHandler ObjectChoosed;

        event EventHandler EditClicked;
    }
}
