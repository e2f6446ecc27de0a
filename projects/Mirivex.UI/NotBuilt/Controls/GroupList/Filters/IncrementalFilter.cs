/*
 * A type-to-filter over an item list. Each typed character is lowercased and appended, and a row
 * is kept if any column's lowercased text contains the filter string. The result is cached against
 * the item list's Version. Typing narrows the cached result further, while Ctrl+F, Esc and
 * Backspace rebuild from the full list. Every change triggers a lazy layout on the host and raises
 * OnFilterChanged, and the section's visibility serves as the active state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Controls.GroupList.Sections;
using Mirivex.Controls.GroupList.ItemList;

namespace Mirivex.Controls.GroupList.Filters
{
	public class IncrementalFilter
	{
		private readonly HeaderIncrementalFilterSection _incrementalFilterSection;
		private ISectionHost _host;
		private ItemList.ItemList _itemList;

		private ColumnList _columns;

		private string _currentFilter = "";
		/// <summary>
		/// The value is -1 until the constructor reads the list's version.
		/// </summary>
		private long _itemListBaseVersion = -1;
		private List<object> _currentFilteredList;

		public Action OnFilterChanged;

		public bool Active { get { return _incrementalFilterSection.Visible; } }

		public IncrementalFilter(HeaderIncrementalFilterSection incrementalFilterSection, ISectionHost host, ItemList.ItemList itemList, ColumnList columns)
		{
			_incrementalFilterSection = incrementalFilterSection;
			// Hands the section a back-reference to this filter.
			_incrementalFilterSection.IncrementalFilter = this;
			this._host = host;
			this._itemList = itemList;
			_itemListBaseVersion = _itemList.Version;
			this._columns = columns;
			FetchItemList(true);
		}

		private void FetchItemList(bool force)
		{
			if (force || _itemList.Version != _itemListBaseVersion)
			{
				_itemListBaseVersion = _itemList.Version;
				_currentFilteredList = ApplyFilter(_itemList);
			}
		}

		/// <summary>
		/// Appending a character can only shrink the matches, since rows matching "ab" are a subset
		/// of rows matching "a". So filtering the previous result is enough unless the list's
		/// version has moved.
		/// </summary>
		private void IncrementalUpdate()
		{
			if (_itemList.Version != _itemListBaseVersion)
			{
				_itemListBaseVersion = _itemList.Version;
				_currentFilteredList = ApplyFilter(_itemList);
				return;
			}
			_currentFilteredList = ApplyFilter(_currentFilteredList);
		}

		public bool HandleChar(char c)
		{
			// Matching is case-insensitive because HaveSubstring also lowercases cell text.
			_currentFilter += Char.ToLower(c);
			_incrementalFilterSection.FilterText = _currentFilter;
			IncrementalUpdate();

			if (!_incrementalFilterSection.Visible)
			{
				_incrementalFilterSection.Visible = true;
				_host.LazyLayout();
			}
			HandleFilterChanged();

            return true;
		}

		public bool HandleCtrlF()
		{
			if (!_incrementalFilterSection.Visible)
			{
				// This resets to an empty filter, which Contains matches in every cell, so each
				// row is kept as long as there is at least one column.
				_currentFilter = "";
				_incrementalFilterSection.FilterText = _currentFilter;
				_incrementalFilterSection.Visible = true;
				FetchItemList(true);
				_host.LazyLayout();
				HandleFilterChanged();
			}
		    return true;
		}

		public bool HandleEsc()
		{
			if (_incrementalFilterSection.Visible)
			{
				_currentFilter = "";
				_incrementalFilterSection.FilterText = _currentFilter;
				_incrementalFilterSection.Visible = false;
				FetchItemList(true);
				_host.LazyLayout();
				HandleFilterChanged();
			}
		    return true;
		}

		public bool HandleBackspace()
		{
			if (_currentFilter.Length > 0)
			{
				// Removing a character widens the matches, so the result is rebuilt from the full
				// list.
				_currentFilter = _currentFilter.Remove(_currentFilter.Length - 1);
				_incrementalFilterSection.FilterText = _currentFilter;
				if (_currentFilter.Length == 0)
				{
					// The section is hidden once the text is empty, and it reappears on the next
					// typed character.
					_incrementalFilterSection.Visible = false;
				}
				FetchItemList(true);
				_host.LazyLayout();
				HandleFilterChanged();
			}
		    return true;
		}

		public List<object> GetFiltered()
		{
			FetchItemList(false);
			return _currentFilteredList;
		}

		private List<object> ApplyFilter(IEnumerable<object> currentFilteredList)
		{
			return (currentFilteredList.Cast<object>().Where(e => HaveSubstring(e))).ToList();
		}

		private bool HaveSubstring(object item)
		{
			foreach (Column column in _columns)
			{
				// A null cell counts as an empty string. With no columns, no row passes.
				if ((column.ColumnItemAccessor(item) ?? "").ToString().ToLower().Contains(_currentFilter))
				{
					return true;
				}
			}
			return false;
		}

		private void HandleFilterChanged()
		{
			// The delegate is null when nothing is subscribed.
			if (OnFilterChanged != null)
			{
				OnFilterChanged();
			}
		}
	}
}
