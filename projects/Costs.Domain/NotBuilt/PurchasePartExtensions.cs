/*
 * Reads and sets bits of a PurchasePart flags value, so that several purchase parts can be
 * selected in one value.
 */
namespace Costs.Domain
{
    public static class PurchasePartExtensions
    {
        public static bool ВыбраноИсполнение(this PurchasePart parts)
        {
            // HasFlag is true only when every bit of the given member is also set in parts.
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

        public static PurchasePart AddParts(this PurchasePart parts, bool извещение, bool проведение, bool контракт, bool исполнение)
        {
            // Flags are OR-ed into a local copy, and the result is returned. A false argument
            // never clears a bit that is already set, so adding only контракт to Извещение keeps
            // both.
            var result = parts;
            if (извещение)
                result |= PurchasePart.Извещение;
            if (проведение)
                result |= PurchasePart.Проведение;
            if (контракт)
                result |= PurchasePart.Контракт;
            if (исполнение)
                result |= PurchasePart.Исполнение;
            return result;
        }
    }
}
