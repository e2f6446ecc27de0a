/*
 * Adapts a WinForms ComboBox to IComboBox by passing selection, items and events through to the
 * control. The constructor limits the control to its listed items and turns off mouse-wheel
 * scrolling. EndUpdate also resizes the drop-down to fit the content, so changes made with Clear
 * or Add should sit between BeginUpdate and EndUpdate for the width to follow.
 */
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Mirivex.Controls.ControlWrappers
{
    public class WinFormsComboBoxAdapter : IComboBox
    {
        public WinFormsComboBoxAdapter(ComboBox combo)
        {
            _combo = combo;
            // DropDownList lets the user pick only listed items; typing free text is not possible.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            // ComboBox raises MouseWheel with HandledMouseEventArgs, and marking it handled stops
            // the wheel from changing the selection.
            combo.MouseWheel += (sender, args) => ((HandledMouseEventArgs)args).Handled = true;
        }

        public Control GetControl()
        {
            return _combo;
        }

        public event System.EventHandler SelectedIndexChanged
        {
            add
            {
                _combo.SelectedIndexChanged += value;
            }
            remove
            {
                _combo.SelectedIndexChanged -= value;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return _combo.SelectedIndex;
            }
            set
            {
                _combo.SelectedIndex = value;
            }
        }

        public object SelectedItem
        {
            get
            {
                return _combo.SelectedItem;
            }
            set
            {
                _combo.SelectedItem = value;
            }
        }

        public IEnumerable Items => _combo.Items;

        public void BeginUpdate()
        {
            _combo.BeginUpdate();
        }
        public void EndUpdate()
        {
            _combo.EndUpdate();
            // The width is recomputed only here, after the items are settled, with the combo's
            // current width passed as the second argument.
            _combo.DropDownWidth = ComboBoxAutoSizeHelper.GetSizeByContent(_combo, _combo.Width);
        }
        public void Clear()
        {
            _combo.Items.Clear();
        }
        public void Add(object item)
        {
            _combo.Items.Add(item);
        }

        private readonly ComboBox _combo;
    }
}
