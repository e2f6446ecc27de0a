/*
 * Implements the drug lookup interface with no data source behind it, so searches, revision
 * lookups and code lookups ignore their arguments entirely.
 */
using System.Collections.Generic;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.ClientApi.Interfaces;

namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Every method returns a new empty list, never null, so callers see no drugs found.
    /// </summary>
    public class DummyЛекарственныйПрепаратExternalService : IЛекарственныйПрепаратExternalService
    {
        public List<ЛекарственныйПрепаратDto> Search(ЛекарственныеПрепаратыArgs args)
        {
            return new List<ЛекарственныйПрепаратDto>();
        }
        
        /// <summary>
        /// The key list is never read, so null, empty or duplicate keys give the same result as any
        /// other input.
        /// </summary>
        public List<ЛекарственныйПрепаратDto> GetExactRevision(List<ЛекарственныйПрепаратKey> уточнить)
        {
            return new List<ЛекарственныйПрепаратDto>();
        }

        public List<ЛекарственныйПрепаратDto> GetActualRevision(List<ЛекарственныйПрепаратKey> drugCodes)
        {
            return new List<ЛекарственныйПрепаратDto>();
        }

        /// <summary>
        /// The aggregated search reads its arguments no more than the plain search does.
        /// </summary>
        public List<ЛекарственныйПрепаратDto> SearchAggregated(ЛекарственныеПрепаратыArgs args) => new List<ЛекарственныйПрепаратDto>();

        public List<ЛекарственныйПрепаратDto> GetDrugsWithoutTnByCode(GetDrugsWithoutTnByCodeArgs args) => new List<ЛекарственныйПрепаратDto>();
    }
}
