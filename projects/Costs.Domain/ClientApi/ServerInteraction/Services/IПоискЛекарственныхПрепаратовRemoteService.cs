/*
 * Declares the contract for querying drug records remotely; each method takes its criteria as one
 * argument and returns a list, of drug DTOs or, for actual-revision checks, of revision info.
 */
using System.Collections.Generic;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Statistic;

namespace Costs.ClientApi.ServerInteraction.Services
{
	public interface IПоискЛекарственныхПрепаратовRemoteService
	{
		#region Поиск
		IList<ЛекарственныйПрепаратDto> Search(ЛекарственныеПрепаратыArgs args);

		IList<ЛекарственныйПрепаратDto> SearchAggregated(ЛекарственныеПрепаратыArgs args);
		#endregion

		#region Получить перечень препаратов с указанными ревизиями
		IList<ЛекарственныйПрепаратDto> GetExactRevision(List<ЛекарственныйПрепаратKey> drugsCodes);
		
		/// <summary>
		/// Takes the same key list as GetExactRevision but returns revision info instead of drug
		/// DTOs.
		/// </summary>
		IList<ActualRevisionInfo> GetActualRevision(List<ЛекарственныйПрепаратKey> drugsCodes);
		#endregion

		/// <summary>
		/// Получить перечень МНН с актуальными признаками без ТН по списку кодов
		/// </summary>
		IList<ЛекарственныйПрепаратDto> GetDrugsWithoutTnByCode(GetDrugsWithoutTnByCodeArgs getDrugsWithoutTnByCodeArgs);
	}
}
