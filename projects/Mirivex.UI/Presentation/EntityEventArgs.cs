/*
 * Event arguments that carry one entity, which handlers can replace through the settable property.
 */
using System;

namespace Mirivex.Presentation
{
	public class EntityEventArgs<T> : EventArgs
	{
		public T Entity { get; set; }

		public EntityEventArgs(T сущность)
		{
			Entity = сущность;
		}
	}
}
