/*
 * Holds a detached copy of a КБК's code, type and expense kind for use in analytics keys. Equality
 * and hashing use only Код and ТипКБК, so stubs that differ only in ВидРасхода are equal. Ordering
 * is by type, then by code. The factory and the implicit conversion both map a null КБК to null.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using Costs.Domain.Эксперты;

namespace Costs.Domain.Caculators.Аналитика
{
	public static class КБКStubFactory
	{
		public static КБКStub CreateStub(КБК кбк)
		{
			if (кбк == null) return null;
			return new КБКStub(кбк);
		}
	}

	public class КБКStub : IComparable<КБКStub>
	{
		public string Код { get; set; }

		public ТипКБК ТипКБК { get; set; }

		public string ВидРасхода { get; set; }

		public КБКStub() { }

		public КБКStub([NotNull] КБК кбк)
		{
			Код = кбк.Код;
			ТипКБК = кбк.ТипКБК;
			ВидРасхода = кбк.ВидРасхода;
		}

		public override string ToString()
		{
			return Код;
		}

		protected bool Equals(КБКStub other)
		{
			return string.Equals(Код, other.Код) && ТипКБК == other.ТипКБК;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((КБКStub)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return ((Код != null ? Код.GetHashCode() : 0) * 397) ^ (int)ТипКБК;
			}
		}

		public int CompareTo(КБКStub other)
		{
			// A null counts as smaller, so this instance sorts after it.
			if (other == null) return 1;

			var cmp = Comparer<int>.Default.Compare((int)ТипКБК, (int)other.ТипКБК);
			if (cmp != 0) return cmp;

			// ToString returns Код, so this is a culture-sensitive comparison of the codes.
			return Comparer<string>.Default.Compare(ToString(), other.ToString());
		}

		public static implicit operator КБКStub(КБК кбк)
		{
			return кбк == null ? null : new КБКStub(кбк);
		}
	}
}
