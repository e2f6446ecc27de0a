/*
 * Builds search caches for the ИмпортОплат import, each keyed by one string taken from the entity:
 * Наименование for ИсточникФинансирования, Название for Подразделение and Код for Статья. The
 * generic base hands its abstract GetQuery to the inherited AddRange, both when built from a list
 * and on Refresh, so each subclass only chooses the field.
 */
namespace Costs.Presentation.ИмпортОплат
{
  using System.Collections.Generic;

  using Costs.Domain;
  using Costs.Domain.Справочники;
  using Costs.Tools.CustomizableImportFromExcel;

  #region SimpleEntityCache

  internal abstract class SimpleEntityCache<T> : EntitySearchCache<T> where T : class
  {
    protected SimpleEntityCache()
    {
    }

    /// <summary>
    /// GetQuery is dispatched to the override from here, before the subclass constructor body runs,
    /// so overrides must read only the element they are given.
    /// </summary>
    protected SimpleEntityCache(IEnumerable<T> list)
    {
      AddRange(GetQuery, list);
    }

    protected abstract string GetQuery(T x);

    public void Refresh(IEnumerable<T> list)
    {
      // Clear and AddRange run under one lock, so other code that takes _lock never sees the cache
      // emptied but not yet refilled.
      lock (_lock)
      {
        Clear();
        AddRange(GetQuery, list);
      }
    }
  }

  #endregion

  #region ИсточникФинансирования

  internal class ИсточникФинансированияSearchCache : SimpleEntityCache<ИсточникФинансирования>
  {
    #region Constructors

    public ИсточникФинансированияSearchCache()
    {
    }

    public ИсточникФинансированияSearchCache(IEnumerable<ИсточникФинансирования> list) : base(list)
    {
    }

    #endregion

    #region Methods

    protected override string GetQuery(ИсточникФинансирования x)
    {
      return x.Наименование;
    }

    #endregion
  }

  #endregion

  #region Подразделение

  internal class ПодразделениеSearchCache : SimpleEntityCache<Подразделение>
  {
    #region Constructors

    public ПодразделениеSearchCache()
    {
    }

    public ПодразделениеSearchCache(IEnumerable<Подразделение> list) : base(list)
    {
    }

    #endregion

    #region Methods

    protected override string GetQuery(Подразделение x)
    {
      return x.Название;
    }

    #endregion
  }

  #endregion

  #region Статья

  internal class СтатьяSearchCache : SimpleEntityCache<Статья>
  {
    #region Constructors

    public СтатьяSearchCache()
    {
    }

    public СтатьяSearchCache(IList<Статья> list) : base(list)
    {
    }

    #endregion

    #region Methods

    protected override string GetQuery(Статья x)
    {
      return x.Код;
    }

    #endregion
  }

  #endregion
}
