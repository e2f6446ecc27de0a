/*
 * Builds a tree of units of measure in which unit nodes point to their group nodes and groups have
 * no parent. Nodes act as reference elements whose parent code is read from the parent node.
 * Equality and hashing use the code and the node type. Sorting uses the name ignoring case, and
 * the same ordering serves both the generic and the non-generic comparison.
 */
using System;
using Costs.Decree.Dictionary.Interfaces;
using Mirivex.Clr;

namespace Costs.Domain.ReadonlyСправочники
{
	public class ЕдиницаИзмеренияTreeElementBase : IComparable<ЕдиницаИзмеренияTreeElementBase>, IЭлементСправочника, IHierarchyItem, IComparable
	{
		public ЕдиницаИзмеренияTreeElementBase Parent { get; private set; }

		public string Наименование { get; private set; }

		public ЕдиницаИзмеренияTreeElementType Type { get; private set; }

		public bool Актуален { get { return true; } }

		public ЕдиницаИзмеренияTreeElementBase() { }

		public ЕдиницаИзмеренияTreeElementBase(string код, string наименование, ЕдиницаИзмеренияTreeElementType type, ЕдиницаИзмеренияTreeElementBase parent)
		{
			Type = type;
			Parent = parent;
			Код = код;
			Наименование = наименование;
		}

		public override string ToString()
		{
			return Наименование;
		}

		protected bool Equals(ЕдиницаИзмеренияTreeElementBase other)
		{
			// A group and a unit with the same code stay unequal because their Type differs.
			return Equals(Код, other.Код) && Type == other.Type;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ЕдиницаИзмеренияTreeElementBase)obj);
		}

		public override int GetHashCode()
		{
			return ((Код != null ? Код.GetHashCode() : 0) * 397) ^ (int)Type;
		}

		public virtual int CompareTo(ЕдиницаИзмеренияTreeElementBase other)
		{
			return string.Compare(Наименование, other.Наименование, StringComparison.OrdinalIgnoreCase);
		}

		public string Описание { get { return Наименование; } }

		/// <summary>
		/// Null for a root node, since Parent is null there.
		/// </summary>
		public string КодРодителя { get { return Parent?.Код; } }

		public string Код { get; set; }

		IHierarchyItem IHierarchyItem.Parent { get { return Parent; } }

		/// <summary>
		/// Null and foreign types get -1 and sort first; the same instance gets 0 without comparing
		/// names.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			if (obj == null)
			{
				return -1;
			}
			if (ReferenceEquals(this, obj))
			{
				return 0;
			}
			var item = obj as ЕдиницаИзмеренияTreeElementBase;
			if (item == null)
			{
				return -1;
			}
			return CompareTo(item);
		}
	}

	public class ЕдиницаИзмеренияTreeElement : ЕдиницаИзмеренияTreeElementBase
	{
		public ГруппаЕдиницИзмерения ГруппаЕдиницИзмерения { get; private set; }

		public string Сокращение { get; private set; }

		/// <summary>
		/// Passes the group as the parent, so КодРодителя of a unit is its group's code.
		/// </summary>
		public ЕдиницаИзмеренияTreeElement(string код, string наименование, ГруппаЕдиницИзмерения группаЕдиницИзмерения, string сокращение) : base(код, наименование, ЕдиницаИзмеренияTreeElementType.ЕдиницаИзмерения, группаЕдиницИзмерения)
		{
			ГруппаЕдиницИзмерения = группаЕдиницИзмерения;
			Сокращение = сокращение;
		}
	}
}
