/*
 * Dictionary view of entities that replaces an entity and returns a T.
 */
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Mirivex.Presentation.ListPresenters
{
	public interface ISimpleFillAndReplaceDictionaryView<T> : IDictionaryView where T : IEntity
	{
		T ReplaceEntity(T entity);
	}
}
