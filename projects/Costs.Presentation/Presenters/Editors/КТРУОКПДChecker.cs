/*
 * Checks ОКПД2 codes against the КТРУ search service. For each distinct code, it takes the code's
 * hierarchy from the current ОКПД2 dictionary and asks the search service for КТРУ entries within
 * the configured wait time. Each code then goes into one of the two collections of CheckResult.
 */
using Costs.ClientApi.Interfaces;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.Presenters.Editors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ClientApi.ExternalServices.Interfaces;

    internal class КТРУОКПДChecker
    {
        private IПоискКТРУService поискКТРУService;
        private TimeSpan waittime;
        private readonly IОкпд2Service _окпд2Service;

        public class CheckResult
        {
            public Dictionary<string, IList<КТРУ>> ОкпдsWithКтру = new Dictionary<string, IList<КТРУ>>();
            public List<string> ОкпдsCheckFailed = new List<string>();
        }

        public КТРУОКПДChecker(IПоискКТРУService поискКТРУService, TimeSpan waittime, IОкпд2Service окпд2Service)
        {
            this.поискКТРУService = поискКТРУService;
            this.waittime = waittime;
            _окпд2Service = окпд2Service;
        }

        public CheckResult ValidateКодыОкпд2ВКтру(IEnumerable<string> codes)
        {
            var result = new CheckResult();
            // Distinct uses plain string equality, so a repeated code is looked up once and
            // Dictionary.Add below never meets a duplicate key.
            foreach (var code in codes.Distinct())
            {
                var иерархия = _окпд2Service.Actual.GetИерархия(code);
                var списокКтру = поискКТРУService.FindКТРУByОКПД2(иерархия, waittime);
                // Only a null list counts as a failed check. An empty list is a successful lookup
                // that found no КТРУ and is stored as such.
                if (списокКтру == null)
                    result.ОкпдsCheckFailed.Add(code);
                else
                    result.ОкпдsWithКтру.Add(code, списокКтру);
            }
            return result;
        }
    }
}
