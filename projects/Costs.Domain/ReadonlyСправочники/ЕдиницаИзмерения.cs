/*
 * Unit-of-measure entry keyed by a three-character КодОКЕИ. Every code assigned through the setter
 * or constructors is left-padded with zeros. Equality and hash use only the code. Ordering uses
 * the name, case-insensitively, so equal units can sort apart and different units can compare as
 * equal in order. Empty holds code "000", and IsEmpty tests for that padded code.
 */
using System;
using Mirivex.Clr;

namespace Costs.Domain.ReadonlyСправочники
{
    public class ЕдиницаИзмерения: IComparable<ЕдиницаИзмерения>
    {
# region КонстантыСправочника

        public static ЕдиницаИзмерения Упаковка = new ЕдиницаИзмерения(778, "Упаковка");
        public static ЕдиницаИзмерения Штука = new ЕдиницаИзмерения(796, "Штука");

        public static ЕдиницаИзмерения Empty { get; set; } = new ЕдиницаИзмерения("000", "");

#endregion

        #region Fields

        public virtual string Наименование { get; set; }

        public virtual string Сокращение { get; set; }

        private string кодОКЕИ = "000";

        public virtual string КодОКЕИ
        {
            // Padding only adds zeros on the left. A longer code is kept as is: "5" becomes "005"
            // and "1234" stays "1234".
            get { return кодОКЕИ; } set { кодОКЕИ = GetPaddedCode(value); }
        }

        #endregion

        #region Constructors

        public ЕдиницаИзмерения()
        {

        }

        public ЕдиницаИзмерения(string код, string наименование)
            : this()
        {
            Наименование = наименование;
            КодОКЕИ = код;
        }

        /// <summary>
        /// A null int formats as an empty string and so becomes "000".
        /// </summary>
        public ЕдиницаИзмерения(int? код, string наименование)
            : this(GetPaddedCode(string.Format("{0}", код)), наименование)
        {

        }

        #endregion Constructors

        public virtual int CompareTo(ЕдиницаИзмерения other)
        {
            return string.Compare(Наименование, other.Наименование, System.StringComparison.OrdinalIgnoreCase);
        }

        protected bool Equals(ЕдиницаИзмерения other)
        {
            return КодОКЕИ == other.КодОКЕИ;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match is required, so a subclass instance never equals a base instance
            // with the same code.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ЕдиницаИзмерения) obj);
        }

        public override int GetHashCode()
        {
            return (КодОКЕИ != null ? КодОКЕИ.GetHashCode() : 0);
        }

        public override string ToString()
        {
            return Наименование ?? "";
        }

        public static string GetPaddedCode(int code)
        {
            return GetPaddedCode(code.ToString());
        }

        public static string GetPaddedCode(string code)
        {
            // A null code is treated as empty, so it pads to "000".
            return code.NullAsEmpty().PadLeft(3, '0');
        }

        public virtual bool IsEmpty => this.КодОКЕИ == GetPaddedCode(null);
    }
}
