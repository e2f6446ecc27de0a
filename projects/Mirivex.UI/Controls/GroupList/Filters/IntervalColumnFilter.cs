/*
 * A base for column filters that either match one exact value or keep values inside an optional
 * from/to range, for any comparable struct type. The state is three nullable fields plus a mode
 * flag. ReadFilterDataFromForm and SetFilterDataToForm copy it to and from an
 * IIntervalColumnFilterForm, where null maps to a dropped form value. Check turns each cell into a
 * string and back through the subclass's ParseItem, which also reads values back from XML, so
 * ParseItem must accept what ToString writes.
 */
using System;
using System.Xml;
using Mirivex.UICommon;

namespace Mirivex.Controls.GroupList.Filters
{
	public abstract class IntervalColumnFilter<T> : ColumnFilterBase
		where T : struct, IComparable
	{
        private readonly IIntervalColumnFilterForm<T> _form;
        private T? _from;
        private T? _to;
        private T? _value;
        /// <summary>
        /// False means exact-value mode.
        /// </summary>
        private bool _intervalChoosed = false;

		protected IntervalColumnFilter(IIntervalColumnFilterForm<T> form)
		{
			_form = form;
			// The same object serves as both the typed form and the base FilterForm.
			FilterForm = form;
		}

        protected override void SetFilterDataToForm()
        {
            if (_from != null)
            {
                _form.From.Value = _from.Value;
            }
            else
            {
                _form.From.DropValue();
            }
            if (_to != null)
            {
                _form.To.Value = _to.Value;
            }
            else
            {
                _form.To.DropValue();
            }
            if (_value != null)
            {
                _form.Value.Value = _value.Value;
            }
            else
            {
                _form.Value.DropValue();
            }
            _form.IntervalChoosed = _intervalChoosed;
        }

		public override bool Check(object item)
		{
		    if (!_enabled)
		    {
		        return true;
		    }

			// A null cell becomes an empty string before parsing. If ParseItem rejects that, the
			// row fails whenever the filter is enabled.
			var itemStr = this.ColumnItemValueAccessor(item)?.ToString() ?? "";
			var typedItem = ParseItem(itemStr);
			if (typedItem == null)
			{
			    return false;
			}

			// Both bounds are inclusive, and a missing bound leaves that side open. With From 5
			// and To 10, the values 5 and 10 pass, while 4.9 and 10.1 fail.
			if (_intervalChoosed)
			{
				if (_from != null)
				{
                    if (typedItem.Value.CompareTo(_from.Value) < 0)
					{
					    return false;
					}
				}
				if (_to != null)
				{
					if (typedItem.Value.CompareTo(_to.Value) > 0)
					{
					    return false;
					}
				}
			}
			else
			{
				// In exact mode with no value set, every row that parses passes.
				if (_value == null)
				{
				    return true;
				}
                if (typedItem.Value.CompareTo(_value.Value) == 0)
				{
				    return true;
				}
				else
				{
				    return false;
				}
			}

		    return true;
		}

        protected override void ReadFilterDataFromForm()
        {
            // An editor with no chosen value stores null, which clears that bound.
            if (_form.From.IsValueChosen)
            {
                _from = _form.From.Value;
            }
            else
            {
                _from = null;
            }
            if (_form.To.IsValueChosen)
            {
                _to = _form.To.Value;
            }
            else
            {
                _to = null;
            }
            if (_form.Value.IsValueChosen)
            {
                _value = _form.Value.Value;
            }
            else
            {
                _value = null;
            }
            _intervalChoosed = _form.IntervalChoosed;
        }


		protected abstract T? ParseItem(string item);
		protected abstract string FilterName { get; }
		protected override void SerializeState(XmlTextWriter tw)
		{
			tw.WriteStartElement(FilterName);
			if (_from != null)
			{
				tw.WriteAttributeString("From", _from.ToString());
			}
			if (_to != null)
			{
				tw.WriteAttributeString("To", _to.ToString());
			}
			if (_value != null)
			{
				tw.WriteAttributeString("Value", _value.ToString());
			}
            // The mode is always written, as "True" or "False".
            tw.WriteAttributeString("IntervalChoosed", _intervalChoosed.ToString());
			tw.WriteEndElement();
		}

		protected override bool DeSerializeState(XmlNode node)
		{
			var state = node.SelectSingleNode(FilterName);
			if (state == null)
			{
				return false;
			}
			// A missing attribute, or one ParseItem cannot read, yields null for that field. A
			// missing mode attribute falls back to false.
			_from = ReadAttribute(state, "From");
			_to = ReadAttribute(state, "To");
			_value = ReadAttribute(state, "Value");
			_intervalChoosed = state.ReadBoolAttribute("IntervalChoosed") ?? false;

		    return true;
		}

		private T? ReadAttribute(XmlNode xmlNode, string attributeName)
		{
			var attribute = xmlNode.Attributes[attributeName];
			if (attribute != null)
			{
				return ParseItem(attribute.Value);
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// This resets to exact mode with nothing set, which Check treats as pass-all for rows that
		/// parse.
		/// </summary>
		protected override void ClearState()
		{
			_from = null;
			_to = null;
			_value = null;
			_intervalChoosed = false;
		}
	}
}
