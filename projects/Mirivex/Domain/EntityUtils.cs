namespace Mirivex.Domain
{
    /// <summary>
    /// Перенос идентичности сущности: собранный из формы объект получает Id (и версию) редактируемого.
    /// </summary>
    public static class EntityUtils
    {
        /// <summary>
        /// Делает сущность новой: Id 0 (и версия 0).
        /// </summary>
        public static void ZeroId(IEntity entity)
        {
            if (entity == null) return;
            entity.Id = 0;
            if (entity is IVersionedEntity versioned)
                versioned.Version = 0;
        }

        /// <summary>
        /// Копирует Id (и версию, если обе версионные) источника в сущность; без источника сущность становится новой.
        /// </summary>
        public static void CopyEntityId(this object target, object source)
        {
            var entity = target as IEntity;
            if (entity == null) return;
            if (!(source is IEntity from0))
            {
                ZeroId(entity);
                return;
            }
            entity.Id = from0.Id;
            if (entity is IVersionedEntity versionedTarget && source is IVersionedEntity from)
                versionedTarget.Version = from.Version;
        }
    }
}
