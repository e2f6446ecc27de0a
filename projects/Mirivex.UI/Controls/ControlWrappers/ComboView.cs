/*
 * Adapts a WinForms ComboBox to IComboView, passing selection, item and update calls straight
 * through and re-raising the box's SelectedIndexChanged from the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
    internal class ComboView : IComboView
    {
        private readonly ComboBox comboBox;

        /// <summary>
        /// Starts with an empty handler, so the forwarding lambda can invoke it without a null
        /// check.
        /// </summary>
        public event EventHandler SelectedIndexChanged = (a, b) => { };

        public ComboView(ComboBox comboBox)
        {
            this.comboBox = comboBox;
            comboBox.SelectedIndexChanged += (sender, args) => SelectedIndexChanged(sender, args);
        }

        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return comboBox.SelectedItem; }
            set { comboBox.SelectedItem = value; }
        }

        public void Clear()
        {
            comboBox.Items.Clear();
        }

        public void Add(object value)
        {
            comboBox.Items.Add(value);
        }

        public void Remove(object value)
        {
            // Missing items are skipped rather than passed to Items.Remove.
            if (comboBox.Items.Contains(value))
            {
                comboBox.Items.Remove(value);
            }
        }

        public void Remove(IEnumerable<object> values)
        {
            foreach (var value in values)
            {
                Remove(value);
            }
        }

        public Control Control
        {
            get { return comboBox; }
        }

        public void BeginUpdate()
        {
            comboBox.BeginUpdate();
        }

        public void EndUpdate()
        {
            comboBox.EndUpdate();
        }

        public void DisableScroll()
        {
            // Marks every wheel event handled so scrolling over the box does not change the
            // selection; each call adds one more handler.
            comboBox.MouseWheel += (sender, args) =>
            {
                ((HandledMouseEventArgs)args).Handled = true;
            };
        }
    }
}
