/*
 * Event carrying the Id of a deleted entity of type T.
 */
using Mirivex.Domain;

namespace Mirivex.Presentation.DataSources
{
	public class SomeEntityDeletedEvent<T> : IEvent
	{
		public int EntityId { get; set; }
	}
}
