/*
 * Keeps one decree's data, read once in the constructor from an embedded reader, and checks OKPD2
 * and KTRU codes against it. Both CheckDecree overloads build a new
 * ПостановлениеCheckerCommonLogic and hand it Data, which is the only state and stays unchanged
 * after construction. The obsolete members turn a CheckDecree result into a bool or a comment
 * string, or read the revision list directly for a date-range test and the last revision's start.
 */
using System;
using System.Linq;
using Costs.Decree;
using Costs.Decree.Models;
using JetBrains.Annotations;

namespace Costs.Decree.Постановления.Постановление688
{
	[PublicAPI]
	public class Постановление688п1р2 : IПостановлениеChecker, IИменованноеПостановление
	{
		public Guid Guid => Data.Guid;

		public string ИмяПостановления => Data.ИмяПостановления;

		public КодПостановления УсловныйКод => Data.УсловныйКод;

		public ЗаконEnum Закон => Data.Закон;

		public DecreeInfoData Data { get; }

		public DecreeInfo GetDecreeInfo() => Data.Map();

		/// <summary>
		/// Selects the first revision, in list order, with the given Guid; FirstOrDefault returns
		/// no match instead of throwing.
		/// </summary>
		public DecreeRevisionInfo GetRevisionInfo(Guid guid) => Data.РедакцииПостановлений
			.FirstOrDefault(x => x.Guid == guid).Map();

		public Постановление688п1р2()
		{
			Data = EmbeddedDataReaderПостановления.ReadПостановление688п1р2Embedded();
		}

		[Obsolete]
		public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date,
			ЗаконEnum закон = ЗаконEnum.НеУказан)
		{
			// Implicit DateTime to DateTimeOffset conversion carries the date into CheckDecree.
			var checkResult = CheckDecree(код, date, закон);
			if (checkResult == null)
				return false;
			// A date before the matched revision begins returns false, whatever UnderDecree says.
			if (date < checkResult.RevisionInfo.From)
				return false;
			return checkResult.UnderDecree;
		}
		
		[Obsolete]
		public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан) =>
			Data.РедакцииПостановлений
				.Any(x => (x.From == null || x.From <= date) && (x.To == null || date < x.To));

		/// <summary>
		/// Takes the list's last entry; a null From returns the current UTC time, and Last throws
		/// on an empty list.
		/// </summary>
		[Obsolete] public DateTime GetДатаПоследнейРедакции() =>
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
			// Evaluates at the current UTC time only.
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
		
		public DecreeKtruCheckResult CheckDecree( DecreeKtru code,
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
