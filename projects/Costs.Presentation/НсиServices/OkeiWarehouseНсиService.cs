/*
 * Builds a searchable index of ЕдиницаИзмеренияTreeElementBase items with a nested configurator
 * that adds Сокращение to the AddКодИОписание fields and keys each element by Код.
 */
namespace Costs.Presentation.НсиServices
{
  using System;
  using System.Collections.Generic;

  using Costs.Domain.ReadonlyСправочники;
  using Costs.Domain.Справочники;
  using Costs.LuceneSearch;
  using Costs.Tools.Core.ReadonlyСправочники;

  public class OkeiWarehouseНсиService : SearchableСправочникServiceBase<ЕдиницаИзмеренияTreeElementBase>
  {
    #region Constructors

    public OkeiWarehouseНсиService(Func<IEnumerable<ЕдиницаИзмеренияTreeElementBase>> dataProvider) : base(dataProvider, new Configurator())
    {
    }

    #endregion

    #region Nested classes

    private class Configurator : SearchableСправочникConfiguratorBase<ЕдиницаИзмеренияTreeElementBase>
    {
      #region Methods

      public override void ConfigureQuery(LuceneStorage<ЕдиницаИзмеренияTreeElementBase>.Query q, string queryText)
      {
        this.AddКодИОписание(q, queryText);
        // The field is named by a string here, so it must match the name given to AddStringFieldEx
        // in ConfigureStorage, or the term query finds nothing.
        q.Add(queryText, LuceneStorage<ЕдиницаИзмеренияTreeElementBase>.QueryType.Term, new[] { "Сокращение" });
      }

      public override void ConfigureStorage(LuceneStorage<ЕдиницаИзмеренияTreeElementBase> luceneStorage)
      {
        this.AddКодИОписание(luceneStorage);
        // The as cast yields null for elements that are not ЕдиницаИзмеренияTreeElement, so those
        // get no Сокращение value.
        luceneStorage.AddStringFieldEx("Сокращение", x => (x as ЕдиницаИзмеренияTreeElement)?.Сокращение);
      }

      public override string GetKeyValue(ЕдиницаИзмеренияTreeElementBase element)
      {
        return element.Код;
      }

      #endregion
    }

    #endregion
  }
}
