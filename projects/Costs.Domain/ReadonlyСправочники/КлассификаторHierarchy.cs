/*
 * Classifier tree node with a fixed code, a description and a child list that both start empty. It
 * renders as "code - description" or as the bare code.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace Costs.Domain.ReadonlyСправочники
{
	public class КлассификаторHierarchy : IComparable, IКлассификаторHierarchy
	{
		public string Код { get; private set; }

		public string Описание { get; set; }

		public List<IКлассификаторHierarchy> Childs { get; set; }

		public КлассификаторHierarchy(string код)
		{
			Код = код;
			Childs = new List<IКлассификаторHierarchy>();
			Описание = "";
		}

		/// <summary>
		/// Uses ordinal code order, so "10" sorts before "9"; other types return 1, placing this
		/// node after them.
		/// </summary>
		public int CompareTo(object obj)
		{
			var hierarchy = obj as КлассификаторHierarchy;
			if (hierarchy == null)
				return 1;

			return string.Compare(Код, hierarchy.Код, StringComparison.Ordinal);
		}

		public override string ToString()
		{
			if (string.IsNullOrEmpty(Описание))
				return Код;
			return string.Format("{0} - {1}", Код, Описание);
		}
	}
}
