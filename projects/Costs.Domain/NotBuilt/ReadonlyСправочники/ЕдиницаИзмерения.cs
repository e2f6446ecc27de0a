/*
 * Models a unit of measure keyed by a code that is left-padded with zeros to at least three
 * characters, whether it is set through the property or through either constructor. Equality and
 * hashing use only that code, while CompareTo orders by name ignoring case. Two units with one
 * code but different names are therefore equal, yet they may sort apart. Static instances provide
 * two common units and an empty unit whose code is "000".
 */
#region

using Costs.Decree.Dictionary.Interfaces;
using Mirivex.Clr;
using System;

#endregion

namespace Costs.Domain.ReadonlyСправочники
{
	public class ЕдиницаИзмерения : IComparable<ЕдиницаИзмерения>
	{
		private string кодОКЕИ = "000";

		public ЕдиницаИзмерения()
		{
		}

		public ЕдиницаИзмерения(string код, string наименование) : this()
		{
			Наименование = наименование;
			КодОКЕИ = код;
		}

		/// <summary>
		/// A null code formats as an empty string and pads to "000"; 5 becomes "005".
		/// </summary>
		public ЕдиницаИзмерения(int? код, string наименование)
			: this(GetPaddedCode(string.Format("{0}", код)), наименование)
		{
		}

		public virtual string Наименование { get; set; }

		public virtual string Сокращение { get; set; }

		public virtual string КодОКЕИ
		{
			get { return кодОКЕИ; }
			set { кодОКЕИ = GetPaddedCode(value); }
		}

		public virtual int CompareTo(ЕдиницаИзмерения other)
		{
			return string.Compare(Наименование, other.Наименование, StringComparison.OrdinalIgnoreCase);
		}

		protected bool Equals(ЕдиницаИзмерения other)
		{
			return КодОКЕИ == other.КодОКЕИ;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ЕдиницаИзмерения)obj);
		}

		public override int GetHashCode()
		{
			return КодОКЕИ.GetHashCode();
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
			// PadLeft only lengthens: "5" becomes "005", while "1234" stays as it is.
			return code.NullAsEmpty().PadLeft(3, '0');
		}

		public static ЕдиницаИзмерения Упаковка = new ЕдиницаИзмерения(778, "Упаковка");
		public static ЕдиницаИзмерения Штука = new ЕдиницаИзмерения(796, "Штука");
		public static ЕдиницаИзмерения Empty { get; set; } = new ЕдиницаИзмерения("000", "");
		/// <summary>
		/// Compares the code with the padded form of null rather than with a literal.
		/// </summary>
		public virtual bool IsEmpty => КодОКЕИ == GetPaddedCode((string)null);
	}
}
