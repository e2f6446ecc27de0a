/*
 * A lookup editor for picking a contract's supplier. The popup lists Поставщик rows, and a pick
 * copies that supplier's fields into a separate ПоставщикВКонтракте kept in the nested DataModel.
 * Items load lazily: the first popup raises NeedItems, and a handler can answer by setting
 * ItemsDataSource. Setting Value works the other way: the contract's supplier is wrapped as a
 * Поставщик, placed first in the list and selected. Changes and button clicks are reported through
 * events, and a visibility callback can make Value read as null.
 */
using DevExpress.XtraGrid.Extensions;
using Mirivex.Clr;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Поставщики
{
    public partial class ПоставщикВКонтрактеLookupControl : XtraUserControl,
        IDataSource<ПоставщикВКонтракте>
    {
        /// <summary>
        /// Set when ItemsDataSource is assigned, and never cleared, so BeforePopup asks for items
        /// only until a list arrives.
        /// </summary>
        private bool _itemsSet;
        /// <summary>
        /// Holds the contract supplier and the popup list; the Value setter, ItemsDataSource and
        /// EditValueChanged all work through it.
        /// </summary>
        private readonly DataModel data = new DataModel();
        private Func<bool> _visibleFunc;

        public event EventHandler ClearClick;
        public event EventHandler EditClick;
        public event ValueActionHandler<ПоставщикВКонтракте> ValueChanged;
        /// <summary>
        /// Lets outside code send the same notification that EditValueChanged sends.
        /// </summary>
        public void FireValueChanged()
        {
            ValueChanged?.Invoke(this, new ValueEventArgs<ПоставщикВКонтракте>(ValueState<ПоставщикВКонтракте>.Valid(Value)));
        }

        public event EventHandler ValueSet;
        public event EventHandler NeedItems;

        public ПоставщикВКонтрактеLookupControl()
        {
            this.InitializeComponent();

            // If no list is loaded yet, NeedItems gives a handler the chance to set
            // ItemsDataSource right away; if one did, ShowPopup is posted so the popup opens with
            // the new list.
            this.gridLookUpEdit.BeforePopup += (a,b) => 
            {
                if (_itemsSet)
                    return;
                NeedItems.InvokeHandler(this, null);
                if (_itemsSet)
                    this.BeginInvoke((MethodInvoker)(() => { this.gridLookUpEdit.ShowPopup(); }));
            };

            gridLookUpEdit.Properties.PopupViewType = DevExpress.XtraEditors.Repository.GridLookUpViewType.GridView;
            // Typed text is accepted as EditValue, so EditValue can be a string rather than a
            // Поставщик; the LostFocus and EditValueChanged handlers deal with that case.
            gridLookUpEdit.Properties.AcceptEditorTextAsNewValue = DevExpress.Utils.DefaultBoolean.True;
            gridLookUpEdit.Properties.TextEditStyle = TextEditStyles.Standard;
            // With an empty ValueMember, the Поставщик row object itself is the EditValue; rows
            // are matched by Id and shown by SearchText.
            gridLookUpEdit.Properties.ValueMember = "";
            gridLookUpEdit.Properties.DisplayMember = nameof(Поставщик.SearchText);
            gridLookUpEdit.Properties.KeyMember = nameof(Поставщик.Id);
            gridLookUpEdit.Properties.NullValuePrompt = "Введите ИНН или наименование";
            
            gridLookUpEdit.Properties.AutoComplete = false;
            gridLookUpEdit.Properties.ImmediatePopup = true;
            gridLookUpEdit.Properties.BestFitMode = BestFitMode.BestFit;
            gridLookUpEdit.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            gridLookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            gridLookUpEdit.Properties.PopupFilterMode = PopupFilterMode.StartsWith;
            gridLookUpEdit.Properties.PopupSizeable = true;
            gridLookUpEdit.Properties.PopupWidthMode = PopupWidthMode.UseEditorWidth;
            (gridLookUpEdit.Properties.PopupView as GridView).With<Поставщик>(settings =>
            {
                var columns = settings.Columns;
                // Name column first, then ИНН and КПП at a fixed width of 100 each.
                columns.Add(x => x.КраткоеИлиПолноеНаименование,
                    s => s.Caption = "Наименование");
                columns.Add(x => x.ИНН,
                    s =>
                    {
                        s.Width = 100;
                        s.OptionsColumn.FixedWidth = true;
                    });
                columns.Add(x => x.КПП,
                    s =>
                    {
                        s.Width = 100;
                        s.OptionsColumn.FixedWidth = true;
                    });
            });

            // Ctrl+V is marked handled, and a posted action copies the editor's current text into
            // AutoSearchText and opens the popup, so the list is searched by that text.
            gridLookUpEdit.KeyDown += (s, e) =>
                 {
                     var edit = s as GridLookUpEdit;
                     if (e.KeyData != (Keys.V | Keys.Control))
                         return;
                     e.Handled = true;
                     this.BeginInvoke((Action)(() =>
                     {
                         edit.AutoSearchText = edit.Text;
                         edit.ShowPopup();
                     }));
                 };
            // A string is shown as it is and a Поставщик through ToString; any other value keeps
            // the default text.
            gridLookUpEdit.CustomDisplayText += (sender, e) =>
            {
                // не могу подобрать нормальный шаблон изменяющий представление 
                // элемента, когда происходит inline-редактирование
                if (e.Value is string)
                    e.DisplayText = (string)e.Value;
                else if (e.Value is Поставщик)
                    e.DisplayText = ((Поставщик)e.Value)?.ToString();
            };


            gridLookUpEdit.ButtonClick += (s, e) =>
            {
                // Only a Glyph button whose Tag is "edit" raises EditClick, and only the Delete
                // button raises ClearClick; the Combo button is left to the editor.
                if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph && e.Button.Tag as string == "edit")
                    EditClick.InvokeHandler(this, null);
                else if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                    ClearClick.InvokeHandler(this, null);
            };



            // When focus leaves with typed text that matched no supplier, the text is cleared to
            // null. This is skipped while the popup is open, so moving into the popup does not
            // erase the text.
            gridLookUpEdit.LostFocus += (s, e) =>
            {
                if (gridLookUpEdit.IsPopupOpen)
                    return;
                if (gridLookUpEdit.EditValue != null && !(gridLookUpEdit.EditValue is Поставщик))
                    gridLookUpEdit.EditValue = null;
            };
            // Typed text stops here; only null or a real Поставщик goes on. A null pick leaves
            // data.ПоставщикВКонтракте as it was, but Value still reads null because EditValue is
            // null.
            gridLookUpEdit.EditValueChanged += (s, e) =>
            {
                if (gridLookUpEdit.EditValue != null &&  !(gridLookUpEdit.EditValue is Поставщик))
                    return;
                var поставщик = (Поставщик)gridLookUpEdit.EditValue;

                // здесь Поставщика10Base (как их реквизиты, написанные в контракте), 
                // отличается от Поставщика, поэтому заполняется вручную
                if (поставщик != null)
                {
                    // An existing object is reused, so the copy overwrites it in place.
                    if (data.ПоставщикВКонтракте == null)
                    {
                        data.ПоставщикВКонтракте = new ПоставщикВКонтракте();
                    }
                    поставщик.CopyWithoutIdTo(data.ПоставщикВКонтракте);
                }

                // Raised both for a pick and for a clear.
                ValueChanged?.Invoke(this, new ValueEventArgs<ПоставщикВКонтракте>(ValueState<ПоставщикВКонтракте>.Valid(Value)));
            };
        }

        /// <summary>
        /// The callback is called on each Value read, so visibility is checked at that moment.
        /// </summary>
        public void SetVisibilityInfo(Func<bool> visibleFunc)
        {
            _visibleFunc = visibleFunc;
        }
        /// <summary>
        /// Rebuilds the popup source; a wrapper added earlier by the Value setter stays at the
        /// front.
        /// </summary>
        public IList<Поставщик> ItemsDataSource {
            set
            {
                this._itemsSet = true;
                data.OriginalItems = value;
                gridLookUpEdit.Properties.DataSource = data.GetAugmentedList();
            }
        }

        public ПоставщикВКонтракте Value
        {
            get
            {
                // With no callback set, `?.Invoke() == false` is false, so a missing callback
                // counts as visible.
                if (_visibleFunc?.Invoke() == false) return null;
                if (this.gridLookUpEdit.EditValue == null) return null;
                return this.data.ПоставщикВКонтракте;
            }
            set
            {
                // A null value clears the wrapper and EditValue. Otherwise the wrapper is
                // selected, and if EditValue changes, EditValueChanged copies the wrapper's fields
                // back into this same object. ValueSet is raised last.
                this.data.ПоставщикВКонтракте = value;
                data.Augment();
                gridLookUpEdit.Properties.DataSource = data.GetAugmentedList();
                gridLookUpEdit.EditValue = data.GetAdded();
                ValueSet.InvokeHandler(this, null);
            }
        }
        /// <summary>
        /// The control does no checks of its own, and ShowUserValidationResult does nothing.
        /// </summary>
        bool IDataSource.IsValid
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Value then reads null, but the stored contract supplier is kept.
        /// </summary>
        public void Unselect()
        {
            this.gridLookUpEdit.EditValue = null;
        }
        void IDataSource.ResetToDefault()
        {
            Unselect();
        }
        void IDataSource.ShowUserValidationResult()
        {
        }
        /// <summary>
        /// Pairs the contract supplier with the popup list; OriginalItems never yields null,
        /// because both the getter and the setter replace null with an empty list.
        /// </summary>
        private class DataModel
        {
            public ПоставщикВКонтракте ПоставщикВКонтракте;
            private Поставщик addedПоставщик;
            private IList<Поставщик> originalItems;
            public IList<Поставщик> OriginalItems {
                get { return originalItems ?? new List<Поставщик>(); }
                set { originalItems = value ?? new List<Поставщик>(); }
            }
            /// <summary>
            /// Returns a new list on each call. Example: 3 items plus a wrapper give 4 rows, with
            /// the wrapper at index 0; with no wrapper, the result is a copy of the 3 items.
            /// </summary>
            public IList<Поставщик> GetAugmentedList()
            {
                return addedПоставщик == null
                        ? OriginalItems.ToList()
                        : addedПоставщик.AsEnumerable().Concat(OriginalItems).ToList();
            }
            public Поставщик GetAdded()
            {
                return addedПоставщик;
            }
            /// <summary>
            /// Each call builds a new wrapper from ПоставщикВКонтракте, or clears it when that is
            /// null, so the previous wrapper leaves the list on the next rebuild.
            /// </summary>
            public void Augment()
            {
                if (ПоставщикВКонтракте == null)
                {
                    addedПоставщик = null;
                    return;
                }
                addedПоставщик = new Поставщик(ПоставщикВКонтракте);
            }
        }
    }
}
