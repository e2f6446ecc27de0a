/*
 * Attribute that holds an unsigned cell index, set once through its constructor.
 */
using System;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    class ЕисCellIndexAttribute : Attribute
    {
        public uint Index { get; private set; }

        public ЕисCellIndexAttribute(uint index)
        {
            Index = index;
        }
    }
}
