/*
 * Standard contract entry, compared by its identifier and its OKPD code list.
 */
using System.Collections.Generic;
using Mirivex.Clr;

namespace Costs.Domain.ReadonlyСправочники
{
    public class ТиповойКонтракт
    {
        public string StandardContractId { get; set; }

        public string Number { get; set; }

        public List<string> OKPDs { get; set; }

        public List<string> ExcludedOKPDs { get; set; }

        public string GetSearchUrl()
        {
            // StandardContractId is inserted into a fixed search address as is, with no encoding.
            return string.Format("http://zakupki.gov.ru/epz/btk/card/common-info.html?standardContractId={0}", StandardContractId);
        }

        protected bool Equals(ТиповойКонтракт other)
        {
            // Number and ExcludedOKPDs take no part in equality.
            return string.Equals(StandardContractId, other.StandardContractId)
                && Equaler.CollectionsEquivalent(OKPDs, other.OKPDs);
        }

        public override int GetHashCode()
        {
            // The hash uses only the identifier, which equal instances always share, so it stays
            // consistent with Equals.
            return StandardContractId != null ? StandardContractId.GetHashCode() : 0;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An instance of a derived type never equals a base instance, even with the same data.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ТиповойКонтракт)obj);
        }
    }
}
