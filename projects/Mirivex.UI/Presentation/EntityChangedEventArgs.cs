/*
 * Carries the entity that changed, both as event arguments and as an IEvent.
 */
using System;
using Mirivex.Domain;

namespace Mirivex.Presentation
{
	public class EntityChangedEventArgs<T> : EventArgs, IEvent
	{
		public T Entity { get; private set; }

		public EntityChangedEventArgs(T entity)
		{
			Entity = entity;
		}
	}
}
