/*
 * Declares loading entities from an import source, returning the loaded entities and reporting the
 * row errors separately.
 */
using System.Collections.Generic;

namespace Costs.Tools.ExcelImport
{
    public interface IEntityLoader<TEntity> where TEntity : class
    {
        IList<TEntity> LoadEntities(IImportDataSource dataSource, out IList<LoadingError<TEntity>> resultErors);
    }
}
