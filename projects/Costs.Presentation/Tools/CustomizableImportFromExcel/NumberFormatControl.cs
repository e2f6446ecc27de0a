/*
 * Lets the user keep the default number format or pick a decimal separator and a digit-group
 * separator, and converts between that choice and a FormatSettings object. Setup copies a
 * FormatSettings into the check box and the two lists, and GetFormatSettings builds a new one from
 * them. The lists are filled once in the constructor and are enabled only while the check box is
 * ticked. Selecting by value works because the nested ItemWrapper compares by its symbols.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public partial class NumberFormatControl : XtraUserControl
    {
        /// <summary>
        /// The lists are filled before anything selects in them, and UpdateVisibility runs once so
        /// the initial enabled state matches the check box without waiting for CheckedChanged.
        /// </summary>
        public NumberFormatControl()
        {
            InitializeComponent();
            InitComboBoxes();

            checkEditУточнитьФорматЧисла.CheckedChanged += (sender, args) =>
            {
                UpdateVisibility();
            };

            UpdateVisibility();
        }

        public void Setup(FormatSettings formatSettings)
        {
            checkEditУточнитьФорматЧисла.Checked = !formatSettings.UseDefault;

            if (!formatSettings.UseDefault)
            {
                // Only a NumberFormatInfo returned by the provider is read; if none comes back,
                // the lists keep their current selection.
                var nf = formatSettings.FormatProvider.With(x => x.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo);

                if (nf != null)
                {
                    // A new wrapper selects the matching list entry because ItemWrapper equality
                    // compares only Symbols, so a group separator of "" picks the "(нет)" entry.
                    comboBoxGroupSeparator.SelectedItem = new ItemWrapper(nf.NumberGroupSeparator);
                    comboBoxDecimalSeparator.SelectedItem = new ItemWrapper(nf.NumberDecimalSeparator);
                }
            }
            else
            {
                // With the default format both lists reset to their first entries: "," as decimal
                // separator and no group separator.
                comboBoxGroupSeparator.SelectedIndex = 0;
                comboBoxDecimalSeparator.SelectedIndex = 0;
            }

            // Needed because assigning Checked raises no CheckedChanged when the value is
            // unchanged.
            UpdateVisibility();
        }

        private void InitComboBoxes()
        {
            comboBoxDecimalSeparator.BeginUpdate();
            try
            {
                comboBoxDecimalSeparator.Items.Clear();
                comboBoxDecimalSeparator.Items.Add(new ItemWrapper(","));
                comboBoxDecimalSeparator.Items.Add(new ItemWrapper("."));
            }
            finally
            {
                comboBoxDecimalSeparator.EndUpdate();
            }

            comboBoxGroupSeparator.BeginUpdate();
            try
            {
                comboBoxGroupSeparator.Items.Clear();
                // Display text differs from the symbol so the empty and space separators are
                // readable in the list.
                comboBoxGroupSeparator.Items.Add(new ItemWrapper("", "(нет)"));
                comboBoxGroupSeparator.Items.Add(new ItemWrapper(" ", "(пробел)"));
                comboBoxGroupSeparator.Items.Add(new ItemWrapper(","));
                comboBoxGroupSeparator.Items.Add(new ItemWrapper("."));
            }
            finally
            {
                comboBoxGroupSeparator.EndUpdate();
            }
        }

        /// <summary>
        /// Sets Enabled, not Visible, on the two combo boxes held by the layout items.
        /// </summary>
        public void UpdateVisibility()
        {
            layoutControlItemDecimalSeparator.Control.Enabled = checkEditУточнитьФорматЧисла.Checked;
            layoutControlItemGroupSeparator.Control.Enabled = checkEditУточнитьФорматЧисла.Checked;
        }

        public FormatSettings GetFormatSettings()
        {
            var result = new FormatSettings
            {
                UseDefault = !checkEditУточнитьФорматЧисла.Checked
            };

            if (!result.UseDefault)
            {
                // The clone keeps every other number setting from the current culture, leaves the
                // culture's own object untouched and is writable. A list with no selection keeps
                // the culture's separator; choosing "." and "(пробел)" gives
                // NumberDecimalSeparator "." and NumberGroupSeparator " ".
                var nf = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();

                if (comboBoxDecimalSeparator.SelectedItem != null)
                {
                    nf.NumberDecimalSeparator = ((ItemWrapper)comboBoxDecimalSeparator.SelectedItem).Symbols;
                }

                if (comboBoxGroupSeparator.SelectedItem != null)
                {
                    nf.NumberGroupSeparator = ((ItemWrapper)comboBoxGroupSeparator.SelectedItem).Symbols;
                }

                result.FormatProvider = nf;
            }

            return result;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A list entry that pairs the separator characters with the text the combo box shows
        /// through ToString. Two entries are equal when their Symbols match, whatever their display
        /// text.
        /// </summary>
        private class ItemWrapper
        {
            private readonly string displayText;
            public string Symbols { get; private set; }

            public ItemWrapper(string symbols)
                : this(symbols, symbols)
            {
            }

            public ItemWrapper(string symbols, string displayText)
            {
                this.displayText = displayText;
                Symbols = symbols;
            }

            public override string ToString()
            {
                return displayText;
            }

            protected bool Equals(ItemWrapper other)
            {
                return string.Equals(Symbols, other.Symbols);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj))
                {
                    return false;
                }
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }
                if (obj.GetType() != GetType())
                {
                    return false;
                }
                return Equals((ItemWrapper)obj);
            }

            public override int GetHashCode()
            {
                return Symbols != null ? Symbols.GetHashCode() : 0;
            }
        }
    }
}
