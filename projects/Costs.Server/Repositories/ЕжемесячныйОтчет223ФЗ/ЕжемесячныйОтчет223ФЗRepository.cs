/*
 * Reads data for a monthly report in two kinds of query: contract specifications for one customer,
 * and delivered volumes for chosen specification guids, either for a single month or cumulatively
 * from the start of the year. Each query starts from Закупка, joins through the shared static
 * alias fields, projects columns under aliases and uses AliasToBean to fill the row classes
 * declared below. Each WithAlias target must be a property name on the row class. The delivery
 * queries take specification guids as input, such as the СпецификацияGuid values of specification
 * rows, so their results can be matched back to those rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;

using Mirivex.Domain;
using Mirivex.NHibernate;
using Mirivex.Domain.Standard_1_2;

using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;

namespace Costs.Server.Repositories.ЕжемесячныйОтчет223ФЗ
{

	public class ЕжемесячныйОтчет223ФЗRepository  : IЕжемесячныйОтчет223ФЗRepository
	{
		/// <summary>
		/// The alias fields are referenced only inside QueryOver lambdas, to name joined entities
		/// and row targets. Because they are never assigned, sharing them as statics carries no
		/// values between calls.
		/// </summary>
		private static ЕжемесячныйОтчет223ФЗСпецификацияRow rowСпецификацияAlias;
		private static ЕжемесячныйОтчет223ФЗПоставкаRow     rowПоставкаAlias;
		private static Закупка                              закупкаAlias;
		private static ПланированиеЗакупки                  планированиеЗакупкиAlias;
		private static ПланированиеЗакупкиCache             планированиеЗакупкиCacheAlias;
		private static Контракт                             контрактAlias;
		private static КонтрактCache                        контрактCacheAlias;
		private static СпецификацияКонтракта                спецификацияКонтрактаAlias;
		private static СпособЗакупки                        способЗакупкиAlias;
		private static ОбъемПоставленногоТовара             объемПоставленногоТовараAlias;
		private static ДокументОПоставке                    документОПоставкеAlias;
		private static ИнформацияОбИсполнении               информацияОбИсполненииAlias;

		/// <summary>
		/// Returns one row per specification on the contract of each matching purchase, together
		/// with contract, supplier, procedure and optional planning data. Rows are limited to the
		/// filter's customer, the ЗаконДВФ law and contracts concluded between the fixed lower date
		/// and the end of the given month.
		/// </summary>
		public ICollection<ЕжемесячныйОтчет223ФЗСпецификацияRow> GetСпецификацияRows(IUnitOfWork    uow, ЕжемесячныйОтчет223ФЗQueryFilter filter)
		{
			var             session = NHQuery.GetSession(uow);

			// Makes entities loaded through this session read-only by default, and the setting
			// stays on the shared session after the method returns.
			session.DefaultReadOnly = true;


			// Inner joins drop purchases that lack a procedure, a contract, a contract cache or
			// any specification. The two planning joins are left outer, so purchases without
			// planning still appear, with a null Нацрежим.
			var alloc = session.QueryOver<Закупка>(() => закупкаAlias)
			                   .JoinAlias(x => x.СпособЗакупки, () => способЗакупкиAlias)
			                   .JoinAlias(x => x.Контракт, () => контрактAlias)
			                   .JoinAlias(x => контрактAlias.КонтрактCache, () => контрактCacheAlias)
			                   .JoinAlias(x => x.ExplicitSpecifiedПланированиеЗакупки, () => планированиеЗакупкиAlias,
			                    JoinType.LeftOuterJoin)
			                   .JoinAlias(x => планированиеЗакупкиAlias.ПланированиеCache, () => планированиеЗакупкиCacheAlias,
			                    JoinType.LeftOuterJoin)
			                   .JoinAlias(x => контрактAlias.Спецификации, () => спецификацияКонтрактаAlias)

			                   .SelectList(b => b
			                    .Select(x => закупкаAlias.Id).WithAlias(() => rowСпецификацияAlias.ЗакупкаId)
			                    .Select(x => планированиеЗакупкиCacheAlias.НпаПоСтатье14Строкой).WithAlias(()         => rowСпецификацияAlias.Нацрежим)
			                    .Select(x => контрактAlias.Id).WithAlias(()         => rowСпецификацияAlias.КонтрактId)
			                    .Select(x => контрактAlias.НомерДоговора).WithAlias(()      => rowСпецификацияAlias.НомерДоговора)
			                    .Select(x => контрактAlias.РеестровыйНомерКонтракта).WithAlias(()     => rowСпецификацияAlias.РеестровыйНомерКонтракта)
			                    .Select(x => контрактAlias.ДатаЗаключения).WithAlias(()             => rowСпецификацияAlias.ДатаЗаключенияКонтракта)
			                    .Select(x => контрактCacheAlias.Поставщики_КраткоеНаименование).WithAlias(()        => rowСпецификацияAlias.Поставщик)
			                    .Select(x => закупкаAlias.Cache_СтранаПроизводителя).WithAlias(()             => rowСпецификацияAlias.СтранаПроисхожденияИзСпецификации)
			                    .Select(x => спецификацияКонтрактаAlias.Id).WithAlias(()                          => rowСпецификацияAlias.СпецификацияId)
			                    .Select(x => спецификацияКонтрактаAlias.Описание).WithAlias(()                       => rowСпецификацияAlias.Описание)
			                    .Select(x => спецификацияКонтрактаAlias.GUID).WithAlias(()                          => rowСпецификацияAlias.СпецификацияGuid)
			                    .Select(x => спецификацияКонтрактаAlias.Сумма).WithAlias(()                          => rowСпецификацияAlias.Сумма)
			                    .Select(x => спецификацияКонтрактаAlias.ОКПД).WithAlias(()                          => rowСпецификацияAlias.Окпд2)
			                    .Select(x => спецификацияКонтрактаAlias.КТРУ).WithAlias(()                          => rowСпецификацияAlias.Ктру)
			                    .Select(x => спецификацияКонтрактаAlias.КлассификаторКода).WithAlias(()  => rowСпецификацияAlias.КлассификаторКода)
			                    .Select(x => спецификацияКонтрактаAlias.Cache_ВсеСтраныИзЕаэс).WithAlias(()  => rowСпецификацияAlias.Еаэс)
			                    .Select(x => способЗакупкиAlias.Наименование).WithAlias(()  => rowСпецификацияAlias.СпособЗакупки)
			                   );



			// QueryOver.Where adds each restriction to this query in place, which is why the
			// results of these calls need not be reassigned.
			alloc.Where(x => x.Заказчик.Id == filter.ЗаказчикId);

			alloc.Where(x => способЗакупкиAlias.Закон == Закон.ЗаконДВФ);
			// This is the last day of the month: a month start of the 1st of March gives the 31st
			// of March, and the next Where includes that day. It assumes НачалоМесяца is a first
			// day; any other day shifts the window by the same offset.
			var   конецПериода = filter.НачалоМесяца.AddMonths(1).AddDays(-1);
			alloc.Where(x => контрактAlias.ДатаЗаключения <= конецПериода);
			// This fixed lower bound excludes earlier contracts whatever month is requested.
			alloc.Where(x => контрактAlias.ДатаЗаключения >= new DateTime(2021, 1, 1));

			// AliasToBean sets each row property whose name equals a projection alias, so renaming
			// a row property without changing its WithAlias breaks the mapping.
			return  alloc.TransformUsing(Transformers.AliasToBean<ЕжемесячныйОтчет223ФЗСпецификацияRow>()).List<ЕжемесячныйОтчет223ФЗСпецификацияRow>();

		}

		/// <summary>
		/// Returns delivered volumes whose specification guid is in the given list and whose
		/// delivery document falls in the filter's month. Only НачалоМесяца is read from the
		/// filter, and no customer, law or contract-date condition is applied here, so the guids
		/// alone scope the result.
		/// </summary>
		public ICollection<ЕжемесячныйОтчет223ФЗПоставкаRow> GetПоставкаRows(IUnitOfWork     uow,
		                                                                     IEnumerable<string> спецификацияGuids,
		                                                                     ЕжемесячныйОтчет223ФЗQueryFilter filter)
		{
			var             session = NHQuery.GetSession(uow);

			session.DefaultReadOnly = true;

			// All the joins are inner, so only contracts with execution info, delivery documents
			// and per-specification volumes produce rows, one row per volume line.
			var alloc = session.QueryOver<Закупка>(() => закупкаAlias)
			                   .JoinAlias(x => x.Контракт, () => контрактAlias)
			                   .JoinAlias(b => контрактAlias.ИнформацияОбИсполнении, () => информацияОбИсполненииAlias)
			                   .JoinAlias(b => информацияОбИсполненииAlias.ДокументыОПоставке, () => документОПоставкеAlias)
			                   .JoinAlias(b => документОПоставкеAlias.ОбъемыПоСпецификациям, () => объемПоставленногоТовараAlias)

			                   .SelectList(b => b
			                    .Select(x => объемПоставленногоТовараAlias.GuidСпецификации).WithAlias(() => rowПоставкаAlias.СпецификацияGuid)
			                    .Select(x => объемПоставленногоТовараAlias.ПоставленоНаСумму).WithAlias(() => rowПоставкаAlias.ПоставленоНаСумму)
			                    .Select(x => объемПоставленногоТовараAlias.СтранаПроиcхождения.Наименование).WithAlias(() => rowПоставкаAlias.СтранаПроисхожденияИзПоставки)
			                    .Select(x => объемПоставленногоТовараAlias.СтранаПроиcхождения.Код).WithAlias(() => rowПоставкаAlias.КодСтраны)
			                   );
			// The guids are materialized into an array and sent as an SQL IN list.
			alloc.WhereRestrictionOn(x => объемПоставленногоТовараAlias.GuidСпецификации).IsIn(спецификацияGuids.ToArray());
			// && binds tighter than ||, so a document is dated by its signing date when that is
			// set and by its own date otherwise. Both cases use the half-open range from the month
			// start to the next month start, which keeps times on the last day. For example, a
			// month start of the 1st of March keeps dates up to, but not including, the 1st of
			// April.
			alloc.Where(x => документОПоставкеAlias.ДатаПодписания >= filter.НачалоМесяца && документОПоставкеAlias.ДатаПодписания < filter.НачалоМесяца.AddMonths(1) ||
			                 (документОПоставкеAlias.ДатаПодписания == null && документОПоставкеAlias.Дата >= filter.НачалоМесяца && документОПоставкеAlias.Дата < filter.НачалоМесяца.AddMonths(1)));
			return alloc.TransformUsing(Transformers.AliasToBean<ЕжемесячныйОтчет223ФЗПоставкаRow>()).List<ЕжемесячныйОтчет223ФЗПоставкаRow>();
		}

		/// <summary>
		/// Uses the same joins and projection as GetПоставкаRows, but counts deliveries from the
		/// start of the month's year through the end of the month. It also applies the
		/// contract-date bounds used by GetСпецификацияRows.
		/// </summary>
		public ICollection<ЕжемесячныйОтчет223ФЗПоставкаRow> GetПоставкаRowsНарастающим(IUnitOfWork  uow,
			IEnumerable<string>        спецификацияGuids,
			DateTime                   началоМесяца)
		{
			// The contract bound is the inclusive end-of-month date; delivery dates, as in the
			// monthly query, end before the next month start.
			var   конецПериода = началоМесяца.AddMonths(1).AddDays(-1);
			var   началоСледующегоМесяца = началоМесяца.AddMonths(1);
			// For a month start of the 1st of May, this gives the 1st of January of the same year,
			// so the delivery window covers January through May.
			var   началоГода   = new DateTime(началоМесяца.Year, 1, 1);
			var   session      = NHQuery.GetSession(uow);

			session.DefaultReadOnly = true;

			var alloc = session.QueryOver<Закупка>(() => закупкаAlias)
				.JoinAlias(x => x.Контракт, () => контрактAlias)
				.JoinAlias(b => контрактAlias.ИнформацияОбИсполнении, () => информацияОбИсполненииAlias)
				.JoinAlias(b => информацияОбИсполненииAlias.ДокументыОПоставке, () => документОПоставкеAlias)
				.JoinAlias(b => документОПоставкеAlias.ОбъемыПоСпецификациям, () => объемПоставленногоТовараAlias)

				.SelectList(b => b
					.Select(x => объемПоставленногоТовараAlias.GuidСпецификации).WithAlias(() => rowПоставкаAlias.СпецификацияGuid)
					.Select(x => объемПоставленногоТовараAlias.ПоставленоНаСумму).WithAlias(() => rowПоставкаAlias.ПоставленоНаСумму)
					.Select(x => объемПоставленногоТовараAlias.СтранаПроиcхождения.Наименование).WithAlias(() => rowПоставкаAlias.СтранаПроисхожденияИзПоставки)
					.Select(x => объемПоставленногоТовараAlias.СтранаПроиcхождения.Код).WithAlias(() => rowПоставкаAlias.КодСтраны)
				);
			alloc.WhereRestrictionOn(x => объемПоставленногоТовараAlias.GuidСпецификации).IsIn(спецификацияGuids.ToArray());
			// These contract bounds match GetСпецификацияRows: the fixed lower date and the
			// inclusive end-of-month date.
			alloc.Where(x => контрактAlias.ДатаЗаключения >= new DateTime(2021, 1, 1));
			alloc.Where(x => контрактAlias.ДатаЗаключения <= конецПериода);
			// As in the monthly query, the signing date is used when present and the document date
			// otherwise, both in a half-open range.
			alloc.Where(x => документОПоставкеAlias.ДатаПодписания >= началоГода && документОПоставкеAlias.ДатаПодписания < началоСледующегоМесяца ||
			                 (документОПоставкеAlias.ДатаПодписания == null && документОПоставкеAlias.Дата >= началоГода && документОПоставкеAlias.Дата < началоСледующегоМесяца));

			return alloc.TransformUsing(Transformers.AliasToBean<ЕжемесячныйОтчет223ФЗПоставкаRow>()).List<ЕжемесячныйОтчет223ФЗПоставкаRow>();
		}
	}  // class ЕжемесячныйОтчет223ФЗRepository

	/// <summary>
	/// One delivered-volume line, filled by AliasToBean from either delivery query; its property
	/// names must equal those queries' WithAlias targets.
	/// </summary>
	public class ЕжемесячныйОтчет223ФЗПоставкаRow
	{
		public string СпецификацияGuid {
			get;
			set;
		}
		public string КодСтраны {
			get;
			set;
		}
		/// <summary>
		/// Nullable, so that a null amount column can be stored.
		/// </summary>
		public decimal? ПоставленоНаСумму {
			get;
			set;
		}
		public string СтранаПроисхожденияИзПоставки {
			get;
			set;
		}
	}


	public class ЕжемесячныйОтчет223ФЗСвойстваКонтракта
	{
		public int Id {
			get;
			set;
		}	
		public int Закупкаid {
			get;
			set;
		}
		public string Номер {
			get;
			set;
		}
		public string РеестровыйНомерКонтракта {
			get;
			set;
		}
		public DateTime ДатаЗаключения {
			get;
			set;
		}
		public string СтранаПроисхождения {
			get;
			set;
		}
		public string Поставщик {
			get;
			set;
		}
		public string СпособЗакупки {
			get;
			set;
		}
	}

	/// <summary>
	/// One contract-specification line produced by GetСпецификацияRows; its СпецификацияGuid is the
	/// value the delivery queries filter on.
	/// </summary>
	public class ЕжемесячныйОтчет223ФЗСпецификацияRow
	{
		public int ЗакупкаId {
			get;
			set;
		}
		public int КонтрактId {
			get;
			set;
		}
		public string НомерДоговора {
			get;
			set;
		}
		public string РеестровыйНомерКонтракта {
			get;
			set;
		}
		public int СпецификацияId {
			get;
			set;
		}
		public string СпецификацияGuid {
			get;
			set;
		}
		public string Описание {
			get;
			set;
		}
		public string Поставщик {
			get;
			set;
		}
		public string Окпд2 {
			get;
			set;
		}
		public string Ктру {
			get;
			set;
		}
		public Costs.Domain.КлассификаторКода КлассификаторКода {
			get;
			set;
		}
		public bool? Еаэс {
			get;
			set;
		}
		public decimal Сумма {
			get;
			set;
		}
		/// <summary>
		/// Null when the purchase has no planning or no planning cache, because of the left outer
		/// joins.
		/// </summary>
		public string Нацрежим {
			get;
			set;
		}
		public string СтранаПроисхожденияИзСпецификации {
			get;
			set;
		}
		public DateTime ДатаЗаключенияКонтракта {
			get;
			set;
		}

		public string СпособЗакупки {
			get;
			set;
		}
		/// <summary>
		/// Shows the Еаэс flag and the registry number: a true flag gives "Еаэс:True " followed by
		/// the number, and a null flag prints as an empty value after the colon.
		/// </summary>
		public override string ToString()
		{
			return $"Еаэс:{Еаэс} {РеестровыйНомерКонтракта}";
		}
	}
}  // namespace Costs.Server.Repositories.ЕжемесячныйОтчет223ФЗ
