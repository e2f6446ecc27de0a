/*
 * Wraps any entity in a lightweight id-and-name pair. The non-generic Create returns null for a
 * null entity, and the generic Create delegates to it. Instances are equal when their Ids match,
 * they hash by Id, and they sort by Name.
 */
using System;
using System.Linq.Expressions;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	public static class EntityDto
	{
		[CanBeNull]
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
		[CanBeNull]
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
			Name = name ?? entity.ToString();
			Id = entity.Id;
		}

		public override bool Equals(object obj)
		{
			EntityDto<T> entityDto = obj as EntityDto<T>;
			if (entityDto == null)
			{
				return false;
			}
			// Two unsaved DTOs (Id 0) are equal only when they are the same object, so distinct
			// new entities never collapse into one.
			if (entityDto.Id == 0 && Id == 0)
			{
				return entityDto == this;
			}
			return entityDto.Id.Equals(Id);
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
			if (!(obj is EntityDto<T> entityDto))
			{
				return -1;
			}
			// A null Name sorts as an empty string, and any argument that is not an EntityDto<T>
			// yields -1.
			return (Name ?? "").CompareTo(entityDto.Name);
		}
	}
}
