/*
 * A penalty-reason catalogue item with English-named storage properties. The IЭлементСправочника
 * members are mapped onto those properties, so both name sets read and write the same data. It can
 * convert its code into a penalty indicator code.
 */
using System;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Extensions;

namespace Costs.Domain.ReadonlyСправочники
{
    public class ПричинаНеустойки : IЭлементСправочника
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public ТипНеустойки ТипНеустойки { get; set; }
        public bool Actual { get; set; }

        public override string ToString()
        {
            return Name;
        }

        protected bool Equals(ПричинаНеустойки other)
        {
            // All four fields take part, so the same code with a different Actual flag is not
            // equal.
            return string.Equals(Code, other.Code) && string.Equals(Name, other.Name) && ТипНеустойки == other.ТипНеустойки && Actual.Equals(other.Actual);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ПричинаНеустойки)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Code != null ? Code.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                // The enum is hashed through its integer value.
                hashCode = (hashCode * 397) ^ (int)ТипНеустойки;
                hashCode = (hashCode * 397) ^ Actual.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Code "3" parses to 3 and is cast to КодПоказателяНеустойки. The cast does not check that
        /// 3 is a defined member. Non-numeric or empty codes throw ArgumentException.
        /// </summary>
        public КодПоказателяНеустойки ToКодПоказателя()
        {
            if (int.TryParse(Code, out var code)) { return (КодПоказателяНеустойки)code; }

            throw new ArgumentException($"Не найден код показателя неустойки для кода причины неустойки '{Code}'");
        }

        #region IЭлементСправочника
        public string Код => Code;
        public bool Актуален
        {
            // Writing Актуален changes Actual, so the change also affects Equals and GetHashCode.
            get { return Actual; }
            set { Actual = value; }
        }

        public string Описание => Name;

        /// <summary>
        /// An empty string rather than null marks the item as top-level.
        /// </summary>
        public string КодРодителя => String.Empty;
        #endregion
    }
}
