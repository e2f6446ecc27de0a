namespace Mirivex.Domain
{
    /// <summary>
    /// Base of stored entities.
    /// </summary>
    public abstract class EntityImpl : IEntity
    {
        public virtual int Id { get; set; }

        /// <summary>
        /// Same stored object: same type and Id. Unsaved entities (Id 0) are equal only to themselves. A lazy-loading
        /// proxy forwards the call to its target, so the other side's type is asked through it too.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as EntityImpl;
            if (ReferenceEquals(this, other))
                return true;
            return other != null && Id != 0 && Id == other.Id && GetUnproxiedType() == other.GetUnproxiedType();
        }

        private int? hashCode;

        /// <summary>
        /// The Id of a stored entity; an unsaved one keeps the hash of its instance after it is saved, as the code keys
        /// dictionaries and sets by entities before their save.
        /// </summary>
        public override int GetHashCode()
        {
            return hashCode ??= Id != 0 ? Id : base.GetHashCode();
        }

        protected virtual System.Type GetUnproxiedType()
        {
            return GetType();
        }

        /// <summary>
        /// Shallow copy that is not yet stored: Id is reset to 0, referenced objects are shared.
        /// </summary>
        protected virtual object CloneWithoutId()
        {
            var copy = (EntityImpl)MemberwiseClone();
            copy.Id = 0;
            copy.hashCode = null;
            return copy;
        }
    }
}
