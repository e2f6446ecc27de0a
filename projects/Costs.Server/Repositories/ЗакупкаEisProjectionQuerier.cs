/*
 * Loads procurement records through NHibernate as flat rows and reshapes them into nested EIS
 * projection objects. GetЗакупкаEisProjections builds one QueryOver rooted at Закупка. AddAliases
 * joins the related entities, GetЗакупкаToEisProjectionProjectionBuilder picks the columns, and
 * ApplyFilter narrows the rows. AliasToBean then fills a ЗакупкаEisProjectionBean per row, and
 * ConvertBeanToEisProjection splits each bean into procurement, notice, contract and
 * procurement-method parts. The static alias fields are shared by the query-building methods as
 * names for joined entities, so projections and filters can only use aliases that AddAliases has
 * joined.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Criterion.Lambda;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.NHibernate;

namespace Costs.Server.Repositories
{
	/// <summary>
	/// Flat row target for AliasToBean, which matches each projected column to the field whose name
	/// equals its WithAlias alias. Renaming a field without changing its WithAlias expression
	/// breaks that match.
	/// </summary>
	internal class ЗакупкаEisProjectionBean
	{
		public string ЗаказчикRegnum;
		public int ЗакупкаId;
		/// <summary>
		/// Nullable so that a row whose left-joined contract is absent can be recognised.
		/// ConvertBeanToКонтрактEisProjection returns no contract when this is null.
		/// </summary>
		public int? КонтрактId;
		public bool СпособЗакупки_ВЭлектроннойФорме;
		public bool ПриостановленаЗагрузка;
		public Закон СпособЗакупки_Закон;
		public string СпособЗакупки_Наименование;
		public ПодтипРазмещения СпособЗакупки_ПодтипРазмещения;
		public bool СпособЗакупки_ПоСтатье111;
		public СлучайРазмещения СпособЗакупки_СлучайРазмещения;
		public ТипРазмещения СпособЗакупки_ТипРазмещения;
		public bool СпособЗакупки_Перманентный;
		public DateTime Контракт_ДатаЗаключения;
		public DateTime? Контракт_КонецПервогоЭтапаИсполнения;
		public decimal Контракт_Цена;
		public string Контракт_НомерКонтракта;
		public string Контракт_ОснованиеЗаключенияКонтракта;
		public decimal Контракт_ПланОплатыСумма;
		public СтатусИсполнения? Контракт_СтатусИсполнения;
		public string Контракт_ПоставщикИнн;
		public string Контракт_РеестровыйНомер;
		public decimal Контракт_СпецификацииСумма;
		public decimal? Контракт_СуммаОбеспеченияИсполнения;
		public DateTime? Извещение_ДатаПубликации;
		public string Извещение_НаименованиеОбъектаЗакупки;
		public decimal Извещение_Нмцк;
		public string Извещение_РеестровыйНомер;
		public decimal Извещение_ПланОплатыСумма;
		public decimal Извещение_СпецификацииСумма;
		public string Икз;
	}

	internal class ЗакупкаEisProjectionQuerier
	{
		private readonly ISession session;

		public ЗакупкаEisProjectionQuerier(ISession session)
		{
			this.session = session ?? throw new ArgumentNullException(nameof(session));
		}

		/// <summary>
		/// Control order: join aliases, add the projection list, apply the filter, execute into
		/// beans, then convert each bean in memory. The filter is applied after SelectList, but it
		/// only adds WHERE restrictions and joins, so the projection is unaffected.
		/// </summary>
		public IList<ЗакупкаEisProjection> GetЗакупкаEisProjections(ЗакупкаEisProjectionFilter filter)
		{
			return ApplyFilter(AddAliases()
				.SelectList(builder => GetЗакупкаToEisProjectionProjectionBuilder(builder)), filter)
				.TransformUsing(Transformers.AliasToBean<ЗакупкаEisProjectionBean>())
				.List<ЗакупкаEisProjectionBean>()
				.Select(x => ConvertBeanToEisProjection(x))
				.ToList();
		}

		/// <summary>
		/// The top-level ПланОплатыСумма comes from the bean's Извещение_ПланОплатыСумма, which is
		/// projected from the planning cache rather than from the contract.
		/// </summary>
		private ЗакупкаEisProjection ConvertBeanToEisProjection(ЗакупкаEisProjectionBean b)
		{
			return new ЗакупкаEisProjection
			{
				ЗаказчикRegnum = b.ЗаказчикRegnum,
				ЗакупкаId = b.ЗакупкаId,
				ИКЗ = b.Икз,
				Извещение = ConvertBeanToИзвещениеEisProjection(b),
				ПланОплатыСумма = b.Извещение_ПланОплатыСумма,
				Контракт = ConvertBeanToКонтрактEisProjection(b),
				СпособЗакупки = ConvertBeanToСпособЗакупкиEisProjection(b),
				ПриостановленаЗагрузка = b.ПриостановленаЗагрузка,
			};
		}

		private СпособЗакупкиEisProjection ConvertBeanToСпособЗакупкиEisProjection(ЗакупкаEisProjectionBean b)
		{
			return new СпособЗакупкиEisProjection
			{
				ВЭлектроннойФорме = b.СпособЗакупки_ВЭлектроннойФорме,
				Закон = b.СпособЗакупки_Закон,
				Наименование = b.СпособЗакупки_Наименование,
				ПодтипРазмещения = b.СпособЗакупки_ПодтипРазмещения,
				ПоСтатье111 = b.СпособЗакупки_ПоСтатье111,
				СлучайРазмещения = b.СпособЗакупки_СлучайРазмещения,
				ТипРазмещения = b.СпособЗакупки_ТипРазмещения,
				Standard = b.СпособЗакупки_Перманентный,
			};
		}

		/// <summary>
		/// A null КонтрактId means the left join to Контракт matched nothing, so the whole contract
		/// part is returned as null instead of an object filled with default values.
		/// </summary>
		private КонтрактEisProjection ConvertBeanToКонтрактEisProjection(ЗакупкаEisProjectionBean b)
		{
			if (b.КонтрактId == null)
				return null;
			return new КонтрактEisProjection
			{
				ДатаЗаключения = b.Контракт_ДатаЗаключения,
				КонецПервогоЭтапаИсполнения = b.Контракт_КонецПервогоЭтапаИсполнения,
				ЦенаКонтракта = b.Контракт_Цена == 0 ? b.Контракт_СпецификацииСумма : b.Контракт_Цена,
				НомерКонтракта = b.Контракт_НомерКонтракта,
				ОснованиеЗаключенияКонтракта = b.Контракт_ОснованиеЗаключенияКонтракта,
				ПланОплатыСумма = b.Контракт_ПланОплатыСумма,
				ПоставщикИнн = b.Контракт_ПоставщикИнн,
				РеестровыйНомерКонтракта = b.Контракт_РеестровыйНомер,
				СпецификацииСумма = b.Контракт_СпецификацииСумма,
				СуммаОбеспеченияИсполнения = b.Контракт_СуммаОбеспеченияИсполнения,
			};
		}

		private ИзвещениеEisProjection ConvertBeanToИзвещениеEisProjection(ЗакупкаEisProjectionBean b)
		{
			return new ИзвещениеEisProjection
			{
				ДатаПубликации = b.Извещение_ДатаПубликации,
				НаименованиеОбъектаЗакупки = b.Извещение_НаименованиеОбъектаЗакупки,
				Нмцк = b.Извещение_Нмцк,
				РеестровыйНомерЗакупки = b.Извещение_РеестровыйНомер,
				СпецификацииСумма = b.Извещение_СпецификацииСумма,
			};
		}

		/// <summary>
		/// Every join is a left outer join except Заказчик, which uses the JoinAlias default of an
		/// inner join, so procurements without a customer row are dropped. The two cache joins go
		/// through their parent aliases, so they only match when the planning or contract join
		/// does.
		/// </summary>
		private IQueryOver<Закупка, Закупка> AddAliases()
		{
			return session.QueryOver(() => закупкаAlias)
				.JoinAlias(z => z.ExplicitSpecifiedПланированиеЗакупки, () => планированиеЗакупкиAlias, JoinType.LeftOuterJoin)
				.JoinAlias(z => планированиеЗакупкиAlias.ПланированиеCache, () => планированиеЗакупкиCacheAlias, JoinType.LeftOuterJoin)
				.JoinAlias(z => z.ExplicitSpecifiedПроведениеЗакупки, () => проведениеЗакупкиAlias, JoinType.LeftOuterJoin)
				.JoinAlias(x => x.Заказчик, () => заказчикAlias)
				.JoinAlias(x => x.ИнформацияОбИнтеграцииСООС, () => информацияОбИнтеграцииСООСAlias, JoinType.LeftOuterJoin)
				.JoinAlias(x => x.Контракт, () => контрактAlias, JoinType.LeftOuterJoin)
				.JoinAlias(x => контрактAlias.КонтрактCache, () => контрактCacheAlias, JoinType.LeftOuterJoin)
				.JoinAlias(x => x.СпособЗакупки, () => способЗакупкиAlias, JoinType.LeftOuterJoin);
		}

		/// <summary>
		/// These fields are never assigned. They appear only inside expression trees that
		/// NHibernate parses for alias and member names, so their runtime values are never read.
		/// </summary>
		static ЗакупкаEisProjectionBean bean;
		static Закупка закупкаAlias;
		static ПланированиеЗакупки планированиеЗакупкиAlias;
		static ПланированиеЗакупкиCache планированиеЗакупкиCacheAlias;
		static ПроведениеЗакупки проведениеЗакупкиAlias;
		static Заказчик заказчикAlias;
		static ОтветственноеЛицо ответственноеЛицоAlias;
		static ИнформацияОбИнтеграцииСООС информацияОбИнтеграцииСООСAlias;
		static Контракт контрактAlias;
		static КонтрактCache контрактCacheAlias;
		static ГодАктивностиЗакупки годАктивностиЗакупкиAlias;
		static СпособЗакупки способЗакупкиAlias;

		/// <summary>
		/// Merges Select and WithAlias into one call so that each column-to-bean mapping takes one
		/// statement. It writes into the same builder instance it was given.
		/// </summary>
		private class BuilderBuilder
		{
			private readonly QueryOverProjectionBuilder<Закупка> builder;

			public BuilderBuilder(QueryOverProjectionBuilder<Закупка> builder)
			{
				this.builder = builder;
			}

			public void Select(System.Linq.Expressions.Expression<Func<Закупка, object>> selectExpr, System.Linq.Expressions.Expression<Func<object>> dtoMemberExpr)
			{
				builder.Select(selectExpr).WithAlias(dtoMemberExpr);
			}
		}

		/// <summary>
		/// Each mapping pairs a column from a joined alias with the bean field of the same meaning.
		/// Some columns land under a different name, for example Название becomes
		/// Извещение_НаименованиеОбъектаЗакупки and НомерДоговора becomes Контракт_НомерКонтракта.
		/// The builder is mutated in place and returned to SelectList.
		/// </summary>
		private QueryOverProjectionBuilder<Закупка> GetЗакупкаToEisProjectionProjectionBuilder(QueryOverProjectionBuilder<Закупка> builder)
		{
			var builderBuilder = new BuilderBuilder(builder);

			builder.Select(x => x.Id)
				.WithAlias(() => bean.ЗакупкаId);

			builder.Select(x => заказчикAlias.РеестровыйНомерВСПЗ)
				.WithAlias(() => bean.ЗаказчикRegnum);

			builderBuilder
				.Select(x => способЗакупкиAlias.Наименование, () => bean.СпособЗакупки_Наименование);

			builderBuilder
				.Select(x => способЗакупкиAlias.ВЭлектроннойФорме, () => bean.СпособЗакупки_ВЭлектроннойФорме);

			builderBuilder
				.Select(x => способЗакупкиAlias.ПоСтатье111, () => bean.СпособЗакупки_ПоСтатье111);

			builderBuilder
				.Select(x => способЗакупкиAlias.Закон, () => bean.СпособЗакупки_Закон);

			builderBuilder
				.Select(x => способЗакупкиAlias.ПодтипРазмещения, () => bean.СпособЗакупки_ПодтипРазмещения);

			builderBuilder
				.Select(x => способЗакупкиAlias.СлучайРазмещения, () => bean.СпособЗакупки_СлучайРазмещения);

			builderBuilder
				.Select(x => способЗакупкиAlias.ТипРазмещения, () => bean.СпособЗакупки_ТипРазмещения);

			builderBuilder
				.Select(x => способЗакупкиAlias.Перманентный, () => bean.СпособЗакупки_Перманентный);

			builderBuilder
				.Select(x => информацияОбИнтеграцииСООСAlias.РеестровыйНомерЗакупки, () => bean.Извещение_РеестровыйНомер);

			builderBuilder
				.Select(x => информацияОбИнтеграцииСООСAlias.ПриостановитьЗагрузку, () => bean.ПриостановленаЗагрузка);

			builderBuilder
				.Select(x => планированиеЗакупкиAlias.Название, () => bean.Извещение_НаименованиеОбъектаЗакупки);

			builderBuilder
				.Select(x => планированиеЗакупкиAlias.ДатаПубликации, () => bean.Извещение_ДатаПубликации);

			builderBuilder
				.Select(x => планированиеЗакупкиAlias.ОриентировочнаяНМЦК, () => bean.Извещение_Нмцк);

			// Both plan sums come from the planning cache joined through планированиеЗакупкиAlias,
			// so they are null when there is no explicit planning record.
			builderBuilder
				.Select(x => планированиеЗакупкиCacheAlias.ПланОплатыСумма, () => bean.Извещение_ПланОплатыСумма);

			builderBuilder
				.Select(x => планированиеЗакупкиCacheAlias.СпецификацииСумма, () => bean.Извещение_СпецификацииСумма);

			builderBuilder
				.Select(x => контрактAlias.ДатаЗаключения, () => bean.Контракт_ДатаЗаключения);

			builderBuilder
				.Select(x => контрактAlias.РеестровыйНомерКонтракта, () => bean.Контракт_РеестровыйНомер);

			builderBuilder
				.Select(x => контрактAlias.НомерДоговора, () => bean.Контракт_НомерКонтракта);

			builderBuilder
				.Select(x => контрактCacheAlias.Поставщики_ИНН, () => bean.Контракт_ПоставщикИнн);

			builderBuilder
				.Select(x => контрактAlias.СуммаОбеспеченияКонтракта, () => bean.Контракт_СуммаОбеспеченияИсполнения);

			builderBuilder
				.Select(x => контрактAlias.ОснованиеЗаключения, () => bean.Контракт_ОснованиеЗаключенияКонтракта);

			builderBuilder
				.Select(x => контрактCacheAlias.ПланОплатыСумма, () => bean.Контракт_ПланОплатыСумма);

			builderBuilder
				.Select(x => контрактCacheAlias.СтатусИсполнения, () => bean.Контракт_СтатусИсполнения);

			builderBuilder
				.Select(x => контрактCacheAlias.КонецПервогоЭтапаИсполнения, () => bean.Контракт_КонецПервогоЭтапаИсполнения);

			builderBuilder
				.Select(x => контрактCacheAlias.СпецификацииСумма, () => bean.Контракт_СпецификацииСумма);

			builderBuilder
				.Select(x => контрактAlias.ЦенаКонтракта, () => bean.Контракт_Цена);

			// The contract Id is projected only as a presence marker for the conversion step. It
			// is not copied into КонтрактEisProjection.
			builderBuilder
				.Select(x => контрактAlias.Id, () => bean.КонтрактId);

			builderBuilder
				.Select(x => информацияОбИнтеграцииСООСAlias.ИКЗ, () => bean.Икз);

			return builder;
		}

		/// <summary>
		/// An explicit id list takes priority and ends the method early, so the customer, contract,
		/// notice, law and year criteria are ignored. A null or empty list falls through to the
		/// customer-scoped filter.
		/// </summary>
		private static IQueryOver<Закупка, Закупка> ApplyFilter(IQueryOver<Закупка, Закупка> query, ЗакупкаEisProjectionFilter filter)
		{
			if (filter.ЗакупкаIds?.Any() == true)
			{
				// Copied to an array so the IsIn restriction gets a fixed set of values.
				var ids = filter.ЗакупкаIds.ToArray();
				return query.Where(x => закупкаAlias.Id.IsIn(ids));
			}

			query = query.Where(() => заказчикAlias.Id == filter.ЗаказчикId);

			// Each nullable flag is tri-state. Null adds no restriction, true requires the
			// association, and false requires it to be absent.
			if (filter.ЗаключенКонтракт != null)
			{
				if (filter.ЗаключенКонтракт.Value)
					query = query.Where(x => x.Контракт != null);
				else
					query = query.Where(x => x.Контракт == null);
			}

			if (filter.ЕстьИзвещение != null)
			{
				if (filter.ЕстьИзвещение.Value)
				{
					query = query.Where(x => x.ExplicitSpecifiedПланированиеЗакупки != null);
				}
				else
				{
					query = query.Where(x => x.ExplicitSpecifiedПланированиеЗакупки == null);
				}
			}

			// способЗакупкиAlias is left-joined, so procurements with no method fail this
			// comparison and are excluded once a law is given.
			if (filter.Закон != null)
			{
				query = query.Where(() => способЗакупкиAlias.Закон == filter.Закон.Value);
			}

			// Years are restricted only when FirstYear has a value and equals LastYear. If
			// FirstYear is 5 and LastYear is 6, or LastYear is null, no year filter or join is
			// added. The inner join is added here so that it affects the query only when this
			// filter is active.
			if (filter.FirstYear.HasValue && filter.FirstYear == filter.LastYear)
			{
				query = query
					.JoinAlias(x => x.Cache_ГодыАктивности, () => годАктивностиЗакупкиAlias, JoinType.InnerJoin)
					.Where(() => годАктивностиЗакупкиAlias.ActivityYear == filter.FirstYear);
			}

			return query;
		}
	}
}
