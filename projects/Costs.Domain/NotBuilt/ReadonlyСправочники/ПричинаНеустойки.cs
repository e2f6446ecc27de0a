/*
 * Represents a penalty reason with a code, name, penalty type and actuality flag, and exposes them
 * again under the reference-element names Код, Описание and Актуален. Its parent code is always
 * empty, so the list is flat. Equality and hashing cover all four stored fields.
 */
using Costs.Decree.Dictionary.Interfaces;
using System;

namespace Costs.Domain.ReadonlyСправочники
{
	public class ПричинаНеустойки : IЭлементСправочника
	{
		public string Code { get; set; }
		public string Name { get; set; }
		public ТипНеустойки ТипНеустойки { get; set; }
		public bool Actual { get; set; }
		public bool Актуален { get { return Actual; } set { Actual = value; } }

		public override string ToString()
		{
			return Name;
		}

		protected bool Equals(ПричинаНеустойки other)
		{
			return string.Equals(Code, other.Code) && string.Equals(Name, other.Name) && ТипНеустойки == other.ТипНеустойки && Actual.Equals(other.Actual);
		}
		public override bool Equals(object obj)
		{
			if (obj is null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ПричинаНеустойки)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				var hashCode = (Code != null ? Code.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (int)ТипНеустойки;
				hashCode = (hashCode * 397) ^ Actual.GetHashCode();
				return hashCode;
			}
		}

		/// <summary>
		/// Parses Code as an integer and casts it to the enum, so "12" yields the value 12 whether
		/// or not the enum names it. Null or non-numeric codes throw ArgumentException with the
		/// code in the message.
		/// </summary>
		public КодПоказателяНеустойки ToКодПоказателя()
		{
			if (Int32.TryParse(Code, out int intCode))
			{
				return (КодПоказателяНеустойки)intCode;
			}
			throw new ArgumentException("Не найден код показателя неустойки для кода причины неустойки '" + Code + "'");
		}

		public string Код { get { return Code; } }

		public string Описание { get { return Name; } }

		public string КодРодителя { get { return string.Empty; } }
	}
}
