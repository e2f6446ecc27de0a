/*
 * The type a field's cells are read as, held in PropertyInfo.DataType.
 */
using JetBrains.Annotations;
using System;
using System.Windows.Forms;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public enum DataType
    {
        String,
        Decimal,
        DateTime,
        Integer,
        Long,
        Boolean,
        Object,
    }
}
