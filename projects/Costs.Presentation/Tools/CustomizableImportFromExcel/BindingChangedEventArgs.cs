using System;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Raised when the user binds a column to another field (or unbinds it).
    /// </summary>
    public class BindingChangedEventArgs : EventArgs
    {
        public BindingChangedEventArgs(int columnIndex, PropertyInfo oldProperty, PropertyInfo newProperty)
        {
            ColumnIndex = columnIndex;
            OldProperty = oldProperty;
            NewProperty = newProperty;
        }

        public int ColumnIndex { get; }

        public PropertyInfo OldProperty { get; }

        public PropertyInfo NewProperty { get; }

        public override string ToString() => $"{ColumnIndex}: {OldProperty?.Caption ?? "-"} -> {NewProperty?.Caption ?? "-"}";
    }
}
