/*
 * Default configurator that indexes and searches by code and description through the base helpers.
 * It keys elements by Код, so the dictionary key matches the storage key field.
 */
using System.Linq.Expressions;
using Costs.Decree.Dictionary.Interfaces;
using Costs.LuceneSearch;

namespace Costs.Tools.Core.ReadonlyСправочники
{
 public class ЭлементСправочникаSearchableСправочникConfigurator<T> : SearchableСправочникConfiguratorBase<T>
  where T : class, IЭлементСправочника
 {
  public override void ConfigureQuery(LuceneStorage<T>.Query q, string queryText)
  {
   AddКодИОписание(q, queryText);
  }

  public override void ConfigureStorage(LuceneStorage<T> luceneStorage)
  {
   AddКодИОписание(luceneStorage);
  }

  public override string GetKeyValue(T element)
  {
   return element.Код;
  }
 }
}
