/*
 * Builds the searchable index of ОкатоЕИС items with a nested configurator that adds ОКТМО to the
 * AddКодИОписание fields, so a query text can match that value too.
 */
namespace Costs.Presentation.НсиServices
{
  using System;
  using System.Collections.Generic;

  using Costs.Domain;
  using Costs.Domain.ReadonlyСправочники;
  using Costs.LuceneSearch;
  using Costs.Tools.Core.ReadonlyСправочники;

  public class ОкатоWarehouseService : SearchableСправочникServiceBase<ОкатоЕИС>
  {
    #region Constructors

    public ОкатоWarehouseService(Func<IEnumerable<ОкатоЕИС>> dataProvider) : base(dataProvider, new Configurator())
    {
    }

    #endregion

    #region Nested classes

    private class Configurator : SearchableСправочникConfiguratorBase<ОкатоЕИС>
    {
      #region Methods

      public override void ConfigureQuery(LuceneStorage<ОкатоЕИС>.Query q, string queryText)
      {
        this.AddКодИОписание(q, queryText);
        // ОКТМО is referred to through the same selector in both query and storage setup, which
        // keeps the two tied to one property.
        q.Add(queryText, LuceneStorage<ОкатоЕИС>.QueryType.Term, x => x.ОКТМО);
      }

      public override void ConfigureStorage(LuceneStorage<ОкатоЕИС> luceneStorage)
      {
        this.AddКодИОписание(luceneStorage);
        luceneStorage.AddStringField(x => x.ОКТМО);
      }

      /// <summary>
      /// Elements are keyed by Код, not by ОКТМО, even though ОКТМО is searchable.
      /// </summary>
      public override string GetKeyValue(ОкатоЕИС element)
      {
        return element.Код;
      }

      #endregion
    }

    #endregion
  }
}
