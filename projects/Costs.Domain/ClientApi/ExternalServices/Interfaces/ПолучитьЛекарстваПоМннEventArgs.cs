/*
 * Event arguments that pair a GetDrugsWithoutTnByCodeArgs instance, created once and read-only,
 * with a settable result list that stays null until filled.
 */
using System.Collections.Generic;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
	public class ПолучитьЛекарстваПоМннEventArgs : System.EventArgs
	{
		public IList<ЛекарственныйПрепаратDto> ЛекарственныйПрепаратResultList { get; set; } = null;
		public GetDrugsWithoutTnByCodeArgs GetDrugsWithoutTnByCodeArgs { get; } = new GetDrugsWithoutTnByCodeArgs();
    }
}
