namespace Mirivex.Domain
{
    public static class EntityExtensions
    {
        /// <summary>
        /// True for an entity that has not been stored yet (its Id is still 0).
        /// </summary>
        public static bool IsTransient(this IEntity entity)
        {
            return entity.Id == 0;
        }
    }
}
