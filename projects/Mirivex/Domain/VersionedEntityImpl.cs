namespace Mirivex.Domain
{
    /// <summary>
    /// Base of stored entities with a version number.
    /// </summary>
    public abstract class VersionedEntityImpl : EntityImpl, IVersionedEntity
    {
        public virtual int Version { get; set; }

        /// <summary>
        /// The copy is a new entity, so it starts without a version too.
        /// </summary>
        protected override object CloneWithoutId()
        {
            var copy = (VersionedEntityImpl)base.CloneWithoutId();
            copy.Version = 0;
            return copy;
        }
    }
}
