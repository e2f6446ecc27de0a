/*
 * Ownership-form directory element compared by code alone; Актуален is fixed at true, so no entry
 * is ever ranked as inactive.
 */
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
    public class ФормаСобственности : IЭлементСправочника
    {
        public string Код { get; set; }

        public string Описание { get; set; }

        public string КодРодителя { get; set; }

        public bool Актуален => true;

        #region Object overrides
        /// <summary>
        /// Returns the description, which may be null.
        /// </summary>
        public override string ToString()
        {
            return this.Описание;
        }

        protected bool Equals(ФормаСобственности other)
        {
            // string.Equals here is ordinal and case-sensitive, so "12" and "12 " differ.
            return string.Equals(Код, other.Код);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            // Requires the exact same runtime type.
            if (obj.GetType() != this.GetType()) { return false; }
            return Equals((ФормаСобственности) obj);
        }

        public override int GetHashCode()
        {
            // Null codes hash to 0, matching Equals treating two null codes as equal.
            return Код == null ? 0 : Код.GetHashCode();
        }
        #endregion
    }
}
