/*
 * Holds two read-only collections of Пп1875КодInfo, Запреты and Ограничения, and precomputes
 * combined views in the constructor, so both arguments must be non-null. All is a deferred Concat
 * over the two passed collections, while TotalCount is their summed count at construction.
 * SingleOrNull is set only when that total is exactly 1, taking the entry from whichever list
 * holds it. GetBy picks a list by ОграниченияПоНацРежиму and returns a shared empty list for null
 * or any other value.
 */
using Costs.Domain.ReadonlyСправочники;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;

namespace Costs.Domain.Interfaces
{
	public class ЗапретыИОграниченияResult
	{
		public IReadOnlyCollection<Пп1875КодInfo> Запреты { get; }

		public IReadOnlyCollection<Пп1875КодInfo> Ограничения { get; }

		public IEnumerable<Пп1875КодInfo> All { get; }

		public int TotalCount { get; }

		public Пп1875КодInfo SingleOrNull { get; }

		private readonly IReadOnlyCollection<Пп1875КодInfo> _emptyCodes = new List<Пп1875КодInfo>();

		public ЗапретыИОграниченияResult(IReadOnlyCollection<Пп1875КодInfo> запреты, IReadOnlyCollection<Пп1875КодInfo> ограничения)
		{
			Запреты = запреты;
			Ограничения = ограничения;
			All = запреты.Concat(ограничения);
			TotalCount = Запреты.Count + Ограничения.Count;
			if (TotalCount == 1)
			{
				SingleOrNull = Запреты.FirstOrDefault() ?? Ограничения.FirstOrDefault();
			}
		}
		
		public IReadOnlyCollection<Пп1875КодInfo> GetBy(ОграниченияПоНацРежиму? ограниченияПоНацРежиму)
		{
			switch (ограниченияПоНацРежиму)
			{
				case ОграниченияПоНацРежиму.Запрет:
					return Запреты;
				case ОграниченияПоНацРежиму.Ограничение:
					return Ограничения;
				default:
					return _emptyCodes;
			}
		}
	}
}
