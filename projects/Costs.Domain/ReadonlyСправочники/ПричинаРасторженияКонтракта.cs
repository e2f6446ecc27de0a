/*
 * Represents a contract-termination reason as a flat reference element with two document lists,
 * Documents and ReparationsDocuments. Each list is created once with the object and exposed for
 * callers to fill. The reason's code and name double as Код and Описание, and the parent code is
 * always null. Document entries compare by code, name and actuality, and their hash is built from
 * the same three fields.
 */
namespace Costs.Domain.ReadonlyСправочники
{
	using System;
	using System.Collections.Generic;
	using global::Costs.Decree.Dictionary.Interfaces;

	public class ПричинаРасторженияКонтракта : IЭлементСправочника
	{
		public string Code { get; set; }

		public string Name { get; set; }

		public bool Actual { get; set; }

		public bool Актуален { get { return Actual; } set { Actual = value; } }

		/// <summary>
		/// Readonly field: the list reference never changes, though its contents can.
		/// </summary>
		private readonly List<ПричинаРасторженияКонтрактаДокумент> _documents = new List<ПричинаРасторженияКонтрактаДокумент>();

		public List<ПричинаРасторженияКонтрактаДокумент> Documents { get { return _documents; } }

		private readonly List<ПричинаРасторженияКонтрактаДокумент> _reparationsDocuments = new List<ПричинаРасторженияКонтрактаДокумент>();

		public List<ПричинаРасторженияКонтрактаДокумент> ReparationsDocuments { get { return _reparationsDocuments; } }

		public override string ToString()
		{
			return Name;
		}

		public string Код { get { return Code; } }

		public string Описание { get { return Name; } }

		public string КодРодителя { get { return null; } }
	}

	public class ПричинаРасторженияКонтрактаДокумент
	{
		public string Code { get; set; }

		public string Name { get; set; }

		public bool Actual { get; set; }

		protected bool Equals(ПричинаРасторженияКонтрактаДокумент other)
		{
			return String.Equals(Code, other.Code) && String.Equals(Name, other.Name) && Actual.Equals(other.Actual);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ПричинаРасторженияКонтрактаДокумент)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Null strings hash as 0. Each step multiplies by 397 before the XOR in unchecked
				// arithmetic, so overflow wraps instead of throwing.
				var hashCode = (Code != null ? Code.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ Actual.GetHashCode();
				return hashCode;
			}
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
