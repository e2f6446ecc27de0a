/*
 * Records an ordered chain of entity snapshots under a category name, so two chains can be
 * compared by value. Add appends one entity. AddRange picks entities by a list of types, in the
 * order of those types. Each link is an EntityInfo holding the entity's Id, its display name, its
 * resolved class name and whether it is an aggregate root. Chain and link equality use only
 * category, length, Id and class name. OriginalTypeProviderGallery supplies the type-resolving
 * functions used to compute class names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;

namespace Mirivex.Domain
{
    public class DependencyChain
    {
        public IList<EntityInfo> Chain { get; set; }

        public string Category { get; set; }

        public int ChainLength { get { return Chain == null ? 0 : Chain.Count; } }

        public EntityInfo AggregateRoot
        {
            // Returns the first link flagged as an aggregate root, or null when there is none.
            get { return Maybe.WithEnumerable(Chain).FirstOrDefault(x => x.IsAggregateRoot); }
        }

        public DependencyChain()
        {
            Chain = new List<EntityInfo>();
        }

        public DependencyChain(string category) : this()
        {
            Category = category;
        }

        public DependencyChain Add(IEntity entity, OriginalTypeProvider originalTypeProvider = null)
        {
            Chain.Add(EntityInfo.Create(entity, originalTypeProvider));
            return this;
        }

        /// <summary>
        /// For each type in order, adds the first entity assignable to that type. For example, with
        /// order [A, B] and entities [b, a], the chain becomes a then b. Entities that match no
        /// listed type are skipped. One entity can be added twice if it matches two listed types.
        /// </summary>
        public DependencyChain AddRange(object[] entities, OriginalTypeProvider originalTypeProvider = null, params Type[] order)
        {
            foreach (var type in Maybe.WithEnumerable(order))
            {
                var entity = FirstOfType(entities, type) as IEntity;
                if (entity != null)
                    Chain.Add(EntityInfo.Create(entity, originalTypeProvider));
            }
                
            return this;
        }

        protected static T FirstOfType<T>(IEnumerable<object> entities)
        {
            return Maybe.WithEnumerable(entities).OfType<T>().FirstOrDefault();
        }

        protected static object FirstOfType(IEnumerable<object> entities, Type type)
        {
            // Null entries are skipped, and subclasses match through IsAssignableFrom.
            return Maybe.WithEnumerable(entities).FirstOrDefault(x => x != null && type.IsAssignableFrom(x.GetType()));
        }

        protected bool Equals(DependencyChain other)
        {
            if (!string.Equals(Category, other.Category)) return false;
            if (ChainLength != other.ChainLength) return false;
            // Two empty chains with the same category are equal.
            if (ChainLength <= 0) return true;
            // Compares the links pairwise by position, which relies on the earlier length check so
            // that other.Chain[i] exists.
            var differences = Chain.Where((link, i) => !Equals(link, other.Chain[i]));
            return !differences.Any();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((DependencyChain)obj);
        }

        public override int GetHashCode()
        {
            var hash = Category != null ? Category.GetHashCode() : 0;
            // Mixes the hash of each link into the category hash, so reordering the links usually
            // changes the hash, just as it changes equality.
            return Maybe.WithEnumerable(Chain).Aggregate(hash, (current, link) => (current * 397) ^ link.GetHashCode());
        }
    }

    public class EntityInfo : IEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ClassName { get; set; }
        public bool IsAggregateRoot { get; set; }

        /// <summary>
        /// Returns null for a null entity. The class name is the assembly-qualified name of
        /// whatever type the provider maps the runtime type to. Without a provider, the runtime
        /// type is used unchanged.
        /// </summary>
        public static EntityInfo Create(IEntity entity, OriginalTypeProvider originalTypeProvider = null)
        {
            if (entity == null)
                return null;

            var tentity = originalTypeProvider ?? new OriginalTypeProvider(OriginalTypeProviderGallery.NoProxy);

            return new EntityInfo
            {
                Id = entity.Id,
                Name = entity.ToString(),
                ClassName = tentity(entity.GetType()) == null ? null : tentity(entity.GetType()).AssemblyQualifiedName,
                IsAggregateRoot = entity is IAggregateRoot
            };
        }


        #region overridables

        protected bool Equals(EntityInfo other)
        {
            // Name and IsAggregateRoot are left out, so two snapshots of the same entity under
            // different display names are still equal.
            return Id == other.Id && string.Equals(ClassName, other.ClassName);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((EntityInfo)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (Id * 397) ^ (ClassName != null ? ClassName.GetHashCode() : 0);
            }
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }

    public static class OriginalTypeProviderGallery
    {
        public static Type NoProxy(Type type)
        {
            return type;
        }

        public static Type NoNHibernateProxy(Type type)
        {
            // A type from a dynamic, runtime-generated assembly is swapped for its base type, so a
            // proxied entity and the plain entity get the same class name.
            return !type.Assembly.IsDynamic ? type : type.BaseType;
        }
    }
}
