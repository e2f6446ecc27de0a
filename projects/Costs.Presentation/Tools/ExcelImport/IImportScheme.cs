/*
 * Declares an import scheme that lists its plain properties, its entity properties and all
 * property names.
 */
using System.Collections.Generic;

namespace Costs.Tools.ExcelImport
{
    public interface IImportScheme
    {
        IList<string> GetAllPropertyNames();
        IList<IImportProperty> Properties { get; }
        IList<IEntityImportProperty> EntityProperties { get; }
    }
}
