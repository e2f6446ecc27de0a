using System;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// One imported row built as T, handed to a selection callback that may tick or untick it.
    /// </summary>
    public class RecordActionEventArgs<T> : EventArgs
    {
        public RecordActionEventArgs(T record, bool selected)
        {
            Record = record;
            Selected = selected;
        }

        public T Record { get; }

        public bool Selected { get; set; }
    }
}
