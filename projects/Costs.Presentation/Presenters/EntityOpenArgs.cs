/*
 * Carries the entity to open plus an optional extra argument; the implicit conversion lets an
 * EntityImpl be passed wherever EntityOpenArgs is expected.
 */
using System;
using Mirivex.Domain;

namespace Costs.Presentation.Presenters
{
    public class EntityOpenArgs : EventArgs
    {
        public IEntity Entity { get; private set; }
        public Object Arg { get; private set; }

        public EntityOpenArgs(IEntity entity) : this(entity, null)
        {
        }

        public EntityOpenArgs(IEntity entity, Object arg)
        {
            Entity = entity;
            Arg = arg;
        }

        public static implicit operator EntityOpenArgs(EntityImpl entity)
        {
            return new EntityOpenArgs(entity);
        }
    }
}
