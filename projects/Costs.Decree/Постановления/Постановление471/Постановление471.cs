/*
 * Holds one decree's data, read once in the constructor through an embedded reader, and checks
 * OKPD2 and KTRU codes against it. Each CheckDecree overload creates a new
 * ПостановлениеCheckerCommonLogic and passes it Data, so the read-only Data property is the only
 * shared state. The obsolete members turn a check result into a bool or a formatted comment, or
 * read the revision list directly for date windows and the last revision's start.
 */
using System;
using System.Linq;
using Costs.Decree;
using Costs.Decree.Models;
using JetBrains.Annotations;

namespace Costs.Decree.Постановления.Постановление471
{
	[PublicAPI]
	public class Постановление471 : IПостановлениеChecker, IИменованноеПостановление
	{
		public Guid Guid => Data.Guid;

		public string ИмяПостановления => Data.ИмяПостановления;

		public КодПостановления УсловныйКод => Data.УсловныйКод;

		public ЗаконEnum Закон => Data.Закон;

		public DecreeInfoData Data { get; } 

		public DecreeInfo GetDecreeInfo() => Data.Map();

		/// <summary>
		/// Matches on revision Guid and takes the first hit in list order; FirstOrDefault returns
		/// no match without throwing.
		/// </summary>
		public DecreeRevisionInfo GetRevisionInfo(Guid guid) => Data.РедакцииПостановлений
			.FirstOrDefault(x => x.Guid == guid).Map();

		public Постановление471()
		{
			Data = EmbeddedDataReaderПостановления.ReadПостановление471Embedded();
		}

		[Obsolete]
		public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date,
			ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// The DateTime is implicitly converted to DateTimeOffset to reach CheckDecree.
			var checkResult = CheckDecree(код, date, закон);
			if (checkResult == null)
				return false;
			// Rejects dates earlier than the start of the matched revision.
			if (date < checkResult.RevisionInfo.From)
				return false;
			return checkResult.UnderDecree;
		}

		[Obsolete]
		public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан) =>
			Data.РедакцииПостановлений
				.Any(x => (x.From == null || x.From <= date) && (x.To == null || date < x.To));

		[Obsolete]
		public DateTime GetДатаПоследнейРедакции() =>
			Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;

		/// <summary>
		/// Вариант перегрузки метода с параметрами как в Смете
		/// </summary>
		/// <param name="код"></param>
		/// <param name="закон"></param>
		/// <returns></returns>
		[Obsolete]
		public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// Uses the current UTC time rather than any caller date.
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
