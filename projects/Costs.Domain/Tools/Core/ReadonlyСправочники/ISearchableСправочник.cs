/*
 * Declares lookup over a directory of elements: text search capped by a limit, a full listing,
 * children by code, and a single element by code.
 */
using System.Collections.Generic;

using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Tools.Core.ReadonlyСправочники
{
	/// <summary>
	/// Справочник с поиском элементов.
	/// </summary>
	public interface ISearchableСправочник
	{
		IList<IЭлементСправочника> Search(string query, int limit);
		IEnumerable<IЭлементСправочника> GetAll();
		IEnumerable<IЭлементСправочника> GetChildren(string код);
		IЭлементСправочника GetЭлемент(string код);
	}
}
