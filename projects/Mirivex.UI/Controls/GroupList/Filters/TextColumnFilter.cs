/*
 * Text filter that normalizes both the cell texts and the wanted text, then matches in one of
 * three ways: membership in a checked list, exact equality, or substring. ReadFilterDataFromForm
 * and SetFilterDataToForm move its state between its fields and the popup form. SerializeState and
 * DeSerializeState write and read that state as XML. SeparatedTextColumnFilter overrides GetTexts
 * to split a cell into pieces. Check tests each piece on its own, and the form's list offers each
 * piece.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;

namespace Mirivex.Controls.GroupList.Filters
{
	/// <summary>
	/// Настройки сравнения текста в текстовом фильтре.
	/// </summary>
	public class TextSearchOptions
	{
		/// <summary>
		/// Не различать пробельные символы (несколько пробелов, переводы строк равны одному пробелу).
		/// </summary>
		public bool IgnoreW { get; set; }
	}

	/// <summary>
	/// Фильтр колонки по тексту ячейки: подстрока, точное совпадение или выбор из списка значений.
	/// Регистр не различается.
	/// </summary>
	public class TextColumnFilter : ColumnFilterBase
	{
		private readonly Func<object, string> _formatter;
		private readonly ITextColumnFilterForm _form;
		protected readonly TextSearchOptions SearchOptions;
		private string _text;
		private bool _equalsText;
		private bool _listChoosed;
		private List<string> _checkedItems = new List<string>();

		public TextColumnFilter() : this(null, null, null)
		{
		}

		public TextColumnFilter(Func<object, string> formatter, ITextColumnFilterForm form, TextSearchOptions textSearchOptions = null)
		{
			_formatter = formatter;
			// With no options given, IgnoreW is false and whitespace is only trimmed.
			SearchOptions = textSearchOptions ?? new TextSearchOptions();
			// A null form gets a new TextColumnFilterForm. CreateEmptyCopy passes null, so each
			// copy gets its own form.
			_form = form ?? new TextColumnFilterForm();
			FilterForm = _form;
		}

		/// <summary>
		/// Текст, по которому отбираются строки (пусто - любой).
		/// </summary>
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public bool EqualsText
		{
			get { return _equalsText; }
			set { _equalsText = value; }
		}

		protected string FormatValue(object value)
		{
			if (_formatter != null)
				return _formatter(value) ?? "";
			return value?.ToString() ?? "";
		}

		protected string Normalize(string s)
		{
			// Example: "  Foo\n  Bar " becomes "foo\n  bar". With IgnoreW it becomes "foo bar".
			// Null becomes "".
			s = (s ?? "").Trim().ToLowerInvariant();
			if (SearchOptions.IgnoreW)
				s = string.Join(" ", s.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
			return s;
		}

		/// <summary>
		/// Тексты ячейки, каждый из которых проверяется отдельно.
		/// </summary>
		protected virtual IEnumerable<string> GetTexts(object item)
		{
			yield return FormatValue(ColumnItemValueAccessor(item));
		}

		public override bool Check(object item)
		{
			// When the filter is disabled, every row passes.
			if (!_enabled)
				return true;
			var texts = GetTexts(item).Select(Normalize).ToList();
			// In list mode the text is ignored, and an empty checked list lets no row pass,
			// because Any finds nothing in an empty set.
			if (_listChoosed)
			{
				var chosen = new HashSet<string>(_checkedItems.Select(Normalize));
				return texts.Any(chosen.Contains);
			}
			var wanted = Normalize(_text);
			// Text that is empty or only whitespace after Normalize, such as "  ", lets every row
			// pass.
			if (wanted.Length == 0)
				return true;
			// For the wanted text "ab": exact mode matches only "ab", while substring mode also
			// matches "cab".
			return _equalsText ? texts.Any(x => x == wanted) : texts.Any(x => x.Contains(wanted));
		}

		protected override void ReadFilterDataFromForm()
		{
			// A text filter with no value chosen gives null, which Check treats like an empty
			// text.
			_text = _form.TextFilter.IsValueChosen ? _form.TextFilter.Value : null;
			_equalsText = _form.EqualsText;
			_listChoosed = _form.ListChoosed;
			// A null CheckedItems becomes an empty list. Items are stored through ToString, so
			// list matching is by text.
			_checkedItems = (_form.CheckedItems ?? new ReadOnlyCollection<object>(new List<object>())).Select(x => x?.ToString()).ToList();
		}

		protected override void SetFilterDataToForm()
		{
			if (_text != null)
				_form.TextFilter.Value = _text;
			else
				_form.TextFilter.DropValue();
			_form.EqualsText = _equalsText;
			_form.ListChoosed = _listChoosed;
			// The list offers distinct cell texts, pieces for the separated filter, sorted with
			// the default string comparer. Distinct is case-sensitive, so "A" and "a" both appear,
			// while Check treats them as equal.
			_form.Items = Items.Where(x => ColumnItemValueAccessor != null)
				.SelectMany(GetTexts).Distinct().OrderBy(x => x).Cast<object>().ToList();
			_form.CheckedItems = new ReadOnlyCollection<object>(_checkedItems.Cast<object>().ToList());
		}

		protected override void SerializeState(XmlTextWriter tw)
		{
			tw.WriteStartElement("TextFilterState");
			// Null is written as "". Check treats the two alike.
			tw.WriteAttributeString("Text", _text ?? "");
			tw.WriteAttributeString("EqualsText", _equalsText.ToString());
			tw.WriteAttributeString("ListChoosed", _listChoosed.ToString());
			foreach (var item in _checkedItems)
			{
				tw.WriteStartElement("Item");
				tw.WriteAttributeString("Value", item ?? "");
				tw.WriteEndElement();
			}
			tw.WriteEndElement();
		}

		protected override bool DeSerializeState(XmlNode node)
		{
			var state = node.SelectSingleNode("TextFilterState");
			// Without the element the method returns false and leaves the fields as they are.
			if (state == null)
				return false;
			_text = state.ReadStringAttribute("Text");
			// When an attribute yields null, the flag is false.
			_equalsText = state.ReadBoolAttribute("EqualsText") ?? false;
			_listChoosed = state.ReadBoolAttribute("ListChoosed") ?? false;
			_checkedItems = state.SelectNodes("Item").Cast<XmlNode>().Select(x => x.ReadStringAttribute("Value")).ToList();
			return true;
		}

		protected override void ClearState()
		{
			_text = null;
			_equalsText = false;
			_listChoosed = false;
			_checkedItems = new List<string>();
		}

		public override IColumnFilter CreateEmptyCopy()
		{
			// The copy keeps the formatter and shares this SearchOptions instance, but gets a new
			// form and empty state.
			return new TextColumnFilter(_formatter, null, SearchOptions);
		}
	}

	/// <summary>
	/// Текстовый фильтр для ячеек со списком значений через разделитель: строка подходит, если подходит
	/// любое из значений.
	/// </summary>
	public class SeparatedTextColumnFilter : TextColumnFilter
	{
		private readonly string _separator;
		/// <summary>
		/// Kept here because the base field is private and CreateEmptyCopy needs it.
		/// </summary>
		private readonly Func<object, string> _formatter;

		public SeparatedTextColumnFilter(string separator) : this(separator, null, null, null)
		{
		}

		public SeparatedTextColumnFilter(string separator, Func<object, string> formatter, ITextColumnFilterForm form, TextSearchOptions textSearchOptions = null)
			: base(formatter, form, textSearchOptions)
		{
			_separator = separator;
			_formatter = formatter;
		}

		protected override IEnumerable<string> GetTexts(object item)
		{
			var text = FormatValue(ColumnItemValueAccessor(item));
			// A separator and its trimmed form both split the text. With ", " the text "a, b,c"
			// gives "a", "b", "c". A separator made only of whitespace is used as it stands.
			var trimmed = _separator.Trim();
			var separators = trimmed.Length > 0 ? new[] { _separator, trimmed } : new[] { _separator };
			// Pieces are trimmed, and blank pieces are dropped. An empty cell yields no pieces, so
			// it passes only when the wanted text is empty.
			return text.Split(separators, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0);
		}

		public override IColumnFilter CreateEmptyCopy()
		{
			return new SeparatedTextColumnFilter(_separator, _formatter, null, SearchOptions);
		}
	}
}
