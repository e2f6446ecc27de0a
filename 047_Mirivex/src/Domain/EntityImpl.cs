namespace Mirivex.Domain
{
    /// <summary>
    /// Base of stored entities.
    /// </summary>
    public abstract class EntityImpl : IEntity
    {
        public virtual int Id { get; set; }

        /// <summary>
        /// Shallow copy that is not yet stored: Id is reset to 0, referenced objects are shared.
        /// </summary>
        protected virtual object CloneWithoutId()
        {
            var copy = (EntityImpl)MemberwiseClone();
            copy.Id = 0;
            return copy;
        }
    }
}
