/*
 * Wraps an entity as a lightweight id-and-name value for display, comparison and use as a key. The
 * static helper turns a null entity into a null result rather than a wrapper. Equality and the
 * hash go by Id, falling back to reference identity when both Ids are 0. Ordering compares names.
 */
using System;
using JetBrains.Annotations;
using Mirivex.Domain;

// ReSharper disable once CheckNamespace
namespace Costs.Domain.Закупки
{
    public static class EntityDto
    {
        public static EntityDto<T> Create<T>([CanBeNull] T entity) where T : IEntity
        {
            if (entity != null)
            {
                return new EntityDto<T>(entity);
            }
            return null;
        }
    }

    public class EntityDto<T> : IEntity, IComparable where T : IEntity
    {
        public static EntityDto<T> Create([CanBeNull] T entity)
        {
            return EntityDto.Create(entity);
        }

        public EntityDto()
        {
            Name = null;
            Id = 0;
        }

        public EntityDto(IEntity entity, string name = null)
        {
            // Name falls back to the entity's ToString when none is given.
            Name = name ?? entity.ToString();
            Id = entity.Id;
        }


        public override bool Equals(object obj)
        {
            var dto = obj as EntityDto<T>;
            if (dto == null)
            {
                return false;
            }
            // Two wrappers with Id 0 are equal only if they are the same object, so distinct
            // unsaved entities are not merged.
            if (dto.Id == 0 && Id == 0)
            {
                return dto == this;
            }
            return dto.Id.Equals(Id);
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }

        public int CompareTo(object obj)
        {
            // Anything that is not a wrapper of the same type makes this one sort before it.
            if (!(obj is EntityDto<T> dto))
            {
                return -1;
            }
            // A null own Name counts as empty; the other Name is passed as is.
            var s1 = Name ?? "";
            return s1.CompareTo(dto.Name);
        }
    }
}
