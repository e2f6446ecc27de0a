/*
 * A restorable dictionary view that raises ImportFromExcel when an import from Excel is requested.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Dictionary
{
    public interface IПоставщикDictionaryView : IDictionaryView, Mirivex.Clr.IRestorableObject
    {
        event EventHandler ImportFromExcel;
    }
}
