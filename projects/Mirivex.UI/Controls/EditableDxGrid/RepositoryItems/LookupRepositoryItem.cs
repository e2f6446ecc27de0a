/*
 * Combo-box cell editor for choosing a TInGrid entity, either from a drop-down list or from a
 * dictionary dialog. The list is taken from itemsProvider only when FillItemList runs, and a
 * dictionary choice triggers that refresh. Picks from either path reach subscribers through
 * EntityChoosed, while the delete button only raises ClearClicked and leaves the clearing to its
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid.RepositoryItems
{
    public class LookupRepositoryItem<TInGrid> : RepositoryItemComboBox
        where TInGrid : class
    {
        readonly Func<ILookupDictionary<TInGrid>> lookupCreator;
        readonly Func<TInGrid> getSelectedValueFunc;
        readonly ButtonPredefines dictionaryButtonStyle;
        readonly Func<IEnumerable<TInGrid>> itemsProvider;

        public event ObjectHandler<TInGrid> EntityChoosed = (a, b) => { };
        public EventHandler ClearClicked = (a, b) => { };

        /// <summary>
        /// Starts empty, so typed text matches no entity until FillItemList runs.
        /// </summary>
        private List<TInGrid> itemList = new List<TInGrid>();
        

        // textEdit задавать в true, когда все настолько плохо, что даже в DropDownControl элемента первый символ все еще закрыт выпадающим списком.
        public LookupRepositoryItem(
            Func<IEnumerable<TInGrid>> itemsProvider,
            Func<ILookupDictionary<TInGrid>> lookupCreator, 
            Func<TInGrid> getSelectedValueFunc,
            bool comboButton,
            ButtonPredefines dictionaryButtonStyle = ButtonPredefines.Ellipsis,
            string nullText = "Не выбрано",
            bool textEdit = false, Size popupFormSize = default(Size))
        {
            // A zero size means no size was given, so the popup defaults to 150 by 500.
            if (popupFormSize == default(Size)) { popupFormSize = new Size(150, 500); }
            this.dictionaryButtonStyle = dictionaryButtonStyle;
            this.itemsProvider = itemsProvider;
            this.lookupCreator = lookupCreator;
            this.getSelectedValueFunc = getSelectedValueFunc;
            this.ButtonClick += this.LookupInGridController_ButtonClick;
            this.EditValueChanged += this.LookupInGridController_EditValueChanged;

            this.AllowMouseWheel = false;
            this.AllowNullInput = DefaultBoolean.False;
            this.NullText = nullText;
            this.TextEditStyle = textEdit ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
            
            if (!comboButton)
            {
                // Drops the built-in drop-down arrow; First throws if no Combo button exists.
                this.Buttons.Remove(this.Buttons.First(x => x.Kind == ButtonPredefines.Combo));
            }
            // The dictionary button exists only when a lookup creator is given. Its kind is what
            // the click handler matches, so it should differ from Delete, which is checked second.
            if (lookupCreator != null)
            {
                var button = new EditorButton();
                button.Kind = this.dictionaryButtonStyle;
                this.Buttons.Add(button);
            }
            var deleteButton  = new EditorButton();
            deleteButton.Kind = ButtonPredefines.Delete;
            this.Buttons.Add(deleteButton);
            this.PopupFormSize = popupFormSize;
        }

        /// <summary>
        /// Typed text that matches an item's ToString, such as "Item 1", is swapped for that item,
        /// and the method returns without raising EntityChoosed for the text. Other values are
        /// reported, and a value that is not a TInGrid is reported as null.
        /// </summary>
        private void LookupInGridController_EditValueChanged(object sender, EventArgs e)
        {
            var combo = (ComboBoxEdit)sender;
            if (combo.EditValue is string)
            {
                var item = this.itemList.FirstOrDefault(x => Equals(x.ToString(), combo.EditValue));
                if (item != null)
                {
                    combo.EditValue = item;
                    return;
                }
            }
            this.EntityChoosed(this, combo.EditValue as TInGrid);
        }


        private void LookupInGridController_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == this.dictionaryButtonStyle)
            {
                // The dialog is disposed after each use. It opens on the value from
                // getSelectedValueFunc, and a null result leaves the cell and the list unchanged.
                using (var lookupDic = this.lookupCreator())
                {
                    var selected = (TInGrid)lookupDic.RunChoose(this.getSelectedValueFunc());
                    if (selected != null)
                    {
                        this.EntityChoosed(this, selected);
                        this.FillItemList();
                    }
                }
            }
            else if (e.Button.Kind == ButtonPredefines.Delete)
            {
                this.ClearClicked(this, new EventArgs());
            }
        }

        public void FillItemList()
        {
            // Replaces both the match list used for typed text and the combo's items with one
            // fresh snapshot from itemsProvider.
            this.itemList = this.itemsProvider().ToList();
            this.Items.Clear();
            this.Items.AddRange(this.itemList);
        }
    }
}
