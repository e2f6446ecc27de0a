/*
 * Works out which requirements, preferences and restrictions a purchase method may carry in EIS
 * export, using a reference list embedded in the assembly. Each constructor call runs InitTable,
 * which matches the list's actual entries against the EIS codes of the purchase methods the
 * service returns. It merges the matches into one static table keyed by method code. The query
 * methods resolve a method's main EIS code, read that table, and filter the result by enum type
 * and, for preferences and restrictions, by publication date. The plan-schedule methods skip the
 * table and filter the embedded list directly by its UseTenderPlans flag.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Mirivex.Clr;
using Mirivex.Clr.Collections;

namespace Costs.Eis.FZ44
{
	public class AllowedPreferenceTable
	{
		public AllowedPreferenceTable(IСпособЗакупкиService способЗакупкиService, 
			IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver,
			DateTime? датаПубликации = null)
		{
			// The table is static and only ever grows, so a method added through any earlier
			// instance's service stays allowed here too; InitTable does not use the instance
			// fields set below.
			InitTable(способЗакупкиService);
			this.кодСпособаЗакупкиВЕисResolver = кодСпособаЗакупкиВЕисResolver;
			this.датаПубликации = датаПубликации;
		}

		private readonly IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver;
		private readonly DateTime? датаПубликации;

		/// <summary>
		/// Read from embedded data once per process, on first use, and shared by all instances.
		/// </summary>
		private static readonly Lazy<List<ТребованияИПреференцииЕИС>> требованияИПреференцииЕИС = new Lazy<List<ТребованияИПреференцииЕИС>>(() => new EmbeddedDataReader().ReadТребованияИПреференцииЕИС());

		/// <summary>
		/// Maps a main EIS purchase-method code to the enum values allowed for it; requirements,
		/// preferences and restrictions share one list and are told apart later by OfType.
		/// </summary>
		private static readonly Dictionary<string, List<Enum>> PreferencePlacingWayTable = new Dictionary<string, List<Enum>>();

		/// <summary>
		/// Fills a static table from an instance constructor: each new instance adds only entries
		/// not yet present, under a lock on the static Dictionary.
		/// </summary>
		private static void InitTable(IСпособЗакупкиService способЗакупкиService)
		{
			// Only placing-way codes that some purchase method from the service actually has get
			// entries, so other codes from the embedded list are skipped.
			var кодыВБазе = способЗакупкиService.GetAll().SelectMany(x => x.GetВсеКодыВЕис()).ToList();
			foreach (var itemОбщегоНабора in требованияИПреференцииЕИС.Value.Where(x => x.Actual))
			{
				if (ПреференцииКодООСMap.TryParse(itemОбщегоНабора.ShortName, out var кодТребованияПреференции1))
				{
					foreach (var code in itemОбщегоНабора.PlacingWays.WithEnumerable().Where(кодыВБазе.Contains))
					{
						Allow(code, кодТребованияПреференции1);
					}
				}
				// Not an else: an entry whose ShortName parses both ways is allowed under both
				// values.
				if (ПреференцииКодООСMap.TryParseОграничение(itemОбщегоНабора.ShortName, out var кодТребованияПреференции2))
				{
					foreach (var code in itemОбщегоНабора.PlacingWays.WithEnumerable().Where(кодыВБазе.Contains))
					{
						Allow(code, кодТребованияПреференции2);
					}
				}
			}
		}

		/// <summary>
		/// Коды ООС ТребованияИПреференцииЕИС для плана-графика
		/// </summary>
		[Obsolete(error: false, message: "Предположительно некорректный метод")]
		public IEnumerable<Domain.Требования> ИсключенияДляПланаГрафикаЧерезShortName() =>
			требованияИПреференцииЕИС.Value.Where(x => x.Actual)
					.Where(x => x.UseTenderPlans == false)
					.Select(x =>
					{
						if(ПреференцииКодООСMap.TryParse(x.ShortName, out var код))
						{
							return код;
						}

						return null;
					})
					.Where(x => x != null)
					.OfType<Domain.Требования>();


		/// <summary>
		/// Коды ООС ТребованияИПреференцииЕИС для плана-графика
		/// </summary>
		public IEnumerable<Domain.Требования> ИсключенияДляПланаГрафикаЧерезCode() =>
			требованияИПреференцииЕИС.Value.Where(x => x.Actual)
				.Where(x => x.UseTenderPlans == false)
				.Select(x =>
				{
					// Parses Id rather than ShortName, and appends the standards requirement
					// whether or not the list contains it.
					if(ПреференцииКодООСMap.TryParse(x.Id, out var код))
					{
						return код;
					}

					return null;
				})
				.Where(x => x != null)
				.OfType<Domain.Требования>()
				.Concat(new[]
				{
					Domain.Требования.ТребованиеПоСтандартамООС
				});

		//Все ТребованияИПреференцииЕИС для плана-графика
		public IEnumerable<Domain.Требования> ТребованияДляПланаГрафика() =>
			требованияИПреференцииЕИС.Value.Where(x => x.Actual)
					.Where(x => x.UseTenderPlans)
					.Select(x =>
					{
						if (ПреференцииКодООСMap.TryParse(x.Id, out var код))
						{
							return код;
						}

						return null;
					})
					.Where(x => x != null)
					.OfType<Domain.Требования>();

		public IEnumerable<Domain.Требования> ДопустимыеТребования(СпособЗакупки способЗакупки)
			=> GetДопустимые<Domain.Требования>(способЗакупки);

		public IEnumerable<Domain.Преференции> ДопустимыеПреференции(СпособЗакупки способЗакупки)
		{
			var result = GetДопустимые<Domain.Преференции>(способЗакупки);

			if (датаПубликации is { } pub)
			{
				// From 2022 the economically developed regions preference is removed from the
				// list.
				if (pub.Year >= 2022)
				{
					// №12 для ФЗ-044 "Преимущества экономически развитым регионам РФ" с 1-го января 2022 года 
					// переходит в ООС "Ограничения допуска товаров, происходящих из иностранных государств, 
					// для целей осуществления закупок" (№12)
					result = result.Where(x => x != Domain.Преференции.ПреимуществаЭкономическиРазвитымРегионамРФ);
				}
			}
			return result;
		}

		public IEnumerable<Domain.Ограничения> ДопустимыеОграничения(СпособЗакупки способЗакупки)
		{
			var result = GetДопустимые<Domain.Ограничения>(способЗакупки);

			// This is the opposite year test to the preference filter, so for any dated purchase
			// either the foreign-goods restriction or the developed-regions preference is dropped;
			// without a date both stay.
			if (датаПубликации is { } pub)
			{
				// Before 2022 the foreign goods restriction is removed from the list.
				if (pub.Year < 2022)
				{
					// №12 для ФЗ-044 "Преимущества экономически развитым регионам РФ" с 1-го января 2022 года 
					// переходит в ООС "Ограничения допуска товаров, происходящих из иностранных государств, 
					// для целей осуществления закупок" (№12)
					result = result.Where(x => x != Domain.Ограничения.ЗапретНаИностранныеТовары);
				}
			}

			return result;
		}

		/// <summary>
		/// Returns empty when the method has no EIS codes or its main code never got into the
		/// table. OfType picks one enum kind from the mixed list: if a code's entry holds one
		/// requirement and one preference, ДопустимыеТребования yields only the requirement.
		/// </summary>
		private IEnumerable<T> GetДопустимые<T>(СпособЗакупки способЗакупки)
		{
			if (string.IsNullOrEmpty(способЗакупки?.КодыВЕисЧерезЗапятую))
			{
				return new List<T>();
			}
			var code = кодСпособаЗакупкиВЕисResolver.GetГлавныйКодВЕис(способЗакупки);
			if (PreferencePlacingWayTable.ContainsKey(code) == false)
			{
				return new List<T>();
			}
			return PreferencePlacingWayTable[code].OfType<T>();
		}

		public bool Допускает(СпособЗакупки способЗакупки, Domain.Требования требование) => ДопускаетImpl(способЗакупки, требование);
		public bool Допускает(СпособЗакупки способЗакупки, Domain.Преференции кодПреференции) => ДопускаетImpl(способЗакупки, кодПреференции);

		private bool ДопускаетImpl(СпособЗакупки способЗакупки, Enum item)
		{
			if (string.IsNullOrEmpty(способЗакупки.КодыВЕисЧерезЗапятую))
			{
				return false;
			}
			var code = кодСпособаЗакупкиВЕисResolver.GetГлавныйКодВЕис(способЗакупки);
			if (PreferencePlacingWayTable.ContainsKey(code) == false)
			{
				return false;
			}
			// Enum.Equals compares type as well as value, so a requirement does not match a
			// preference that has the same numeric value.
			return PreferencePlacingWayTable[code].Contains(item);
		}


		/// <summary>
		/// Creates the code's list on first use and skips duplicates; the lock covers these writes
		/// when constructors run concurrently.
		/// </summary>
		private static void Allow(string способЗакупки, Enum преференция)
		{
			lock (PreferencePlacingWayTable)
			{
				if (PreferencePlacingWayTable.ContainsKey(способЗакупки) == false)
				{
					PreferencePlacingWayTable.Add(способЗакупки, new List<Enum>());
				}
				if (PreferencePlacingWayTable[способЗакупки].Contains(преференция) == false)
				{
					PreferencePlacingWayTable[способЗакупки].Add(преференция);
				}
			}
		}
	}
}
