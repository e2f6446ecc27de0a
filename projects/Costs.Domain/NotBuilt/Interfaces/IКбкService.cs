/*
 * A КБК entity and dictionary service that adds a list lookup by code string.
 */
using System.Collections.Generic;
using Costs.Domain.Справочники;


namespace Costs.Domain.Interfaces {
	public interface IКбкService : IEntityService<КБК>, IEntityDictionaryService<КБК> {
		IList<КБК> FindItemsByCode(string code);
	}
}
