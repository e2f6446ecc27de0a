/*
 * Holds the templates read from a sheet and answers lookups by name, position and cell.
 * GetTableRanges groups templates on touching rows into TableRange blocks. Shift moves all working
 * bounds together, and GetDownToUpSortedList gives the order used for row deletion. The list
 * passed to the constructor is kept by reference, not copied.
 */
using System;
namespace Mirivex.Excel.Domain.ClassicGenerator
{
	using System.Collections;
	using System.Collections.Generic;

	internal class TemplateList : IEnumerable<TemplateRange>
	{
		private readonly List<TemplateRange> _list;

		public bool Empty
		{
			get { return _list.Count == 0; }
		}

		public TemplateList(List<TemplateRange> list)
		{
			_list = list;
		}

		public TemplateList()
		{
			_list = new List<TemplateRange>();
		}

		public void Add(TemplateRange template)
		{
			_list.Add(template);
		}

		public List<TemplateRange> GetDownToUpSortedList()
		{
			List<TemplateRange> sorted = new List<TemplateRange>();
			foreach (var r in _list)
			{
				sorted.Add(r);
			}
			// Highest StartRow first; sorting a copy leaves the stored order untouched.
			sorted.Sort((x,y) => x.StartRow > y.StartRow ? -1 : 1);
			return sorted;
		}

		/// <summary>
		/// The name match is exact and case-sensitive, and the first match wins.
		/// </summary>
		public TemplateRange GetByName(string name)
		{
			foreach (var template in _list)
			{
				if (template.Name == name)
				{
					return template;
				}
			}
			throw new ApplicationException(string.Format("Шаблон с именем '{0}' не найден", name));
		}

		public bool IsExistWithName(string name)
		{
			foreach (var template in _list)
			{
				if (template.Name == name)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Moves only StartRow and EndRow of the shared template objects, so every holder of them
		/// sees the shift; the Original* bounds stay put.
		/// </summary>
		public void Shift(int shift)
		{
			foreach (var range in _list)
			{
				range.StartRow = range.StartRow + shift;
				range.EndRow = range.EndRow + shift;
			}
		}

		public TemplateRange GetHighest()
		{
			// Needs a non-empty list; an empty one throws on index 0.
			TemplateRange result = _list[0];
			foreach (var element in _list)
			{
				if (element.StartRow < result.StartRow)
				{
					result = element;
				}
			}

			return result;
		}

		public List<TableRange> GetTableRanges()
		{
			if (_list.Count == 0)
			{
				return new List<TableRange>();
			}

			var tables = new List<TableRange>();

			List<TemplateRange> tempList = new List<TemplateRange>(_list);
			// After sorting by start row, a template joins the current table only when it begins
			// on the row right after the previous one ends. Templates at rows 2-3, 4-6 and 9 give
			// the tables [2-3, 4-6] and [9].
			tempList.Sort((x, y) => x.StartRow.CompareTo(y.StartRow));

			var table = new TableRange();
			table.Templates.Add(tempList[0]);
			tables.Add(table);

			for (int i = 1; i < tempList.Count; i++)
			{
				if (tempList[i].StartRow == tempList[i - 1].EndRow + 1)
				{
					table.Templates.Add(tempList[i]);
				}
				else
				{
					table = new TableRange();
					table.Templates.Add(tempList[i]);
					tables.Add(table);
				}
			}

			return tables;
		}

		public IEnumerator<TemplateRange> GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// True if the working bounds of any template contain the cell.
		/// </summary>
		public bool HaveCell(int c, int r)
		{
			foreach (var x in _list)
			{
				if (x.HaveCell(c, r))
				{
					return true;
				}
			}

			return false;
		}
	}
}
