/*
 * Reads one decree's data once in the constructor from an embedded reader and answers OKPD2 and
 * KTRU checks against it through a fresh ПостановлениеCheckerCommonLogic per call. Data is private
 * here, so outside code reaches it only through the mapped DecreeInfo, revision info and
 * recommendations. The obsolete bool check decides by the matched code's match type rather than by
 * UnderDecree.
 */
using System;
using System.Linq;
using Costs.Decree;
using Costs.Decree.Models;
using JetBrains.Annotations;

namespace Costs.Decree.Постановления.Постановление616эл
{
	[PublicAPI]
	public class Постановление616эл : IПостановлениеChecker, IИменованноеПостановление
	{
		public Guid Guid => Data.Guid;

		/// <summary>
		/// Private, read-only after construction; every member reads it.
		/// </summary>
		private DecreeInfoData Data { get; }

		public string ИмяПостановления => Data.ИмяПостановления;

		public КодПостановления УсловныйКод => Data.УсловныйКод;

		public ЗаконEnum Закон => Data.Закон;

		public DecreeInfo GetDecreeInfo() => Data.Map();

		/// <summary>
		/// First revision with the given Guid in list order; FirstOrDefault does not throw on no
		/// match.
		/// </summary>
		public DecreeRevisionInfo GetRevisionInfo(Guid guid) => Data.РедакцииПостановлений
			.FirstOrDefault(x => x.Guid == guid).Map();

		public Постановление616эл()
		{
			Data = EmbeddedDataReaderПостановления.ReadПостановление616ЭлEmbedded();
		}

		[Obsolete]
		public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date,
			ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			var checkResult = CheckDecree(код, date, закон);
			if (checkResult == null)
				return false;
			// Dates before the matched revision's start return false.
			if (date < checkResult.RevisionInfo.From)
				return false;
			// True only when a matched code exists and its MatchType is Included; a null
			// MatchedCode gives false.
			return checkResult?.MatchedCode?.MatchType == CodeMatchTypeEnum.Included;
		}

		[Obsolete]
		public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан) =>
			Data.РедакцииПостановлений
				.Any(x => (x.From == null || x.From <= date) && (x.To == null || date < x.To));

		[Obsolete]
		public DateTime GetДатаПоследнейРедакции() =>
			Data.РедакцииПостановлений.Last().From?.DateTime ?? DateTime.UtcNow;

		[Obsolete]
		public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// The comment is computed for the current UTC moment.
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
