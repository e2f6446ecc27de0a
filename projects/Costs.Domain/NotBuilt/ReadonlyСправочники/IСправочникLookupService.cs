/*
 * Generic lookup over IЭлементСправочника items keyed by string code, covering membership, the
 * full list, a code hierarchy, one element, and a two-code hierarchy test.
 */
using System.Collections.Generic;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники {
	public interface IСправочникLookupService<T> where T : IЭлементСправочника {
		bool Contains(string код);
		IEnumerable<T> GetList();
		List<string> GetИерархия(string код);
		T GetЭлемент(string код);
		bool ИерархияContains(string код1, string код2);
	}
}
