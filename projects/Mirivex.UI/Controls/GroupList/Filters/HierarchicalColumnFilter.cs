/*
 * A column filter that keeps rows whose hierarchical path is among the paths checked in a tree
 * form. A row's path is the list returned by ColumnHierarhicalItemAccessor, with each piece
 * converted to a string. SetFilterDataToForm rebuilds the distinct paths from Items only when
 * ListDirty is set, and always pushes the checked set. ReadFilterDataFromForm copies the form's
 * checked paths back. Checked paths are saved to XML as CheckedItem elements of PathPiece values,
 * and loaded back the same way.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using Mirivex.Clr;

namespace Mirivex.Controls.GroupList.Filters
{
	public class HierarchicalColumnFilter : ColumnFilterBase
	{
		private readonly HierarchicalColumnFilterForm _form;
		/// <summary>
		/// This set relies on EquatableList value equality, so rows with the same path collapse
		/// into one entry. It is cleared and refilled in place, never replaced.
		/// </summary>
		private readonly ISet<EquatableList<string>> _allItems = new HashSet<EquatableList<string>>();
		/// <summary>
		/// It is replaced on each read from the form, and cleared in place by DeSerializeState and
		/// ClearState.
		/// </summary>
		private ISet<EquatableList<string>> _checkedItems = new HashSet<EquatableList<string>>();

		public HierarchicalColumnFilter()
		{
			_form = new HierarchicalColumnFilterForm();
			this.FilterForm = _form;
		}

		protected override void ReadFilterDataFromForm()
		{
			_checkedItems = new HashSet<EquatableList<string>>(_form.CheckedItems);
		}

		protected override void SetFilterDataToForm()
		{
			if (ListDirty)
			{
				_allItems.Clear();
				var items = new List<object>(this.Items);
				for (int i = 0; i < items.Count; i++)
					_allItems.Add(new EquatableList<string>(this.ColumnHierarhicalItemAccessor.Invoke(items[i]).ConvertAll(x => Convert.ToString(x)).ToList()));

				ListDirty = false;
                _form.Items = new List<EquatableList<string>>(_allItems);
			}
			// The checked set is pushed on every call, even when the tree was not rebuilt.
			_form.CheckedItems = new List<EquatableList<string>>(_checkedItems).AsReadOnly();
		}

        public override bool Check(object item)
        {
            if (!_enabled)
            {
                return true;
            }

            var path = new EquatableList<string>(this.ColumnHierarhicalItemAccessor.Invoke(item).ConvertAll(x => Convert.ToString(x)));
            // Only a full-path match passes, so when nothing is checked an enabled filter rejects
            // every row.
            if (_checkedItems.Contains(path))
            {
                return true;
            }
            return false;
        }

		protected override void SerializeState(XmlTextWriter tw)
		{
			tw.WriteStartElement("HierarchicalColumnFilterState");
			foreach (var item in this._checkedItems)
			{
				tw.WriteStartElement("CheckedItem");
				foreach (var piece in item)
				{
					tw.WriteStartElement("PathPiece");
					tw.WriteAttributeString("Value", piece);
					tw.WriteEndElement();
				}
				tw.WriteEndElement();
			}
			tw.WriteEndElement();
		}

		/// <summary>
		/// Returns false and keeps the current selection when the node has no state element.
		/// </summary>
		protected override bool DeSerializeState(XmlNode node)
		{
			var state = node.SelectSingleNode("HierarchicalColumnFilterState");
			if (state != null)
			{
				this._checkedItems.Clear();
				foreach (XmlNode item in state.SelectNodes("CheckedItem"))
				{
					var path = new EquatableList<string>();
					foreach (XmlNode piece in item.SelectNodes("PathPiece"))
					{
						// A PathPiece without a Value attribute is skipped, which shortens that
						// path.
						if (piece.Attributes["Value"] != null)
						{
							path.Add(piece.Attributes["Value"].Value);
						}
					}
					this._checkedItems.Add(path);
				}
				return true;
			}
			else
			{
				return false;
			}
		}

		protected override void ClearState()
		{
			this._checkedItems.Clear();
		}

		#region Overrides of Filter
		public override IColumnFilter CreateEmptyCopy()
		{
			return new HierarchicalColumnFilter();
		}
		#endregion
	}
}
