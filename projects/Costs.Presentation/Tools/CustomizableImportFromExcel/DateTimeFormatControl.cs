/*
 * User control for choosing an explicit date format for the import. A check box turns the pattern
 * combo box on or off. The combo box holds a fixed list of pattern and culture pairs, each wrapped
 * in ItemWrapper. Setup copies a FormatSettings into the controls, and GetFormatSettings builds a
 * new one from them. Because ItemWrapper compares items by pattern and culture, Setup can select
 * an entry by building a fresh wrapper instead of searching the list.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Clr;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public partial class DateTimeFormatControl : XtraUserControl, IDateTimeFormatControl
    {
        public DateTimeFormatControl()
        {
            InitializeComponent();
            InitComboBox();
            // Hooked before any Setup call, so every later change of the check box re-enables or
            // disables the combo box.
            checkEditУточнитьФормат.CheckedChanged += (sender, args) => UpdateVisibility();
            UpdateVisibility();
        }

        public void Setup(FormatSettings formatSettings)
        {
            checkEditУточнитьФормат.Checked = !formatSettings.UseDefault;

            if (!formatSettings.UseDefault)
            {
                // The combo box selection changes only when the provider supplies a
                // DateTimeFormatInfo; otherwise the current selection is left as it is.
                if (formatSettings.FormatProvider.With(x => x.GetFormat(typeof(DateTimeFormatInfo)) as DateTimeFormatInfo) != null)
                {
                    checkEditУточнитьФормат.Checked = true;
                    // Matching uses Symbols and Culture. The culture is taken from the provider,
                    // falling back to ru-Ru when the provider is not a CultureInfo.
                    var culture = (formatSettings.FormatProvider as CultureInfo)?.Name ?? "ru-Ru";
                    // The ComboBox matches this new wrapper to a listed item through Equals. For
                    // example, Format "d MMM yyyy" with an en-US CultureInfo matches the en-Us
                    // entry, because culture names are compared ignoring case.
                    comboBoxShortDatePattern.SelectedItem = new ItemWrapper(formatSettings.Format, formatSettings.Format, culture);
                }
            }
            else
            {
                // Preselects the first entry, "d.M.yyyy", so the combo box already has a value if
                // the user later checks the box.
                comboBoxShortDatePattern.SelectedIndex = 0;
            }

            // Setting Checked raises CheckedChanged only when the value actually changes, so this
            // call makes sure the enabled state matches the check box.
            UpdateVisibility();
        }

        private void InitComboBox()
        {
            comboBoxShortDatePattern.BeginUpdate();
            try
            {
                comboBoxShortDatePattern.Items.Clear();
                // Some patterns appear twice with different cultures; equality and
                // GetFormatSettings tell them apart by Culture, and the second argument is only
                // the text shown.
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("d.M.yyyy", "08.03.2017"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("d.M.yy", "08.03.17"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("d MMM yyyy", "8 мар 2017"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("d MMMM yyyy", "8 марта 2017"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("d MMM", "08 мар (8 марта текущего года)"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("M/d/yyyy", "03/08/2017", "en-Us"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("M/d/yy", "08.03.17", "en-Us"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("d MMM yyyy", "8 mar 2017", "en-Us"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("d MMMM yyyy", "8 March 2017", "en-Us"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("d MMM", "08 mar (8 марта текущего года)", "en-Us"));
                comboBoxShortDatePattern.Items.Add(new ItemWrapper("yyyy-M-d", "2017-03-08"));
            }
            finally
            {
                comboBoxShortDatePattern.EndUpdate();
            }
        }

        public void UpdateVisibility()
        {
            // Only enables or disables the combo box; it stays visible either way.
            layoutControlItemGroupSeparator.Control.Enabled = checkEditУточнитьФормат.Checked;
        }
        
        public FormatSettings GetFormatSettings()
        {
            var result = new FormatSettings
            {
                UseDefault = !checkEditУточнитьФормат.Checked,
            };
            if (!result.UseDefault)
            {
                var selected = comboBoxShortDatePattern.SelectedItem as ItemWrapper;
                // If the box is checked but nothing is selected, FormatProvider and Format stay
                // unset while UseDefault is false.
                if (selected != null)
                {
                    // Culture names are resolved case-insensitively, so "ru-Ru" and "en-Us"
                    // resolve to the ru-RU and en-US cultures.
                    result.FormatProvider = CultureInfo.GetCultureInfo(selected.Culture);
                    result.Format = selected.Symbols;
                }
            }
            return result;
        }
        
        private class ItemWrapper
        {
            private readonly string displayText;
            public string Symbols { get; private set; }
            public string Culture { get; private set; }

            

            /// <summary>
            /// The pattern doubles as the display text, and the culture defaults to "ru-Ru".
            /// </summary>
            public ItemWrapper(string symbols) : this(symbols, symbols) { }

            public ItemWrapper(string symbols, string displayText, string culture = "ru-Ru")
            {
                this.displayText = displayText;
                Symbols = symbols;
                Culture = culture;
            }

            public override string ToString()
            {
                return displayText;
            }

            protected bool Equals(ItemWrapper other)
            {
                // Patterns are compared ordinally and with case, since "M" and "m" mean different
                // things in date patterns.
                return string.Equals(Symbols, other.Symbols) && string.Equals(Culture, other.Culture, StringComparison.OrdinalIgnoreCase);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj)) return false;
                if (ReferenceEquals(this, obj)) return true;
                // Requires the exact same runtime type, not just a compatible one.
                if (obj.GetType() != this.GetType()) return false;
                return Equals((ItemWrapper) obj);
            }

            public override int GetHashCode()
            {
                // Hashes only Symbols, which stays consistent with Equals because equal items
                // always share Symbols, whatever the case of their culture names.
                return Symbols?.GetHashCode() ?? 0;
            }
        }
    }
}
