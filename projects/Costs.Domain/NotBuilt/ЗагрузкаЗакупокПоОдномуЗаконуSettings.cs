/*
 * Holds load options: two switches and the set of purchase parts to overwrite. Fetch is derived
 * and is true when either switch is set.
 */
namespace Costs.Domain
{
    public struct ЗагрузкаЗакупокПоОдномуЗаконуSettings
    {
        public bool Create { get; set; }
        public bool Sids { get; set; }
        public PurchasePart PartsToOverwrite { get; set; }

        public bool Fetch
        {
            get { return (Sids || Create); }
        }

        public override string ToString()
        {
            return string.Format("Create:{0} Sids:{1} PartsToOverwrite:{2}",Create, Sids,PartsToOverwrite);
        }
    }
}
