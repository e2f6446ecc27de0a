/*
 * Pairs an entity with its ValidationResult. The default entity is the shared NoEntity, whose Id
 * always reads 0, ignores writes and prints as an empty string.
 */
using Mirivex.Clr.Standard;

namespace Mirivex.Domain
{
    public class EntityValidationResult
    {
        public ValidationResult ValidationResult { get; set; }
        public static IEntity NoEntity = new DummyEntity();
        public IEntity Entity { get; set; } = NoEntity;

        private class DummyEntity : IEntity
        {
            public int Id { get => 0; set { } }
            public override string ToString()
            {
                return string.Empty;
            }
        }
    }
}
