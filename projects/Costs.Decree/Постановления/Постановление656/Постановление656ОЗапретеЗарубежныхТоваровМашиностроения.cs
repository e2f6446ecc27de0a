/*
 * Wraps one decree's data, read from an embedded resource in the constructor, and checks OKPD2 and
 * KTRU codes against it. Each CheckDecree call builds a fresh ПостановлениеCheckerCommonLogic and
 * passes it Data, which is set once and never changed, so no state carries from one call to the
 * next. The obsolete members adapt DateTime-based calls: they run CheckDecree, then collapse its
 * result to a bool or a comment, or they read the revision list directly.
 */
using System;
using System.Linq;
using Costs.Decree;
using Costs.Decree.Models;
using JetBrains.Annotations;

namespace Costs.Decree.Постановления.Постановление656
{
	[PublicAPI]
	public class Постановление656ОЗапретеЗарубежныхТоваровМашиностроения : IПостановлениеChecker, IИменованноеПостановление
	{
		public Guid Guid => Data.Guid;

		public string ИмяПостановления => Data.ИмяПостановления;

		public КодПостановления УсловныйКод => Data.УсловныйКод;

		public ЗаконEnum Закон => Data.Закон;

		public DecreeInfoData Data { get; } 

		public DecreeInfo GetDecreeInfo() => Data.Map();

		/// <summary>
		/// Returns the mapped first revision with a matching Guid; FirstOrDefault does not throw
		/// when none matches.
		/// </summary>
		public DecreeRevisionInfo GetRevisionInfo(Guid guid) => Data.РедакцииПостановлений
			.FirstOrDefault(x => x.Guid == guid).Map();

		public Постановление656ОЗапретеЗарубежныхТоваровМашиностроения()
		{
			Data = EmbeddedDataReaderПостановления.ReadПостановление656Embedded();
		}

		[Obsolete]
		/// <summary>
		/// Вариант перегрузки метода с параметрами как в Смете
		/// </summary>
		/// <param name="код"></param>
		/// <param name="date"></param>
		/// <param name="закон"></param>
		/// <returns></returns>
		public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date,
			ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// The DateTime parameter becomes a DateTimeOffset through the implicit conversion.
			var checkResult = CheckDecree(код, date, закон);
			if (checkResult == null)
				return false;
			// A result whose revision starts after the date does not count as under the decree.
			if (date < checkResult.RevisionInfo.From)
				return false;
			return checkResult.UnderDecree;
		}
		
		[Obsolete]
		public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан) =>
			Data.РедакцииПостановлений
				.Any(x => (x.From == null || x.From <= date) && (x.To == null || date < x.To));

		/// <summary>
		/// Uses the last revision by list position; when its From is null, returns the current UTC
		/// time, and an empty list throws.
		/// </summary>
		[Obsolete] public DateTime GetДатаПоследнейРедакции() =>
			Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;

		[Obsolete] public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// Always checks as of now in UTC.
			var date = DateTime.UtcNow;
			var checkResult = CheckDecree(код, date, закон);
			if (checkResult == null)
				return string.Empty;
			return ФорматтерКомментариевПостановления.FormatMatchedComment(checkResult.MatchedComments);
		}

		public DecreeCheckResult CheckDecree(
			КодОкпд2 code,
			DateTimeOffset at,
			ЗаконEnum law = ЗаконEnum.НеУказан)
			=> new ПостановлениеCheckerCommonLogic()
				.CheckDecree(Data, code, at, law);
		
		public DecreeKtruCheckResult CheckDecree(
			 DecreeKtru code,
			 DateTimeOffset at,
			 ЗаконEnum law = ЗаконEnum.НеУказан)
			=> new ПостановлениеCheckerCommonLogic()
				.CheckKtruDecree(Data, code, at, law);

		public РекомендацияПоПостановлению GetRecommendations()
		{
			return Data.РекомендацияПоПостановлению;
		}
	}
}
