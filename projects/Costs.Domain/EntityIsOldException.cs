using System;

namespace Costs.Domain
{
    /// <summary>
    /// Сущность устарела
    /// </summary>
    public class EntityIsOldException : Exception
    {
        /// <summary>
        /// Пзволяет узнать какой объект устарел
        /// </summary>
        public string EntityName { get; set; }
        /// <summary>
        /// Пзволяет узнать какой объект устарел
        /// </summary>
        public int EntityId { get; set; }

        /// <summary>
        /// Подготовить EntityIsOldException
        /// </summary>
        public EntityIsOldException(Exception innerException)
            : this(null, 0, innerException)
        { }

        /// <summary>
        /// Подготовить EntityIsOldException
        /// </summary>
        public EntityIsOldException(string entityName, int id, Exception innerException)
            : base(string.Format("Устаревшие данные для {0}#{1}", entityName, id), innerException)
        {
            // The single-argument constructor reaches here with a null name and id 0.
            // string.Format renders the null as empty, giving "Устаревшие данные для #0".
            EntityName = entityName;
            EntityId = id;
        }
    }
}
