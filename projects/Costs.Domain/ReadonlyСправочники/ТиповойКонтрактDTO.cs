/*
 * Transfer shape of a standard contract; its exclusion list is named ExcludedOkpd2Codes.
 */
using System.Collections.Generic;


namespace Costs.Domain.ReadonlyСправочники
{
    public class ТиповойКонтрактDTO
    {
        public string StandardContractId { get; set; }

        public string Number { get; set; }

        public List<string> OKPDs { get; set; }

        public List<string> ExcludedOkpd2Codes { get; set; }
    }
}
