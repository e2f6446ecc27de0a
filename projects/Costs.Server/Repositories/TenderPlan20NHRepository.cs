/*
 * Loads, filters and looks up purchase schedule plans (ПланГрафикЗакупок) through NHibernate,
 * using LINQ and QueryOver on the unit of work passed to each method. Whole-plan lookups build a
 * filtered query and hand it to FetchTenderPlan, which runs several fetch queries so each plan's
 * collections are already filled before the plain list is returned. Other methods join plans to
 * their positions or special purchases and turn each raw result row into a pair through the
 * PassThrough transformer. The class declares no fields, so every method works only through the
 * unit of work it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Costs.ClientApi.Exceptions;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Mirivex.Domain;
using Mirivex.NHibernate;
using NHibernate.Linq;
using NHibernate;
using NHibernate.Criterion.Lambda;
using Costs.Domain.Interfaces;
using ППГFilter = Costs.Domain.Interfaces.ППГFilter;
using Costs.Domain;
using Costs.Server.Repositories;
using NHibernate.Transform;


namespace Costs.Server.Repositories
{
  public class TenderPlan20NHRepository : NHRepository<Domain.ПГ20.ПланГрафикЗакупок>, Domain.Interfaces.ITenderPlan20Repository
  {
    /// <summary>
    /// No dependency chains are reported for a plan; the sequence is always empty.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<DependencyChain> GetDependencies(IUnitOfWork uow, Domain.ПГ20.ПланГрафикЗакупок entity)
    {
      return Enumerable.Empty<DependencyChain>();
    }

    /// <summary>
    /// A filter value left null adds no condition, so an empty filter returns every plan, fully
    /// loaded by FetchTenderPlan.
    /// </summary>
    public System.Collections.Generic.IList<Costs.Domain.ПГ20.ПланГрафикЗакупок> Get(Costs.Domain.Interfaces.АналитикаГодЗаказчикFilter filter, IUnitOfWork uow)
    {
      var query = uow.Query<Costs.Domain.ПГ20.ПланГрафикЗакупок>();

      if (filter.Year.HasValue)
        query = query.Where(x => x.Год == filter.Year);

      if (filter.CustomerId.HasValue)
        query = query.Where(x => x.Заказчик.Id == filter.CustomerId);

      return FetchTenderPlan(uow, query);
    }

    /// <summary>
    /// A plan matches the year through its own Год or through any payment plan of one of its
    /// positions or special purchases, so a plan of year N whose position pays in year N+1 is
    /// returned for N+1.
    /// </summary>
    public IList<Costs.Domain.ПГ20.ПланГрафикЗакупок> GetСПланамиОплатЗаУказанныйГод(АналитикаГодЗаказчикFilter filter, IUnitOfWork uow)
    {
      ПозицияПланаГрафикаЗакупок позиция = null;
      ОсобаяЗакупкаПланаГрафикаЗакупок особая = null;

      var queryOver = QueryOver<Domain.ПГ20.ПланГрафикЗакупок>(uow);

      if (filter.CustomerId.HasValue)
      {
        queryOver = queryOver.Where(x => x.Заказчик.Id == filter.CustomerId.Value);
      }

      if (filter.Year.HasValue)
      {
        ПланОплатыПГ планОплаты = null;
        ПланОплатыОсобойППГ особыеПланОплаты = null;

        // Left joins keep plans that have no positions or no special purchases, so their own Год
        // can still match.
        queryOver = queryOver.Left.JoinAlias(x => x.Позиции, () => позиция)
          .Left.JoinAlias(x => позиция.ПланыОплаты, () => планОплаты)

          .Left.JoinAlias(x => x.ОсобыеЗакупки, () => особая)
          .Left.JoinAlias(x => особая.ПланыОплаты, () => особыеПланОплаты)

          .Where(x => планОплаты.Год == filter.Year.Value || особыеПланОплаты.Год == filter.Year.Value || x.Год == filter.Year.Value);
      }

      // The joins repeat a plan once per joined payment plan, so only ids are selected and
      // Distinct removes the repeats in memory before the full plans are loaded.
      var ids = queryOver.Select(x => x.Id).List<int>().Distinct();

      return FetchTenderPlan(uow, uow.Query<Domain.ПГ20.ПланГрафикЗакупок>().Where(x => ids.Contains(x.Id)));
    }


    /// <summary>
    /// Cast to int? makes FirstOrDefault return null rather than 0 when no plan exists for that
    /// year and customer.
    /// </summary>
    public int? GetId(int финансовыйГод, int заказчикId, IUnitOfWork uow)
    {
      return uow.Query<Domain.ПГ20.ПланГрафикЗакупок>()
             .Where(x => x.Год == финансовыйГод
                                   && x.Заказчик.Id == заказчикId)
             .Select(x => x.Id)
             .Take(1)
             .ToList()
             .Cast<int?>()
             .FirstOrDefault();
    }


    /// <summary>
    /// The customer is matched by registry number, so several ids can come back; the list is empty
    /// when nothing matches.
    /// </summary>
    public System.Collections.Generic.IList<int?> GetIds(int финансовыйГод, string заказчикRegNum, IUnitOfWork uow)
    {
      return uow.Query<Domain.ПГ20.ПланГрафикЗакупок>()
             .Where(x => x.Год == финансовыйГод
                                   && x.Заказчик.РеестровыйНомерВСПЗ == заказчикRegNum)
             .Select(x => x.Id)
             .Cast<int?>()
             .ToList();
    }

    

    /// <summary>
    /// Returns the first fully loaded plan for the year and customer, or null when none matches.
    /// </summary>
    public Domain.ПГ20.ПланГрафикЗакупок Get(int год, int заказчик, IUnitOfWork uow)
    {
      var query = uow.Query<Domain.ПГ20.ПланГрафикЗакупок>().Where(x => x.Год == год
                                             && x.Заказчик.Id == заказчик);
      return FetchTenderPlan(uow, query).FirstOrDefault();
    }

    public System.Collections.Generic.IList<Costs.Domain.ПГ20.ПланГрафикЗакупок> GetList(int год, int заказчик, IUnitOfWork uow)
    {
      var query = uow.Query<Domain.ПГ20.ПланГрафикЗакупок>().Where(x => x.Год == год
                                             && x.Заказчик.Id == заказчик);
      return FetchTenderPlan(uow, query).ToList();
    }

    /// <summary>
    /// Any checks existence without loading or fetching the plan.
    /// </summary>
    public bool Exists(int год, int заказчик, IUnitOfWork uow)
    {
      return uow.Query<Domain.ПГ20.ПланГрафикЗакупок>().Any(x => x.Заказчик.Id == заказчик && x.Год == год);
    }

    /// <summary>
    /// Unlike base.Get, this goes through FetchTenderPlan so the returned plan has its collections
    /// loaded; null when the id is absent.
    /// </summary>
    public override Domain.ПГ20.ПланГрафикЗакупок Get(IUnitOfWork uow, int id)
    {
      var query = uow.Query<Domain.ПГ20.ПланГрафикЗакупок>().Where(x => x.Id == id);
      return FetchTenderPlan(uow, query).FirstOrDefault();
    }

    /// <summary>
    /// The results of these three loads are discarded: they only put every КБК, funding source and
    /// Статья into the session, so that references to them in the plans can resolve to instances
    /// already loaded.
    /// </summary>
    private List<Domain.ПГ20.ПланГрафикЗакупок> FetchTenderPlan(IUnitOfWork uow, IQueryable<Domain.ПГ20.ПланГрафикЗакупок> query)
    {
      uow.Query<КБК>().ToList();
      uow.Query<ИсточникФинансирования>().ToList();
      uow.Query<Статья>().ToList();

      // Each collection path is fetched in its own query over the same filter rather than in one
      // query, because joining several collections at once would multiply the rows; the session
      // merges every result into the same plan instances.
      query
        .Fetch(x=>x.Заказчик)
        .ThenFetchMany(x=>x.Бюджеты)
        .ToList();

      query
        .Fetch(x => x.Заказчик)
        .ThenFetchMany(x => x.ОбъемыЗакупокНаГод)
        .ToList();

      // Special purchases are fetched first so the next query can add their payment plans to the
      // collection already loaded.
      query
        .FetchMany(x => x.ОсобыеЗакупки)
        .ToList();

      query
        .FetchMany(x => x.ОсобыеЗакупки)
        .ThenFetch(x => x.ПланыОплаты)
        .ToList();

      // Positions and then their payment plans are loaded in the same two-step way as the special
      // purchases above.
      query
        .FetchMany(x => x.Позиции)
        .ToList();

      query
        .FetchMany(x => x.Позиции)
        .ThenFetch(x => x.ПланыОплаты)
        .ToList();

      // This last run joins no collections, so it returns each plan once, already populated by the
      // queries above.
      return query.ToList();
    }

    private Domain.ПГ20.ПланГрафикЗакупок GetTenderPlan(Mirivex.Domain.IUnitOfWork uow, int planGraphicId)
    {
      // Uses the base lookup, which skips the collection fetches, and turns a missing plan into a
      // NotFoundException carrying the id.
      var entity = base.Get(uow, planGraphicId);
      if (entity == null)
      {
        throw new NotFoundException<Domain.ПГ20.ПланГрафикЗакупок>(string.Format("План-график [{0}] не найден", planGraphicId));
      }

      return entity;
    }
    

    /// <summary>
    /// The query is deferred and runs only when enumerated, so the unit of work must still be open
    /// at that point.
    /// </summary>
    public System.Collections.Generic.IEnumerable<Domain.ПГ20.ПланГрафикЗакупок> GetByЗаказчик(Mirivex.Domain.IUnitOfWork uow, Domain.Заказчик entity)
    {
      return uow.Query<Domain.ПГ20.ПланГрафикЗакупок>().Where(x => x.Заказчик == entity);
    }


    public Tuple<Domain.ПГ20.ПланГрафикЗакупок, ПозицияПланаГрафикаЗакупок> GetПпг(IUnitOfWork uow, int idПпг)
    {
      ПозицияПланаГрафикаЗакупок ппг = null;

      // After JoinQueryOver the Where applies to the joined position, so idПпг is a position id;
      // PassThrough returns the plan and the position together as one object array.
      var tuple = QueryOver<Domain.ПГ20.ПланГрафикЗакупок>(uow).JoinQueryOver(_ => _.Позиции, () => ппг)
                        .Where(x => x.Id == idПпг)
                        .TransformUsing(Transformers.PassThrough).List<object[]>().FirstOrDefault() ?? new object[0];

      return Tuple.Create(tuple.OfType<Domain.ПГ20.ПланГрафикЗакупок>().FirstOrDefault(), tuple.OfType<ПозицияПланаГрафикаЗакупок>().FirstOrDefault());
    }

    public ПозицияПланаГрафикаЗакупок GetПпгПоРеестровомуНомеру(IUnitOfWork uow, string реестровыйНомерПпг)
    {
      ПозицияПланаГрафикаЗакупок ппг = null;

      // Only the position is returned; the plan in the same row is dropped, and null comes back
      // when no position has that registry number.
      return (QueryOver<Domain.ПГ20.ПланГрафикЗакупок>(uow).JoinQueryOver(_ => _.Позиции, () => ппг)
                        .Where(x => x.РеестровыйНомер == реестровыйНомерПпг)
                        .TransformUsing(Transformers.PassThrough).List<object[]>().FirstOrDefault() ?? new object[0]).OfType<ПозицияПланаГрафикаЗакупок>().FirstOrDefault();
    }

    public Tuple<Domain.ПГ20.ПланГрафикЗакупок, ОсобаяЗакупкаПланаГрафикаЗакупок> GetОзпг(IUnitOfWork uow, int idОзпг)
    {
      ОсобаяЗакупкаПланаГрафикаЗакупок озпг = null;
      
      // Same as GetПпг but over special purchases, so idОзпг is a special purchase id; no match
      // gives a tuple of two nulls.
      var tuple = uow.GetSession().QueryOver<Domain.ПГ20.ПланГрафикЗакупок>().JoinQueryOver(_ => _.ОсобыеЗакупки, () => озпг)
                      .Where(x => x.Id == idОзпг)
                      .TransformUsing(Transformers.PassThrough).List<object[]>().FirstOrDefault() ?? new object[0];

      return new Tuple<Domain.ПГ20.ПланГрафикЗакупок, ОсобаяЗакупкаПланаГрафикаЗакупок>(tuple.OfType<Domain.ПГ20.ПланГрафикЗакупок>().FirstOrDefault(), tuple.OfType<ОсобаяЗакупкаПланаГрафикаЗакупок>().FirstOrDefault());
    }

    public ОсобаяЗакупкаПланаГрафикаЗакупок GetОппгПоРеестровомуНомеру(IUnitOfWork uow, string реестровыйНомерПпг)
    {
      ОсобаяЗакупкаПланаГрафикаЗакупок озпг = null;

      // Returns only the special purchase with that registry number, or null when none is found.
      return (uow.GetSession().QueryOver<Domain.ПГ20.ПланГрафикЗакупок>().JoinQueryOver(_ => _.ОсобыеЗакупки, () => озпг)
                      .Where(x => x.РеестровыйНомер == реестровыйНомерПпг)
                      .TransformUsing(Transformers.PassThrough).List<object[]>().FirstOrDefault() ?? new object[0]).OfType<ОсобаяЗакупкаПланаГрафикаЗакупок>().FirstOrDefault();
    }


    public System.Collections.Generic.IList<Tuple<Domain.ПГ20.ПланГрафикЗакупок, ПозицияПланаГрафикаЗакупок>> FindПозиции(IUnitOfWork uow, ППГFilter filter)
    {
      ПозицияПланаГрафикаЗакупок ппг = null;

      var query = QueryOver<Domain.ПГ20.ПланГрафикЗакупок>(uow);

      // The year condition applies to the plan, before the join switches the query to positions.
      if (filter.ГодПГ != null)
      {
        query = query.Where(x => x.Год == filter.ГодПГ.Value);
      }

      // The inner join drops plans that have no positions.
      var query2 = query.JoinQueryOver(_ => _.Позиции, () => ппг);

      if (filter.ГодРазмещенияИзвещения != null)
      {
        query2 = query2.Where(x => x.ГодРазмещенияИзвещения == filter.ГодРазмещенияИзвещения.Value);
      }

      // With Отменена null no cancellation condition is added; true keeps only cancelled
      // positions.
      if (filter.Отменена == true)
      {
        query2 = query2.Where(x =>
          x.ИнформацияОбИзменении.ТипИзменения == ТипИзмененияПпг.Отмена);
      }
      else if (filter.Отменена == false)
      {
        // False keeps positions whose change type is empty or not a cancellation, but only if they
        // carry a change date.
        query2 = query2.Where(x =>
                              (x.ИнформацияОбИзменении.ТипИзменения == null || x.ИнформацияОбИзменении.ТипИзменения != ТипИзмененияПпг.Отмена) &&
                              x.ИнформацияОбИзменении.ДатаИзмененияППГ != null);
      }


      // One pair per joined row, so a plan is repeated for each of its matching positions.
      return query2.TransformUsing(Transformers.PassThrough).List<object[]>()
                    .Select(x =>
                    {
                      return Tuple.Create(x.OfType<Domain.ПГ20.ПланГрафикЗакупок>().FirstOrDefault(), x.OfType<ПозицияПланаГрафикаЗакупок>().FirstOrDefault());
                    })
                     .ToList();
    }

    /// <summary>
    /// Mirrors the position search, applying the same year and cancellation rules to special
    /// purchases.
    /// </summary>
    public System.Collections.Generic.IList<Tuple<Domain.ПГ20.ПланГрафикЗакупок, ОсобаяЗакупкаПланаГрафикаЗакупок>> FindОсобыеЗакупки(IUnitOfWork uow, ППГFilter filter)
    {
      ОсобаяЗакупкаПланаГрафикаЗакупок оппг = null;

      var query = uow.GetSession().QueryOver<Domain.ПГ20.ПланГрафикЗакупок>();

      if (filter.ГодПГ != null)
        query = query.Where(x => x.Год == filter.ГодПГ);

      // The inner join leaves out plans that have no special purchases.
      var query2 = query.JoinQueryOver(_ => _.ОсобыеЗакупки, () => оппг);

      if (filter.ГодРазмещенияИзвещения != null)
        query2 = query2.Where(x => x.ГодРазмещенияИзвещения == filter.ГодРазмещенияИзвещения.Value);

      if (filter.Отменена == true)
        query2 = query2.Where(x => x.ИнформацияОбИзменении.ТипИзменения == ТипИзмененияПпг.Отмена);
      else if(filter.Отменена == false)
        query2 = query2.Where(x => (x.ИнформацияОбИзменении.ТипИзменения == null || x.ИнформацияОбИзменении.ТипИзменения != ТипИзмененияПпг.Отмена) 
          && x.ИнформацияОбИзменении.ДатаИзмененияППГ != null);


      // Each row gives a plan and one of its special purchases, so a plan appears once per
      // matching special purchase.
      return query2.TransformUsing(Transformers.PassThrough).List<object[]>()
                    .Select(x =>
                    {
                      return new Tuple<Domain.ПГ20.ПланГрафикЗакупок, ОсобаяЗакупкаПланаГрафикаЗакупок>(x.OfType<Domain.ПГ20.ПланГрафикЗакупок>().FirstOrDefault(), x.OfType<ОсобаяЗакупкаПланаГрафикаЗакупок>().FirstOrDefault());
                    })
                     .ToList();
    }

    /// <summary>
    /// Positions are matched directly by registry number, without their plans; several may come
    /// back.
    /// </summary>
    public System.Collections.Generic.IList<ПозицияПланаГрафикаЗакупок> FindПозиции(IUnitOfWork uow, string ппгRegNum)
    {
      return uow.Query<ПозицияПланаГрафикаЗакупок>()
               .Where(x => x.РеестровыйНомер == ппгRegNum)
               .ToList();
    }

  }
}
