/*
 * Carries an entity's numeric id and runtime type, which FormManager.TryOpen uses to choose the
 * registered open action.
 */
using System;

namespace Costs.Presentation.Forms.FormManagers
{
    public class EntityIdOpenArgs
    {
        public EntityIdOpenArgs(int id, Type type)
        {
            EntityType = type;
            EntityId = id;
        }

        public Type EntityType { get; private set; }
        public int EntityId { get; private set; }
    }
}
