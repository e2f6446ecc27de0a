/*
 * Defers building a SearchableСправочник until Warehouse is first read: the factory picks the
 * configurator, calls the data provider once and loads its documents, and Lazy keeps the result
 * for every later read.
 */
namespace Costs.Presentation.НсиServices
{
  using System;

  using Costs.Decree.Dictionary.Interfaces;
  using Costs.Tools.Core.ReadonlyСправочники;

  public abstract class SearchableСправочникServiceBase<T> where T : class, IЭлементСправочника
  {
    #region Constructors

    public SearchableСправочникServiceBase(Func<System.Collections.Generic.IEnumerable<T>> dataProvider, ISearchableСправочникConfigurator<T> configurator = null)
    {
      _searchableСправочник = new Lazy<SearchableСправочник<T>>(
        () =>
        {
          // A null configurator falls back to ЭлементСправочникаSearchableСправочникConfigurator,
          // which subclasses that pass none rely on.
          var searchableСправочникAsync = new SearchableСправочник<T>(configurator ?? new ЭлементСправочникаSearchableСправочникConfigurator<T>());
          searchableСправочникAsync.LoadDocs(dataProvider());

          return searchableСправочникAsync;
        });
    }

    #endregion

    #region Properties

    /// <summary>
    /// The first read runs the factory; if the provider throws, the default Lazy mode caches that
    /// exception and rethrows it on later reads.
    /// </summary>
    public ISearchableСправочник Warehouse => _searchableСправочник.Value;

    #endregion

    #region Fields

    private readonly Lazy<SearchableСправочник<T>> _searchableСправочник;

    #endregion
  }
}
