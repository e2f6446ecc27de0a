/*
 * Wraps a single decree's data, read from an embedded resource when the object is constructed, and
 * checks OKPD2 and KTRU codes against it. Every check builds a fresh
 * ПостановлениеCheckerCommonLogic and gives it Data. Data is the only state and is set once. The
 * obsolete members route older calls through CheckDecree and turn its result into a bool, a date
 * or a comment string.
 */
using System;
using System.Linq;
using Costs.Decree;
using Costs.Decree.Models;
using JetBrains.Annotations;

namespace Costs.Decree.Постановления.Постановление40р
{
	[PublicAPI]
	public class Постановление40р : IПостановлениеChecker, IИменованноеПостановление
	{
		public Guid Guid => Data.Guid;

		public string ИмяПостановления => Data.ИмяПостановления;

		public КодПостановления УсловныйКод => Data.УсловныйКод;

		public ЗаконEnum Закон => Data.Закон;

		public DecreeInfoData Data { get; } 

		public DecreeInfo GetDecreeInfo() => Data.Map();

		/// <summary>
		/// Unlike a FirstOrDefault lookup, First throws InvalidOperationException when no revision
		/// has this Guid, so callers must pass a Guid that exists in Data.
		/// </summary>
		public DecreeRevisionInfo GetRevisionInfo(Guid guid) => Data.РедакцииПостановлений
			.First(x => x.Guid == guid).Map();

		public Постановление40р()
		{
			Data = EmbeddedDataReaderПостановления.ReadПостановление40рEmbedded();
		}

		[Obsolete]
		public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date,
			ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// Passing a DateTime where DateTimeOffset is expected relies on the implicit
			// conversion.
			var checkResult = CheckDecree(код, date, закон);
			if (checkResult == null)
				return false;
			// Rejects dates that fall before the start of the revision the check matched.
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
			// Fixed to the current UTC time.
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
