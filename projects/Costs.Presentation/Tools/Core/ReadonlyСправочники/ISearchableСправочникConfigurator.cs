/*
 * Per-type hooks for a LuceneStorage<T> search: set up the storage, fill a query from text, and
 * give each element's key string.
 */
using Costs.Decree.Dictionary.Interfaces;
using Costs.LuceneSearch;

namespace Costs.Tools.Core.ReadonlyСправочники
{
    public interface ISearchableСправочникConfigurator<T> where T : class, IЭлементСправочника
    {
        void ConfigureQuery(LuceneStorage<T>.Query q, string queryText);

        void ConfigureStorage(LuceneStorage<T> luceneStorage);

        string GetKeyValue(T element);
    }
}
