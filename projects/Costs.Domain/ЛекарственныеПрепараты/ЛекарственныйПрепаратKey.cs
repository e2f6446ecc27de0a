/*
 * A value key made of a medicine's external МНН and ТН codes. Both factories accept null and then
 * return a key with both codes null. Equals and GetHashCode both use the two codes, so keys built
 * from different medicine objects with the same codes match in dictionaries and grouping.
 */
using System;
using Mirivex.Clr;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ЛекарственныеПрепараты {
    public class ЛекарственныйПрепаратKey {
        public static ЛекарственныйПрепаратKey FromЛекарственныйПрепарат(ЛекарственныйПрепаратBase лп) {
            return new ЛекарственныйПрепаратKey {
                ВнешнийКодТН = лп?.ВнешнийКодТН,
                ВнешнийКодМНН = лп?.ВнешнийКодМНН
            };
        }

        /// <summary>
        /// Overload for ЛекарственныйПрепарат4Контракт that reads the same two codes.
        /// </summary>
        public static ЛекарственныйПрепаратKey FromЛекарственныйПрепарат(ЛекарственныйПрепарат4Контракт лп) {
            return new ЛекарственныйПрепаратKey {
                ВнешнийКодТН = лп?.ВнешнийКодТН,
                ВнешнийКодМНН = лп?.ВнешнийКодМНН
            };
        }

        public string ВнешнийКодМНН { get; set; }
        public string ВнешнийКодТН { get; set; }

        /// <summary>
        /// Both codes must contain non-whitespace text. Equality still compares exact strings, so
        /// keys with "" and with null codes differ, even though neither is Filled.
        /// </summary>
        public bool Filled => !string.IsNullOrWhiteSpace(ВнешнийКодМНН) && !string.IsNullOrWhiteSpace(ВнешнийКодТН);

        protected bool Equals(ЛекарственныйПрепаратKey other) {
            // The static string.Equals is an ordinal, case-sensitive comparison, and two null
            // codes count as equal.
            return string.Equals(ВнешнийКодМНН, other.ВнешнийКодМНН) && string.Equals(ВнешнийКодТН, other.ВнешнийКодТН);
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) {
                return false;
            }

            if (ReferenceEquals(this, obj)) {
                return true;
            }

            if (obj.GetType() != GetType()) {
                return false;
            }

            return Equals((ЛекарственныйПрепаратKey)obj);
        }

        public override int GetHashCode() {
            unchecked {
                // Null codes contribute 0, so a key with both codes null hashes to 0. The 397
                // multiplier keeps the order of the codes significant when combining them.
                return ((ВнешнийКодМНН != null ? ВнешнийКодМНН.GetHashCode() : 0) * 397)
                    ^ (ВнешнийКодТН != null ? ВнешнийКодТН.GetHashCode() : 0);
            }
        }
    }
}
