/*
 * Returns true for a medicine code, false for a non-medicine code, and null when the code alone
 * cannot decide. It only applies to ФЗ_223 with the ОКПД2 classifier; anything else returns false.
 */
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ЛекарственныеПрепараты {
    /// <summary>
    /// Определяет является ли ОКПД2 лекарственных препаратом
    /// </summary>
    public static class ЛекарственныйПрепаратОкпд2Helper {
        public static bool? ЭтоКодЛекарства(string okpd2, КлассификаторКода классификаторКода, Закон? закон) {
            if (закон != Закон.ФЗ_223 || классификаторКода != КлассификаторКода.ОКПД2 || okpd2 == null) {
                return false;
            }

            // Only the exact code "21" is matched here; longer codes fall through to the prefix
            // checks.
            if (okpd2 == "21") {
                return true;
            }

            if (okpd2.StartsWith("21.20.10.231")) {
                return null;
            }

            if (okpd2.StartsWith("21.20.1") ||
                okpd2.StartsWith("21.20.21") ||
                okpd2.StartsWith("21.20.22")) {
                return true;
            }

            if (okpd2.StartsWith("21.20.23") ||
                okpd2.StartsWith("21.20.24") ||
                okpd2.StartsWith("21.20.9") ||
                okpd2.StartsWith("21.10.5")) {
                return null;
            }

            // For example, "21.10.1" matches no prefix above and gives false.
            return false;
        }
    }
}
