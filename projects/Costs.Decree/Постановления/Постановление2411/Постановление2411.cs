/*
 * Loads one decree's data once, in the constructor, from an embedded reader, then answers code
 * checks against it. Each check creates a new ПостановлениеCheckerCommonLogic and passes it Data,
 * which is never reassigned, so calls share no other state. The obsolete members adapt older
 * DateTime-based calls onto CheckDecree and reduce its result to a bool or a formatted string.
 */
using System;
using System.Linq;
using Costs.Decree;
using Costs.Decree.Models;
using JetBrains.Annotations;

namespace Costs.Decree.Постановления.Постановление2411
{
	[PublicAPI]
	public class Постановление2411 : IПостановлениеChecker, IИменованноеПостановление
	{
		public Guid Guid => Data.Guid;

		public string ИмяПостановления => Data.ИмяПостановления;

		public КодПостановления УсловныйКод => Data.УсловныйКод;

		public ЗаконEnum Закон => Data.Закон;

		public DecreeInfoData Data { get; }

		public DecreeInfo GetDecreeInfo() => Data.Map();

		/// <summary>
		/// Takes the first revision, in list order, whose Guid equals the argument; FirstOrDefault
		/// does not throw when none matches.
		/// </summary>
		public DecreeRevisionInfo GetRevisionInfo(Guid guid) => Data.РедакцииПостановлений
			.FirstOrDefault(x => x.Guid == guid).Map();

		public Постановление2411()
		{
			Data = EmbeddedDataReaderПостановления.ReadПостановление2411Embedded();
		}

		[Obsolete]
		public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date,
			ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// The DateTime argument converts implicitly to DateTimeOffset for CheckDecree.
			var checkResult = CheckDecree(код, date, закон);
			if (checkResult == null)
				return false;
			// A date earlier than the matched revision's start yields false even when a result
			// exists.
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

		[Obsolete]
		public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// The comment always reflects the current UTC moment, not a caller-chosen date.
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
