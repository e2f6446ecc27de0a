/*
 * Identifies an editor presenter by the type it edits and the entity it has open, so that two
 * identifiers match only when they point at the same saved entity.
 */
using System;
using Mirivex.UICommon;

namespace Mirivex.Presentation
{
	public class EditorPresenterId : PresenterId
	{
		public Type EditedType { get; private set; }
		public int? OpenEntityId { get; set; }

		public EditorPresenterId(Type editedType, int? openEntityId)
		{
			EditedType = editedType;
			OpenEntityId = openEntityId;
		}

		protected bool Equals(EditorPresenterId other)
		{
			// An id of 0 or null never matches another instance. Two ids with the same type and id
			// 5 are equal, but one with a null id is equal only to itself, through the reference
			// check in Equals(object).
			return OpenEntityId.GetValueOrDefault() != 0 && other.OpenEntityId.GetValueOrDefault() != 0 && EditedType == other.EditedType && OpenEntityId == other.OpenEntityId;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((EditorPresenterId)obj);
		}

		public override int GetHashCode()
		{
			// Only the entity id is hashed, so editors of different types with the same id share a
			// bucket and Equals tells them apart.
			return OpenEntityId.GetHashCode();
		}
	}
}
