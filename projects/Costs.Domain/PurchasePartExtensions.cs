/*
 * Extension helpers over the PurchasePart flags value. Four checks test whether one part bit is
 * set, and AddParts sets extra bits.
 */
namespace Costs.Domain
{
   
    public static class PurchasePartExtensions
    {

        public static bool ВыбраноИсполнение(this PurchasePart parts)
        {
            return parts.HasFlag(PurchasePart.Исполнение);
        }

        public static bool ВыбраноПроведение(this PurchasePart parts)
        {
            return parts.HasFlag(PurchasePart.Проведение);
        }

        public static bool ВыбраноИзвещение(this PurchasePart parts)
        {
            return parts.HasFlag(PurchasePart.Извещение);
        }

        public static bool ВыбранКонтракт(this PurchasePart parts)
        {
            return parts.HasFlag(PurchasePart.Контракт);
        }

        /// <summary>
        /// Only ORs bits in, so a false argument never clears a part already present; a value
        /// holding only Извещение, passed with контракт true, comes back holding Извещение and
        /// Контракт.
        /// </summary>
        public static PurchasePart AddParts(this PurchasePart parts,
                                            bool извещение,
                                            bool проведение,
                                            bool контракт,
                                            bool исполнение)
        {
            // The enum is a value type, so this local copy leaves the caller's variable unchanged,
            // and callers must use the returned value.
            var purchasePart = parts;
            if (извещение)
                purchasePart |= PurchasePart.Извещение;
            if (проведение)
                purchasePart |= PurchasePart.Проведение;
            if (контракт)
                purchasePart |= PurchasePart.Контракт;
            if (исполнение)
                purchasePart |= PurchasePart.Исполнение;
            return purchasePart;

        }
    }
}
