/*
 * Value-object list view that adds Excel import and export click events, each carrying a string
 * argument.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Lists
{
    public interface IValueObjectImportedListView<T> : IValueObjectListView<T>
    {
        event EventHandler<string> ExcelImportClicked;
        event EventHandler<string> ExportClicked;
    }
}
