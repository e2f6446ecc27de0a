/*
 * Abstract base for configurators that tell a SearchableСправочник how to index and query its
 * elements and which key to file each one under. Subclasses can reuse the two helpers, which index
 * and search by code and description.
 */
using Costs.Decree.Dictionary.Interfaces;
using Costs.LuceneSearch;
using System;
using System.Linq.Expressions;


namespace Costs.Tools.Core.ReadonlyСправочники
{
 public abstract class SearchableСправочникConfiguratorBase<T> : ISearchableСправочникConfigurator<T>
  where T : class, IЭлементСправочника
 {
  public abstract void ConfigureStorage(LuceneStorage<T> luceneStorage);

  public abstract void ConfigureQuery(LuceneStorage<T>.Query q, string queryText);
  public abstract String GetKeyValue(T element);
  protected void AddКодИОписание(LuceneStorage<T> luceneStorage)
  {
   // Код is added as a string field and also becomes the storage key field. Описание is added as a
   // text field.
   luceneStorage.AddStringField(x => x.Код).AddTextField(x => x.Описание).SetKeyField(x => x.Код);
  }

  protected void AddКодИОписание(LuceneStorage<T>.Query q, string queryText)
  {
   // Matches the same text against Описание with query type 0 and against Код as a term query.
   q.Add(queryText, 0, x => x.Описание).Add(queryText, LuceneStorage<T>.QueryType.Term, x => x.Код);
  }
 }
}
