using System.Collections.Generic;

namespace Mirivex.Domain
{
    /// <summary>
    /// What refers to an entity that is about to be deleted: either a plain message (when the
    /// referrers could not be told apart) or, per referring type, the count and a few first rows.
    /// </summary>
    public class DependenciesInfo
    {
        public string UndefinedDependenciesMessage { get; set; }

        public IList<EntityTypeDependency> EntityTypeDependencies { get; set; }

        public DependenciesInfo()
        {
            EntityTypeDependencies = new List<EntityTypeDependency>();
        }

        public DependenciesInfo(string undefinedDependenciesMessage) : this()
        {
            UndefinedDependenciesMessage = undefinedDependenciesMessage;
        }
    }

    public class EntityTypeDependency
    {
        public string EntityType { get; set; }

        public int Count { get; set; }

        public IList<IEntity> SomeFirstRows { get; set; } = new List<IEntity>();
    }
}
