/*
 * Base for column filters in the group list. It keeps the enabled flag, the popup form and the
 * item list, and subclasses supply the filter state, the row test and the XML for that state. Show
 * copies the state into the form, and the form's Apply copies it back. Toggling, applying, loading
 * and clearing can raise FilterChanged. The XmlNode helpers read typed attributes for the state
 * parsers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace Mirivex.Controls.GroupList.Filters
{
    /// <summary>
    /// Each reader returns null when the attribute is missing. The typed readers also return null
    /// when the text does not parse.
    /// </summary>
    static public class XmlNodeExtension
    {
        static public bool? ReadBoolAttribute(this XmlNode xmlNode, string attributeName)
        {
            XmlAttribute attr = xmlNode.Attributes[attributeName];
            if(attr!=null)
            {
                bool result;
                // Boolean.TryParse ignores case and surrounding whitespace, so "1" or "yes" give
                // null.
                if (Boolean.TryParse(attr.Value, out result))
                    return result;
            }
            return null;
        }

        static public string ReadStringAttribute(this XmlNode xmlNode, string attributeName)
        {
            XmlAttribute attr = xmlNode.Attributes[attributeName];
            if(attr!=null)
                return attr.Value;
            return null;
        }

        static public decimal? ReadDecimalAttribute(this XmlNode xmlNode,string attributeName)
        {
            XmlAttribute attr = xmlNode.Attributes[attributeName];
            if(attr!=null)
            {
                decimal d;
                // With no format provider, the current culture decides which decimal separator is
                // accepted.
                if(Decimal.TryParse(attr.Value, out d))
                    return d;
            }
            return null;
        }
    }

	public abstract class ColumnFilterBase : IColumnFilter
	{
		protected bool _enabled = false;
		private IFilterForm _filterForm;
		private IEnumerable<object> _items = new List<object>();
		/// <summary>
		/// Set whenever Items is assigned, even to the same list. Subclasses read and reset it
		/// through ListDirty to know when to rebuild.
		/// </summary>
		private bool _listDirty = false;

		protected ColumnFilterBase()
		{ }

		public event OnFilterChangedEvent FilterChanged;

		public ColumnItemValueAccessor ColumnItemValueAccessor
		{
			protected get;
			set;
		}

		public ColumnHierarhicalItemValueAccessor ColumnHierarhicalItemAccessor
		{
			protected get;
			set;
		}

		protected bool ListDirty
		{
			get { return _listDirty; }
			set { _listDirty = value; }
		}

		public IEnumerable<object> Items
		{
			protected get { return _items; }
			set
			{
				_listDirty = true;
				_items = value;
			}
		}

		protected IFilterForm FilterForm
		{
			get { return _filterForm; }
			// Unhooks the previous form first, so its Apply no longer reaches this filter and a
			// form that is set again is not subscribed twice.
			set
			{
				if (_filterForm != null)
					_filterForm.OnApplyPressed -= OnFormApplyPressed;
				_filterForm = value;
				_filterForm.OnApplyPressed += OnFormApplyPressed;
			}
		}

		public void Show(Point near, int columnWidth)
		{
			// Loads the current state into the form before showing it, so values left from a
			// dismissed edit do not reappear.
			SetFilterDataToForm();
			FilterForm.Show(near, columnWidth);
		}

		public bool Enabled
		{
			get { return _enabled; }
			set
			{
				bool oldValue = _enabled;
				_enabled = value;
				// Raised only when the value actually changes. Assigning the same value is silent.
				if (FilterChanged != null && oldValue != value)
					FilterChanged();
			}
		}

		protected abstract void ReadFilterDataFromForm();
		protected abstract void SetFilterDataToForm();
		public abstract bool Check(object item);
		protected abstract void SerializeState(XmlTextWriter tw);
		protected abstract bool DeSerializeState(XmlNode node);
		protected abstract void ClearState();

		private void OnFormApplyPressed()
		{
			// The subclass state is updated before listeners hear about it.
			ReadFilterDataFromForm();
			// Apply enables the filter and raises FilterChanged, also when it was enabled already,
			// so new values reach the list. With no subscriber it stays as it was.
			if (FilterChanged != null)
			{
				_enabled = true;
				FilterChanged();
			}
		}

		public void Serialize(XmlTextWriter tw)
		{
			// A disabled filter writes nothing, neither its state nor the enabled marker.
			if (_enabled)
			{
				SerializeState(tw);

				tw.WriteStartElement("ColumnFilterBaseState");
				tw.WriteAttributeString("Enabled", _enabled.ToString());
				tw.WriteEndElement();
			}
		}

		public void DeSerialize(XmlNode node)
		{
			// Only when the subclass accepts the node. Otherwise the enabled flag and the
			// listeners are left alone.
			if (DeSerializeState(node))
			{
				// If the marker is missing, _enabled keeps its previous value.
				var filtrNode = node.SelectSingleNode("ColumnFilterBaseState");
				if (filtrNode != null && filtrNode.Attributes["Enabled"] != null)
					_enabled = Boolean.Parse(filtrNode.Attributes["Enabled"].Value);
				if (FilterChanged != null)
					FilterChanged();
			}
		}

		public void Clear()
		{
			_enabled = false;
			ClearState();
			// Refreshes the form, so an open form shows the cleared values. Listeners are notified
			// even if the filter was already disabled.
			SetFilterDataToForm();
			if (FilterChanged != null)
				FilterChanged();
		}

		public abstract IColumnFilter CreateEmptyCopy();
	}
}
