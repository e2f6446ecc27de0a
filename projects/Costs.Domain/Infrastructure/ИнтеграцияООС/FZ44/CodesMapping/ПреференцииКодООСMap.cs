/*
 * Maps the Преференции, Требования and Ограничения enum values to numeric codes and short names
 * from an embedded reference list, and turns scheme requirement and preference elements into
 * PreferenceInfo or RequirementInfo. The static map pairs each enum value with an actual code and
 * any old codes. The static constructor reads the embedded list once, fills each entry's short
 * names, and builds code and short-name lookups, with Ограничения kept apart from everything else.
 * The GetPreferenceOrRequirementInfo overloads resolve a code or short name through these lookups
 * and wrap the result by its enum type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Costs.Eis.Scheme.Fz44;

namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping
{
	public static class ПреференцииКодООСMap
	{
		public const string ОграничениеПо14йСтатье_ShortName = "JB2149";

		/// <summary>
		/// Code 0 marks an enum value with no current code. It makes НеАктуален true and is
		/// filtered out of every code lookup built in the static constructor.
		/// </summary>
		private const long НеСуществуетCode = 0;

		/// <summary>
		/// Holds one enum value with its actual code and any old codes. The short names stay unset
		/// until FillShortNameInfo runs against the embedded list.
		/// </summary>
		private class MappingInfo : IMappingInfo
		{
			private readonly ISet<long> oldCodes;
			private readonly ISet<string> oldShortNames;

			public override string ToString()
			{
				return $"ActualShortName: '{ActualShortName}'; ActualCode: '{ActualCode}'";
			}

			public Enum EnumЭЭ { get; private set; }

			/// <summary>
			/// Also true when FillShortNameInfo found no short name for the actual code. A fallback
			/// entry made by GetMappingInfo always reports true, because its code is 0.
			/// </summary>
			public bool НеАктуален => ActualCode == НеСуществуетCode || string.IsNullOrEmpty(ActualShortName);

			public long ActualCode { get; private set; }
			public string ActualShortName { get; private set; }
			public IEnumerable<long> OldCodes => oldCodes;
			public IEnumerable<string> OldShortNames => oldShortNames;

			public MappingInfo(Enum enumЭЭ, long actualCode)
			{
				EnumЭЭ = enumЭЭ;
				ActualCode = actualCode;
				oldCodes = new HashSet<long>();
				oldShortNames = new HashSet<string>();
			}

			/// <summary>
			/// Returns this so the map initializer can chain several old codes. The HashSet ignores
			/// a repeated code.
			/// </summary>
			public MappingInfo AddOldCode(long code)
			{
				oldCodes.Add(code);
				return this;
			}

			/// <summary>
			/// ActualShortName becomes null when the actual code is missing from the dictionary.
			/// Old short names are cleared and rebuilt, so repeated calls do not pile up. Old codes
			/// absent from the dictionary are skipped, and Except removes names matching the actual
			/// one as well as duplicates.
			/// </summary>
			public MappingInfo FillShortNameInfo(IDictionary<long, string> dictionary)
			{
				ActualShortName = dictionary.ContainsKey(ActualCode) ? dictionary[ActualCode] : null;
				oldShortNames.Clear();
				foreach (var shortName in oldCodes.Where(dictionary.ContainsKey).Select(x => dictionary[x])
					.Except(ActualShortName.AsEnumerable()))
				{
					oldShortNames.Add(shortName);
				}

				return this;
			}
		}

		/// <summary>
		/// Chooses how the zfcs_preferenseType overload treats one requirement. In Извещение mode
		/// Требования.ОУО_ИнвалидыИИнвалидыИОрганизации is dropped; in ПГ mode it is kept.
		/// </summary>
		public enum PreferenceMapMode
		{
			ПГ,
			Извещение
		}

		/// <summary>
		/// Order matters, because GetMappingInfo returns the first entry for an enum value. Within
		/// the non-Ограничения entries no code or short name may repeat, and likewise within the
		/// Ограничения entries, since the static constructor passes them to ToDictionary, which
		/// throws on a duplicate key. Codes shared between a Требования entry and an Ограничения
		/// entry, as with 8361034 here, go into different dictionaries.
		/// </summary>
		private static readonly List<MappingInfo> map =
			new List<MappingInfo>
			{
				new MappingInfo(Преференции.МСП_ООО_100ПроцентовУстава, 8361032),
				new MappingInfo(Преференции.МСП_ООО_НаличиеРезидентовРФ, 8361033),
				new MappingInfo(Преференции.СМП_Участники_сИнвалидами, 25149513),
				new MappingInfo(Преференции.ИстечениеСрокаДействияБанковскойГарантии, 7836549),
				new MappingInfo(Преференции.СНОСТоИлиНКО_не_более_2х_процентов, 56116975),

				new MappingInfo(Требования.СМП_Участники, 8361039),
				new MappingInfo(Требования.ОУО_Участники_сИнвалидами, 8361040),

				new MappingInfo(Требования.ОУО_ИнвалидыИИнвалидыИОрганизации, 10000007)
					.AddOldCode(8361034)
					.AddOldCode(8632417)
					.AddOldCode(9151560),

				new MappingInfo(Требования.СП_ИнвалидыИли_СзИ_15Процентов, 10000003)
					.AddOldCode(8361974),
				new MappingInfo(Требования.СП_ОрганизацииИнвалидовИл_СзИ_80Процентов, 10000004)
					.AddOldCode(8361975),
				new MappingInfo(Требования.СП_ИнвалидыИли_СзИ_25Процентов, 10000005)
					.AddOldCode(8361976),
				new MappingInfo(Требования.СП_ОрганизацииИнвалидовИл_СзИ_50Процентов, 10000006)
					.AddOldCode(8361977),

				new MappingInfo(Требования.ОУО_ОрганизацииИнвалидов, 10000002)
					.AddOldCode(8632415)
					.AddOldCode(8403975)
					.AddOldCode(9151558),

				new MappingInfo(Требования.ОУО_ОрганизацииИнвалидовСааннотацией, НеСуществуетCode)
					.AddOldCode(8632416)
					.AddOldCode(8361978),
				new MappingInfo(Требования.СМП_ЗаключениеСзИнснмалидырии_15Процентов, 28900143),
				new MappingInfo(Требования.СП_ОСОн_Инвалидыиинвалидыиорганизации, 29466740)
					.AddOldCode(28900144),
				new MappingInfo(Требования.СП_КонкурсыСобязательнимуПТУтолькосорганизациямиинвалидов, 29466741),
				new MappingInfo(Требования.СП_КонкурсыСобязательнимуПТУтолькосорганизациямииз_сз, 29466742),
				new MappingInfo(Требования.СП_АукционыСобязательнимуПТУтолькосорганизациямиинвалидов, 29466743),
				new MappingInfo(Требования.СпросПоЦенамСобязательнимПТУтолько_ОИинвалидыиОИ_15процентов_, 41980202),
				new MappingInfo(Требования.СпросПоЦенамСобязательнимПТУтолько_ОИИнвалидиИли_СзИ_15процентов_, 41980203),
				new MappingInfo(Требования.СпросПоЦенамСобязательнимПТУтолько_ОИинвалидыиОИ_50процентов_, 41980204),
				new MappingInfo(Требования.СпросПоЦенамСобязательнимПТУтолько_ОИИнвалидиИли_СзИ_50процентов_, 41980205),
				new MappingInfo(Требования.ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов, 41360404),
				new MappingInfo(Требования.ОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_15процентов, 41360405),
				new MappingInfo(Требования.ОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_15процентов, 41360406),
				new MappingInfo(Требования.ОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_50процентов, 41360407),

				new MappingInfo(Требования.ОУО_ИнвалидыИИнвалидыИОрганизации15, 28900149),
				new MappingInfo(Требования.ОУО_ОрганизацииИнвалидов15, 28900150),
				new MappingInfo(Требования.ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_80процентов, 29369752),
				new MappingInfo(Требования.СП_ОСОн_Инвалидыиинвалидыиорганизации_80, 30577081),

				new MappingInfo(Требования.СП_КонкурсыСобязательнимуПТУтолькосорганизациямиинвалидов80, 29466744),

				new MappingInfo(Требования.СЗИ_ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов_ДоляИНН,
					32851669),

				new MappingInfo(Требования.СЗИ_ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_50процентов_ДоляИНН,
					35816412),

				new MappingInfo(Требования.ОУО_ИнвалидыИИнвалидыИОрганизации1, 28900151),
				new MappingInfo(Требования.ОУО_ОрганизацииИнвалидов1, 28900152),
				new MappingInfo(Требования.СП_ИнвалидыИли_СзИ_15Процентов1, 28900153),
				new MappingInfo(Требования.СП_ОрганизацииИнвалидовИл_СзИ_80Процентов1, 28900154),
				new MappingInfo(Требования.СпросПоЦенамСобязательнимПТУтолько_ОИИнвалидиИли_СзИ_80процентов_, 41980206),
				new MappingInfo(Требования.СП_ИнвалидыИли_СзИ_25Процентов1, 28900156),
				new MappingInfo(Требования.СП_ОрганизацииИнвалидовИл_СзИ_50Процентов1, 28900157),
				new MappingInfo(Требования.ОУО_ОрганизацииИнвалидовСааннотацией1, 28900158),

				new MappingInfo(Требования.КП_ИнвалидыИнвалидыИОрганизации, 56117031),
				new MappingInfo(Требования.КП_ОрганизацииИнвалидов, 56117032),
				new MappingInfo(Требования.КП_ИнвалидыИли_СзИ_25Процентов, 56117033),
				new MappingInfo(Требования.КП_ОрганизацииИнвалидовИл_СзИ_50Процентов, 56117034),
				new MappingInfo(Требования.КП_ОрганизацииИнвалидовСааннотацией, 56117035),
				new MappingInfo(Требования.КП_ИнвалидыИнвалидыИОрганизации15, 56117036),
				new MappingInfo(Требования.КП_ОрганизацииИнвалидов15, 56117037),
				new MappingInfo(Требования.КП_ИнвалидыИли_СзИ_15Процентов, 56117038),
				new MappingInfo(Требования.КП_ОрганизацииИнвалидовИл_СзИ_80Процентов, 56117039),
				new MappingInfo(Требования.КП_ОрганизацииИнвалидовСааннотацией1, 56117040),
				new MappingInfo(Требования.АУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов, 56117041),
				new MappingInfo(Требования.АУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_15процентов, 56117042),
				new MappingInfo(Требования.АУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_15процентов, 56117043),
				new MappingInfo(Требования.АУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_50процентов, 56117044),
				new MappingInfo(Требования.АУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_80процентов, 56117045),
				new MappingInfo(Требования.АУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли_СзИ_80процентов_, 56117046),
				new MappingInfo(Требования.АУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_80процентов_, 56117047),
				new MappingInfo(Требования.ОУСДвойнойСтартТолько_ОИинвалидыиОИ_15процентов, 56117049),
				new MappingInfo(Требования.ОУСДвойнойСтартТолько_ОИИнвалидиИли_СзИ_15процентов, 56117050),
				new MappingInfo(Требования.ОУСДвойнойСтартТолько_ОИИнвалидиИли_СзИ_50процентов, 56117051),
				new MappingInfo(Требования.ОУСДвойнойСтартТолькоОрганизацииИнвалидов_80процентов, 56117052),
				new MappingInfo(Требования.ОУСДвойнойСтартТолько_ОИИнвалидиИли_СзИ_80процентов_, 56117053),
				new MappingInfo(Требования.ОУСДвойнойСтартТолько_ОИинвалидыиОИ_80процентов_, 56117054),
				new MappingInfo(Требования.ЗК44ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов, 56117055),
				new MappingInfo(Требования.ЗК44ОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_15процентов, 56117056),
				new MappingInfo(Требования.ЗК44ОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИлиСЗИ_15процентов, 56117057),
				new MappingInfo(Требования.ЗК44ОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_80процентов, 56117058),
				new MappingInfo(Требования.ЗК44ОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли__СзИ_80процентов_, 56117059),
				new MappingInfo(Требования.ЗК44ОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ80процентов_, 56117060),
				new MappingInfo(Требования.КОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_15процентов, 56117061),
				new MappingInfo(Требования.КОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_15процентов, 56117062),
				new MappingInfo(Требования.КОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли_СзИ_15процентов, 56117063),
				new MappingInfo(Требования.КОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли_СзИ_50процентов, 56117064),
				new MappingInfo(Требования.КОУСЗНООСНДвойнойСтартТолькоОрганизацииИнвалидов_80процентов, 56117065),
				new MappingInfo(Требования.КОУСЗНООСНДвойнойСтартТолько_ОИИнвалидиИли_СзИ_80процентов_, 56117066),
				new MappingInfo(Требования.КОУСЗНООСНДвойнойСтартТолько_ОИинвалидыиОИ_80процентов_, 56117067),
				new MappingInfo(Требования.АОУСЗНООСНСмалаяЗакупкаТолькоОрганизацииИнвалидов_15процентов, 56117068),
				new MappingInfo(Требования.ПассажирскиеПеревозкиТолькоОрганизацииИнвалидов4Группы, 128377308),
				new MappingInfo(Требования.АУО_Участники_сИнвалидами, 45448797),

				new MappingInfo(Требования.ОУО_ОрганизацииИнвалидовСааннотацией2, 45448798)
					.AddOldCode(10000010)
					.AddOldCode(8361036)
					.AddOldCode(8632418)
					.AddOldCode(9151561),

				new MappingInfo(Требования.ОУО_ОрганизацииИнвалидовСааннотацией3, 45448799)
					.AddOldCode(45449220),

				new MappingInfo(Ограничения.ОУО_ИнвалидыИИнвалидыИОрганизации, 45448796)
					.AddOldCode(10000007)
					.AddOldCode(8361034)
					.AddOldCode(8632417)
					.AddOldCode(9151560),

				new MappingInfo(Ограничения.ЗапретНаИностранныеТовары, 10000009)
			};

		/// <summary>
		/// Ids the embedded list types as Ограничение. Only IsRestriction reads this set.
		/// </summary>
		private static readonly ISet<long> restrictions;
		/// <summary>
		/// Code to enum for Преференции and Требования entries, with code 0 excluded. Backs
		/// TryParse(long).
		/// </summary>
		private static readonly Dictionary<long, Enum> enumByCodeDictionary;
		/// <summary>
		/// Short name to enum for the same entries, with null or empty names excluded. Backs
		/// TryParse(string).
		/// </summary>
		private static readonly Dictionary<string, Enum> enumByShortNameDictionary;
		/// <summary>
		/// Code lookup built the same way, but holding only Ограничения entries.
		/// </summary>
		private static readonly Dictionary<long, Enum> ограничениеByCodeDictionary;
		/// <summary>
		/// Short-name lookup for Ограничения entries only. Backs TryParseОграничение.
		/// </summary>
		private static readonly Dictionary<string, Enum> ограничениеByShortNameDictionary;

		/// <summary>
		/// Runs once, before the class is first used. Short names must be filled before the
		/// short-name lookups are built, since those lookups read them. A duplicate id in the
		/// embedded list, or a duplicate key in any lookup, makes ToDictionary throw here. That
		/// surfaces as a TypeInitializationException on every later use of the class.
		/// </summary>
		static ПреференцииКодООСMap()
		{
			var provider = new EmbeddedDataReader();
			var mapTipBall = provider.ReadТребованияИПреференцииЕИС();

			// Id to ShortName for every record in the embedded list, restriction records included.
			var dictionary = mapTipBall.ToDictionary(x => x.Id, x => x.ShortName);
			foreach (var it in map)
			{
				it.FillShortNameInfo(dictionary);
			}

			// The Ограничения filter keeps a code shared with a Требования entry from colliding in
			// this dictionary.
			enumByCodeDictionary =
				map.SelectMany(x => x.GetAllCodes().Select(xx => new { Code = xx, Enum = x.EnumЭЭ }))
					.Where(x => !(x.Enum is Ограничения))
					.Where(x => x.Code != НеСуществуетCode)
					.ToDictionary(x => x.Code, x => x.Enum);

			enumByShortNameDictionary =
				map.SelectMany(x => x.GetAllShortNames().Select(xx => new { ShortName = xx, Enum = x.EnumЭЭ }))
					.Where(x => !(x.Enum is Ограничения))
					.Where(x => !string.IsNullOrEmpty(x.ShortName))
					.ToDictionary(x => x.ShortName, x => x.Enum);

			ограничениеByCodeDictionary =
				map.SelectMany(x => x.GetAllCodes().Select(xx => new { Code = xx, Enum = x.EnumЭЭ }))
					.Where(x => x.Enum is Ограничения)
					.Where(x => x.Code != НеСуществуетCode)
					.ToDictionary(x => x.Code, x => x.Enum);

			ограничениеByShortNameDictionary =
				map.SelectMany(x => x.GetAllShortNames().Select(xx => new { ShortName = xx, Enum = x.EnumЭЭ }))
					.Where(x => x.Enum is Ограничения)
					.Where(x => !string.IsNullOrEmpty(x.ShortName))
					.ToDictionary(x => x.ShortName, x => x.Enum);

			// Taken from the embedded list rather than the map, so an id counts as a restriction
			// even when no enum value maps to it.
			restrictions = mapTipBall.Where(x => x.Type == ТребованияИПреференцииЕИСTypes.Ограничение)
				.Select(x => x.Id)
				.ToSet();
		}

		/// <summary>
		/// Searches the list linearly. For a value not in the map it returns a new entry with code
		/// 0, a null short name and НеАктуален true; that entry is never added to the map.
		/// </summary>
		public static IMappingInfo GetMappingInfo(this Преференции преференции)
		{
			return map.Where(x => x.EnumЭЭ is Преференции).FirstOrDefault(x => (Преференции)x.EnumЭЭ == преференции)
				?? new MappingInfo(преференции, НеСуществуетCode);
		}

		/// <summary>
		/// Same search and fallback as the Преференции overload, over Требования entries.
		/// </summary>
		public static IMappingInfo GetMappingInfo(this Требования требования)
		{
			return map.Where(x => x.EnumЭЭ is Требования).FirstOrDefault(x => (Требования)x.EnumЭЭ == требования)
				?? new MappingInfo(требования, НеСуществуетCode);
		}

		/// <summary>
		/// Same search and fallback, over Ограничения entries.
		/// </summary>
		public static IMappingInfo GetMappingInfo(this Ограничения ограничения)
		{
			return map.Where(x => x.EnumЭЭ is Ограничения).FirstOrDefault(x => (Ограничения)x.EnumЭЭ == ограничения)
				?? new MappingInfo(ограничения, НеСуществуетCode);
		}

		/// <summary>
		/// Only Преференции and Требования codes resolve. An Ограничения code, or 0, gives false
		/// and a null result.
		/// </summary>
		public static bool TryParse(long code, out Enum требованиеИлиПреференция)
		{
			требованиеИлиПреференция = null;
			if (enumByCodeDictionary.ContainsKey(code))
			{
				требованиеИлиПреференция = enumByCodeDictionary[code];
			}

			return требованиеИлиПреференция != null;
		}

		/// <summary>
		/// A null shortName would make Dictionary.ContainsKey throw ArgumentNullException.
		/// GetТребованиеИлиПреференция calls this only with a non-null string. Ограничения short
		/// names never resolve here.
		/// </summary>
		public static bool TryParse(string shortName, out Enum требованиеИлиПреференция)
		{
			требованиеИлиПреференция = null;
			if (enumByShortNameDictionary.ContainsKey(shortName))
			{
				требованиеИлиПреференция = enumByShortNameDictionary[shortName];
			}

			return требованиеИлиПреференция != null;
		}

		/// <summary>
		/// Looks only at Ограничения short names. The same null rule as TryParse(string) applies.
		/// </summary>
		public static bool TryParseОграничение(string shortName, out Enum требованиеИлиПреференция)
		{
			требованиеИлиПреференция = null;
			if (ограничениеByShortNameDictionary.ContainsKey(shortName))
			{
				требованиеИлиПреференция = ограничениеByShortNameDictionary[shortName];
			}

			return требованиеИлиПреференция != null;
		}

		/// <summary>
		/// Returns an empty string for any code TryParse(long) cannot resolve, Ограничения codes
		/// included. Otherwise it returns the enum's GetDescription result.
		/// </summary>
		public static string GetDescription(long code)
		{
			Enum преференцияИлиТребование;
			if (!TryParse(code, out преференцияИлиТребование))
			{
				return "";
			}

			return преференцияИлиТребование.GetDescription();
		}

		/// <summary>
		/// Item may hold either a code or a short name, and GetТребованиеИлиПреференция resolves
		/// both. A preference here always gets Value 0, and a requirement carries the element's
		/// content. An unresolved item gives null.
		/// </summary>
		public static PreferenceOrRequirementInfo GetPreferenceOrRequirementInfo(zfcs_requirementType requirementType)
		{
			if (requirementType == null)
			{
				return null;
			}

			var преференцияИлиТребование = GetТребованиеИлиПреференция(requirementType.Item);
			if (преференцияИлиТребование is Преференции)
			{
				return new PreferenceInfo { Value = 0, Преференция = (Преференции)преференцияИлиТребование };
			}

			if (преференцияИлиТребование is Требования)
			{
				return new RequirementInfo
				{
					Content = requirementType.content,
					Требование = (Требования)преференцияИлиТребование,
				};
			}

			return null;
		}

		/// <summary>
		/// ReqValue is copied only when reqValueSpecified is set, so an unset value stays null
		/// instead of becoming 0.
		/// </summary>
		public static PreferenceOrRequirementInfo GetPreferenceOrRequirementInfo(requirement2020Type requirementType)
		{
			if (requirementType == null)
			{
				return null;
			}

			// preferenseRequirementInfo is read with ?. here, as in the overloads that follow.
			var преференцияИлиТребование = GetТребованиеИлиПреференция(requirementType.preferenseRequirementInfo?.shortName);
			if (преференцияИлиТребование is Преференции)
			{
				return new PreferenceInfo { Value = 0, Преференция = (Преференции)преференцияИлиТребование };
			}

			if (преференцияИлиТребование is Требования)
			{
				return new RequirementInfo
				{
					Content = requirementType.content,
					Требование = (Требования)преференцияИлиТребование,
					ReqValue = requirementType.reqValueSpecified
						? (decimal?)requirementType.reqValue
						: null,
				};
			}

			return null;
		}

		public static PreferenceOrRequirementInfo GetPreferenceOrRequirementInfo(zfcs_requirementWithAddReqsType requirementType)
		{
			if (requirementType == null)
			{
				return null;
			}

			var преференцияИлиТребование = GetТребованиеИлиПреференция(requirementType.Item);
			if (преференцияИлиТребование is Преференции)
			{
				return new PreferenceInfo { Value = 0, Преференция = (Преференции)преференцияИлиТребование };
			}

			if (преференцияИлиТребование is Требования)
			{
				var addRequirements = requirementType.addRequirements;
				// NestedТребование is null when addRequirements is null. Names that resolve to
				// nothing are dropped, and every resolved name is cast to Требования.
				var nestedТребования = addRequirements?.Select(r => GetТребованиеИлиПреференция(r.shortName)).Where(т => т != null).Cast<Требования>().ToList();

				return new RequirementInfo
				{
					Content = requirementType.content,
					Требование = (Требования)преференцияИлиТребование,
					NestedТребование = nestedТребования,
				};
			}

			return null;
		}

		/// <summary>
		/// Combines the ReqValue handling of the 2020 overload with nested requirements. The nested
		/// list is built by GetNestedТребования, which skips null entries and preferences.
		/// </summary>
		public static PreferenceOrRequirementInfo GetPreferenceOrRequirementInfo(requirement2020WithAddReqsType requirementType)
		{
			if (requirementType == null)
			{
				return null;
			}

			var преференцияИлиТребование = GetТребованиеИлиПреференция(requirementType.preferenseRequirementInfo?.shortName);
			if (преференцияИлиТребование is Преференции)
			{
				return new PreferenceInfo { Value = 0, Преференция = (Преференции)преференцияИлиТребование };
			}

			if (преференцияИлиТребование is Требования)
			{
				var requirementInfo = new RequirementInfo
					{
						Content = requirementType.content,
						Требование = (Требования)преференцияИлиТребование,
						ReqValue = requirementType.reqValueSpecified
							? (decimal?)requirementType.reqValue
							: null
					};
				requirementInfo.NestedТребование = GetNestedТребования(requirementType.addRequirements);
				return requirementInfo;
			}

			return null;
		}

		/// <summary>
		/// Returns null, not an empty list, for a null or empty array, but an empty list when every
		/// entry fails to resolve. Example: entries [null, a preference short name, a requirement
		/// short name] give a one-item list.
		/// </summary>
		private static List<Требования> GetNestedТребования(requirement2020WithAddReqsTypeAddRequirement[] addRequirements)
		{
			if (addRequirements == null || addRequirements.Length == 0)
			{
				return null;
			}

			var result = new List<Требования>();
			foreach (var addRequirement in addRequirements)
			{
				if (addRequirement == null)
				{
					continue;
				}
				var требованиеИлиПреференция = GetТребованиеИлиПреференция(addRequirement.shortName);
				if (!(требованиеИлиПреференция is Требования))
				{
					continue;
				}
				result.Add((Требования)требованиеИлиПреференция);
			}

			return result;
		}

		/// <summary>
		/// Reads the short name from preferenseRequirementInfo. Unlike the 2020 overloads, it reads
		/// neither ReqValue nor nested requirements.
		/// </summary>
		public static PreferenceOrRequirementInfo GetPreferenceOrRequirementInfo(requirementWithAddReqsType requirementType)
		{
			if (requirementType == null)
			{
				return null;
			}

			var преференцияИлиТребование = GetТребованиеИлиПреференция(requirementType.preferenseRequirementInfo?.shortName);
			if (преференцияИлиТребование is Преференции)
			{
				return new PreferenceInfo { Value = 0, Преференция = (Преференции)преференцияИлиТребование };
			}

			if (преференцияИлиТребование is Требования)
			{
				return new RequirementInfo
				{
					Content = requirementType.content,
					Требование = (Требования)преференцияИлиТребование,
				};
			}

			return null;
		}

		/// <summary>
		/// Restriction elements also go through the non-Ограничения lookups. A short name that only
		/// an Ограничения entry has therefore gives null here.
		/// </summary>
		public static PreferenceOrRequirementInfo GetPreferenceOrRequirementInfo(requirementRestrictionType requirementType)
		{
			if (requirementType == null)
			{
				return null;
			}

			var преференцияИлиТребование = GetТребованиеИлиПреференция(requirementType.preferenseRequirementInfo?.shortName);
			if (преференцияИлиТребование is Преференции)
			{
				return new PreferenceInfo { Value = 0, Преференция = (Преференции)преференцияИлиТребование };
			}

			if (преференцияИлиТребование is Требования)
			{
				return new RequirementInfo
				{
					Content = requirementType.content,
					Требование = (Требования)преференцияИлиТребование,
				};
			}

			return null;
		}


		/// <summary>
		/// Dispatches on the runtime type: a boxed long goes to the code lookup and a string to the
		/// short-name lookup. Null, or any other type, falls through to null. That is how a missing
		/// preferenseRequirementInfo, read with ?., yields a null result rather than an exception.
		/// </summary>
		private static Enum GetТребованиеИлиПреференция(object codeOrShortName)
		{
			Enum требованиеИлиПреференция = null;
			if (codeOrShortName is long)
			{
				if (!TryParse((long)codeOrShortName, out требованиеИлиПреференция))
				{
					return null;
				}
			}
			else if (codeOrShortName is string)
			{
				if (!TryParse((string)codeOrShortName, out требованиеИлиПреференция))
				{
					return null;
				}
			}

			return требованиеИлиПреференция;
		}



		/// <summary>
		/// A preference takes its Value from prefValue when prefValueSpecified is set, and 0
		/// otherwise. A requirement gets null Content.
		/// </summary>
		public static PreferenceOrRequirementInfo GetPreferenceOrRequirementInfo(zfcs_preferenseType preferenseType, PreferenceMapMode mode)
		{
			if (preferenseType == null)
			{
				return null;
			}

			var преференцияИлиТребование = GetТребованиеИлиПреференция(preferenseType.Item);
			if (преференцияИлиТребование is Преференции)
			{
				return new PreferenceInfo
				{
					Value = preferenseType.prefValueSpecified ? (int)preferenseType.prefValue : 0,
					Преференция = (Преференции)преференцияИлиТребование,
				};
			}

			if (преференцияИлиТребование is Требования)
			{
				// This is the only requirement filtered, and only in Извещение mode. The
				// preferenseType overload has no mode and never filters it.
				if (mode == PreferenceMapMode.Извещение && (Требования)преференцияИлиТребование
					== Требования.ОУО_ИнвалидыИИнвалидыИОрганизации)
				{
					return null;
				}

				return new RequirementInfo
				{
					Content = null,
					Требование = (Требования)преференцияИлиТребование
				};
			}

			return null;
		}

		/// <summary>
		/// Matches the zfcs_preferenseType overload in ПГ mode, except that the short name comes
		/// from preferenseRequirementInfo rather than Item.
		/// </summary>
		public static PreferenceOrRequirementInfo GetPreferenceOrRequirementInfo(preferenseType preferenseType)
		{
			if (preferenseType == null)
			{
				return null;
			}

			var преференцияИлиТребование = GetТребованиеИлиПреференция(preferenseType.preferenseRequirementInfo?.shortName);
			if (преференцияИлиТребование is Преференции)
			{
				return new PreferenceInfo { Value = preferenseType.prefValueSpecified ? (int)preferenseType.prefValue : 0, Преференция = (Преференции)преференцияИлиТребование };
			}

			if (преференцияИлиТребование is Требования)
			{
				return new RequirementInfo
				{
					Content = null,
					Требование = (Требования)преференцияИлиТребование
				};
			}

			return null;
		}

		/// <summary>
		/// Checks only the actual code, never old codes. For a value missing from the map, the
		/// fallback entry from GetMappingInfo makes this test code 0.
		/// </summary>
		public static bool IsRestriction(Требования требования)
		{
			return restrictions.Contains(требования.GetMappingInfo().ActualCode);
		}

		/// <summary>
		/// Same actual-code check, for a preference.
		/// </summary>
		public static bool IsRestriction(Преференции преференции)
		{
			return restrictions.Contains(преференции.GetMappingInfo().ActualCode);
		}
	}
}
