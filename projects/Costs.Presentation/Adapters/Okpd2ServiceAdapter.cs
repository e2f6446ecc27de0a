/*
 * Adapter that checks OKPD2 codes against the directory from the OKPD2 service, loaded lazily.
 */
using Costs.Decree.Dictionary.Interfaces;
using Costs.Decree.Interfaces;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.Adapters
{
    public class Okpd2ServiceAdapter : IOkpd2ServiceAdapter
    {
        private readonly IОкпд2Service _окпд2Service;
        private IПростойСправочник _окпд2;

        public Okpd2ServiceAdapter(IОкпд2Service окпд2Service)
        {
            _окпд2Service = окпд2Service;
        }

        public bool IsOkpd2Actual(string code)
        {
            // The directory reference is fetched on the first call and reused afterwards, so the
            // service's All property is read at most once per adapter.
            if (_окпд2 is null) _окпд2 = _окпд2Service.All;
            return _окпд2.Contains(code);
        }
    }
}
