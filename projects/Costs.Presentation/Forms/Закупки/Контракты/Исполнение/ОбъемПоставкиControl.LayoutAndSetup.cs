/*
 * Sets up the layout and editors of a DevExpress panel that shows a specification's quantity,
 * price and sum next to the delivered quantity, sum and price, VAT, country, remaining amounts and
 * medicine details. Visibility properties show or hide layout items and groups, and GetOptimalSize
 * reports a height built from whichever groups are shown. SetupLayout and ReadLayout capture the
 * original width, group height and table row heights, which GetOptimalSize and ИнфоИзДокVisible
 * later rely on. The nested ОбъемПоставкиElementsDefinition reads and writes the editors'
 * contents, applies numeric masks and exposes change events. FillСтранаCombo must build the
 * country list before SetСтрана can select from it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Поставка.VmEditors.Editors.Объемы.ОбъемПоставки;
using DevExpress.XtraEditors.Mask;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public partial class ОбъемПоставкиControl
    {
        /// <summary>
        /// Height is the sum of the specification and delivery groups, plus the medicine group only
        /// while it is visible, plus the remaining-amounts group at the height recorded by
        /// SetupLayout. Width is also the value recorded there. Both therefore depend on
        /// SetupLayout having run first.
        /// </summary>
        internal Size GetOptimalSize()
        {
            int h = 0;
            h = h + layoutControlGroupСпец.Height;
            h = h + layoutControlGroupПост.Height;
            
            if (layoutControlGroupЛПиЖ.GetVisible())
                h = h + layoutControlGroupЛПиЖ.Height;

            h += layoutControlGroupОсталосьOriginalHeight;
            
            return new Size(controlOriginalWidth, h);
        }

        /// <summary>
        /// Starts a batch of layout changes and must be paired with FinishAgjustLook. It suspends
        /// the back panel, then the layout control, then this control, so that visibility changes
        /// made in between do not each trigger a relayout.
        /// </summary>
        internal void StartAdjustLook()
        {
            panelControlBack.BeginInit();
            panelControlBack.SuspendLayout();
            
            layoutControlBack.BeginInit();
            layoutControlBack.SuspendLayout();

            SuspendLayout();
        }

        /// <summary>
        /// Ends the batch in the same order StartAdjustLook began it. The two children resume with
        /// false, and only this control resumes with true, so the pending layout is performed once,
        /// from the top.
        /// </summary>
        internal void FinishAgjustLook()
        {
            panelControlBack.EndInit();
            panelControlBack.ResumeLayout(false);

            layoutControlBack.EndInit();
            layoutControlBack.ResumeLayout(false);

            ResumeLayout(true);
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool СтранаVisible
        {
            get => this.layoutControlItemFieldСтрана.GetVisible();
            set
            {
                // Returns early when the value is unchanged, so repeated assignments do not touch
                // the layout. The getter reads only the field item, but the setter hides both the
                // field and its label.
                if (value == СтранаVisible)
                    return;

                this.layoutControlItemFieldСтрана.SetVisible(value);
                this.layoutControlItemLabelСтрана.SetVisible(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool НдсVisible
        {
            get => this.layoutControlItemНдс.GetVisible();
            set
            {
                // The getter reads only layoutControlItemНдс, while the setter switches all four
                // VAT items (combo, number, label, result) together, so the four always end up in
                // the same state.
                if (value == НдсVisible)
                    return;

                this.layoutControlItemНдсCombo.SetVisible(value);
                this.layoutControlItemНдс.SetVisible(value);
                this.layoutControlItemНдсLabel.SetVisible(value);
                this.layoutControlItemНдсResult.SetVisible(value);
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool ЦенаЗаУпаковкуVisible
        {
            get => this.layoutControlItemСпецЦенаЗаУпаковкуEdit.GetVisible();
            set
            {
                if (value == ЦенаЗаУпаковкуVisible)
                    return;

                this.layoutControlItemСпецЦенаЗаУпаковкуEdit.SetVisible(value);
                
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool ЛпVisible
        {
            get => this.layoutControlItemЛп.GetVisible();
            set
            {
                if (value == ЛпVisible)
                    return;

                this.layoutControlItemЛп.SetVisible(value);
                
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool УказатьКоличествоВУпаковкахVisible
        {
            get => this.layoutControlItemУказатьКоличествоВУпаковкахEdit.GetVisible();
            set
            {
                if (value == УказатьКоличествоВУпаковкахVisible)
                    return;

                this.layoutControlItemУказатьКоличествоВУпаковкахEdit.SetVisible(value);
                this.layoutControlItemУказатьКоличествоВУпаковкахLabel.SetVisible(value);
                
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool ИнфоИзДокVisible
        {
            get => this.layoutControlItemИнфоИзДокLabel.GetVisible();
            set
            {
                // Hiding also shrinks both info rows of the delivery group's table to height 1, so
                // they take no space. Showing restores the heights that ReadLayout saved in
                // layoutInfo: a text-editor row for the label and the original memo row height for
                // the editor.
                if (value == ИнфоИзДокVisible)
                    return;

                layoutInfo.rowDefinitionИнфоИзДокLabel.Height = value ? layoutInfo.textEditRowHeight : 1;
                layoutInfo.rowDefinitionИнфоИзДок.Height = value ? layoutInfo.инфоИзДокRowHeight : 1;

                this.layoutControlItemИнфоИзДокLabel.SetVisible(value);
                this.layoutControlItemИнфоИзДокEdit.SetVisible(value);
            }
        }
        [DefaultValue(true)]
        public bool ЛПиЖнвлпVisible
        {
            get => this._лПиЖнвлпVisible;
            // Outer switch for the medicine group. When it is turned on, the inner group is shown
            // only if ЖнвлпVisible is also set. When it is turned off, both groups are hidden, but
            // _жнвлпVisible keeps its value for the next time the outer switch is turned on.
            set
            {
                if (value == this._лПиЖнвлпVisible)
                    return;

                this._лПиЖнвлпVisible = value;

                if (_лПиЖнвлпVisible)
                {
                    layoutControlGroupЛПиЖ.SetVisible(true);
                    layoutControlGroupЖ.SetVisible(_жнвлпVisible);
                }
                else
                {
                    layoutControlGroupЖ.SetVisible(false);
                    layoutControlGroupЛПиЖ.SetVisible(false);
                }
            }
        }

        [DefaultValue(true)]
        public bool ЖнвлпVisible
        {
            get => this._жнвлпVisible;
            set
            {
                // The inner group is visible only while both flags are true. When it is hidden,
                // the neighbouring ЛП group spans 2 table columns instead of 1 and takes over its
                // space.
                if (value == _жнвлпVisible)
                    return;

                _жнвлпVisible = value;

                layoutControlGroupЖ.SetVisible(_лПиЖнвлпVisible && _жнвлпVisible);
                layoutControlGroupЛП.OptionsTableLayoutItem.ColumnSpan = _жнвлпVisible ? 1 : 2;
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool ЦенаЗаЕдиницуLabelFull
        {
            // The state is read back from the caption itself, so the getter is true only while the
            // text is exactly the full phrase.
            get => this.layoutControlItemСпецЦена.Text == "Цена за единицу";
            set
            {
                if (value == ЦенаЗаЕдиницуLabelFull)
                    return;

                this.layoutControlItemСпецЦена.Text = value ? "Цена за единицу" : "Цена";
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool КоличествоКакКоличествоУпаковок
        {
            // These two properties have no early return. Each assignment simply rewrites the label
            // caption, and the getter compares that caption with the long form.
            get => this.labelControlКоличество.Text == "Количество упаковок";
            set => this.labelControlКоличество.Text = value ? "Количество упаковок" : "Количество";
        }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool ЦенаКакЦенаЗаУпаковку
        {
            get => this.labelControlЦенаВПоставке.Text == "Цена за упаковку";
            set => this.labelControlЦенаВПоставке.Text = value ? "Цена за упаковку" : "Цена за ед.";
        }

        /// <summary>
        /// Turns off borders and automatic scrolling on the back panel and layout control. It also
        /// records the remaining group's height and this control's current width, which
        /// GetOptimalSize returns later. For that reason it has to run before the control is
        /// resized or that group changes height.
        /// </summary>
        private void SetupLayout()
        {
            panelControlBack.BorderStyle = BorderStyles.NoBorder;
            panelControlBack.AlwaysScrollActiveControlIntoView = false;
            layoutControlBack.AutoScroll = false;
            layoutControlBack.OptionsView.AlwaysScrollActiveControlIntoView = false;

            layoutControlGroupОсталосьOriginalHeight = layoutControlGroupОсталось.Height;

            controlOriginalWidth = Width;
        }

        /// <summary>
        /// Holds the delivery group's table row definitions and two reference heights, so that
        /// ИнфоИзДокVisible can collapse rows and later restore them.
        /// </summary>
        private class LayoutInfo
        {
            public double инфоИзДокRowHeight;
            public double textEditRowHeight;
            public RowDefinition rowDefinitionВУпаковках;
            public RowDefinition rowDefinitionСтрана;
            public RowDefinition rowDefinitionИнфоИзДокLabel;
            public RowDefinition rowDefinitionИнфоИзДок;
            public RowDefinition rowDefinitionНдс;
        }

        /// <summary>
        /// Rows are taken by fixed index from the delivery group's table: 0 packages, 3 country, 4
        /// VAT, 5 info label, 6 info editor. These indexes must match the designer's row order. The
        /// country row's height is saved as the standard text-editor row height that the info label
        /// row is restored to.
        /// </summary>
        private void ReadLayout(LayoutInfo layoutData)
        {
            layoutData.rowDefinitionВУпаковках = layoutControlGroupПост.OptionsTableLayoutGroup.RowDefinitions[0];
            layoutData.rowDefinitionСтрана = this.layoutControlGroupПост.OptionsTableLayoutGroup.RowDefinitions[3];
            layoutData.rowDefinitionИнфоИзДокLabel = this.layoutControlGroupПост.OptionsTableLayoutGroup.RowDefinitions[5];
            layoutData.rowDefinitionИнфоИзДок = this.layoutControlGroupПост.OptionsTableLayoutGroup.RowDefinitions[6];
            layoutData.rowDefinitionНдс = this.layoutControlGroupПост.OptionsTableLayoutGroup.RowDefinitions[4];
            layoutData.textEditRowHeight = layoutData.rowDefinitionСтрана.Height;
            layoutData.инфоИзДокRowHeight = layoutData.rowDefinitionИнфоИзДок.Height;
        }

        public void Init(OkeiService okeiService)
        {
            // Passes the service to the elements object, which builds its unit-of-measure helper
            // from it.
            Elements.Init(okeiService);
        }

        private void SetupСпецификацияLookup()
        {
            searchLookUpEditСпецификация.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.None;
            searchLookUpEditСпецификация.Properties.PopupWidthMode = DevExpress.XtraEditors.PopupWidthMode.ContentWidth;
            searchLookUpEditСпецификация.Properties.AllowMouseWheel = true;
            searchLookUpEditСпецификация.Properties.PopupSizeable = true;

            searchLookUpEditСпецификация.Properties.NullText = "";
            // Null input is disallowed and the null text is empty, so a missing specification
            // simply shows as a blank box.
            searchLookUpEditСпецификация.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

            searchLookUpEditСпецификация.EditValueChanged += (s, e) =>
            {
                // This is a direct cast, so EditValue must be null or a
                // СпецификацияForОбъемViewModel. The tooltip's first item must already exist,
                // because it is overwritten with the selected specification's text, or cleared
                // when nothing is selected.
                var currentСпецификация = (СпецификацияForОбъемViewModel)searchLookUpEditСпецификация.EditValue;
                searchLookUpEditСпецификация.SuperTip.Items[0].Text = currentСпецификация != null ? currentСпецификация.ToString() : null;
            };
        }

        public void ClearСтраны()
        {
            // Clearing still goes through FillСтранаCombo, so the combo keeps its "Не выбрана"
            // placeholder entry.
            FillСтранаCombo(new List<СтранаForОбъемViewModel>());
        }

        public void SetСтраны(List<СтранаForОбъемViewModel> страны)
        {
            FillСтранаCombo(страны);
        }

        private void SetupСтранаCombo()
        {
            // The text editor is disabled, so the user can only pick from the list. Null input is
            // also disallowed, which makes the placeholder entry the way to express "no country".
            comboBoxEditСтрана.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            comboBoxEditСтрана.Properties.AutoComplete = true;
            comboBoxEditСтрана.Properties.CycleOnDblClick = false;
            comboBoxEditСтрана.Properties.ImmediatePopup = true;
            comboBoxEditСтрана.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        private void FillСтранаCombo(List<СтранаForОбъемViewModel> странаList)
        {
            // Works on a copy of the list, so the caller's list never gains the placeholder with
            // the empty Код that is inserted at position 0.
            странаListExtended = new List<СтранаForОбъемViewModel>(странаList);
            странаListExtended.Insert(0, new СтранаForОбъемViewModel { Код = "", Наименование = "Не выбрана" });

            // The current selection is captured before Items.Clear, because clearing the items
            // loses it.
            var sel = comboBoxEditСтрана.SelectedItem as СтранаForОбъемViewModel;

            comboBoxEditСтрана.Properties.Items.Clear();
            comboBoxEditСтрана.Properties.Items.AddRange(странаListExtended);

            //восстановим выбранную страну
            if (sel != null)
            {
                // The selection is restored by matching Код rather than by reference, so it
                // survives fresh view model instances. For example, if code X was selected and the
                // new list lacks X, the empty-code placeholder is selected instead. If nothing was
                // selected before, no selection is set.
                var selectedstr = странаListExtended.FirstOrDefault(x => x.Код == sel.Код);
                if (selectedstr == null)
                    selectedstr = странаListExtended.FirstOrDefault(x => x.Код == "");

                comboBoxEditСтрана.SelectedItem = selectedstr;
            }
        }

        private void SetСтрана(СтранаForОбъемViewModel s)
        {
            // A null country, or one whose Код is null, is mapped to the empty code and therefore
            // to the placeholder. A code that is not in странаListExtended yields null, which
            // clears the selection.
            var selectedCountry = странаListExtended.FirstOrDefault(x => x.Код == (s?.Код ?? ""));

            comboBoxEditСтрана.SelectedItem = selectedCountry;
        }

        private СтранаForОбъемViewModel GetСтрана()
        {
            var r = comboBoxEditСтрана.SelectedItem as СтранаForОбъемViewModel;

            if (r == null)
                return null;

            // This is the reverse of SetСтрана: the placeholder and an empty selection both read
            // back as null, so callers never receive the "Не выбрана" entry.
            if (string.IsNullOrEmpty(r.Код))
                return null;

            return r;
        }

        public partial class ОбъемПоставкиElementsDefinition : Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Поставка.VmEditors.Editors.Объемы.ОбъемПоставки.ElementsDefinitionBase<ОбъемПоставкиControl>
        {
            /// <summary>
            /// Created in Init from the OkeiService. It is null until Init is called.
            /// </summary>
            private ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

            public void Init(OkeiService okeiService)
            {
                _единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
            }

            /// <summary>
            /// Of these events, this part raises only СпецификацияChanged and ЛпChanged, through
            /// FireСпецификацияChanged and FireЛпChanged.
            /// </summary>
            public event EventHandler СпецификацияChanged;
            public event EventHandler ЛпChanged;
            public event EventHandler УказатьКоличествоВУпаковкахCheckedChanged;
            public event EventHandler ПоставкаСуммаChanged;
            public event EventHandler ПоставкаКоличествоChanged;
            public event EventHandler НдсChanged;
            public event EventHandler ФактическаяЦенаChanged;

            public ОбъемПоставкиElementsDefinition(ОбъемПоставкиControl объемПоставкиControl) : base(объемПоставкиControl)
            {
            }

            /// <summary>
            /// The specification fields, the unit of measure and the remaining amounts are
            /// write-only here and are assigned directly, without EventsGuard.
            /// </summary>
            public string ЕдиницаИзмерения
            {
                set
                {
                    Control.textEditЕдизм.Text = value;
                }
            }

            public string СпецификацияКоличество
            {
                set
                {
                    Control.textEditСпецКоличество.Text = value;
                }
            }

            public string СпецификацияЦенаЗаЕдиницу
            {
                set
                {
                    Control.textEditСпецЦена.Text = value;
                }
            }

            public string СпецификацияСумма
            {
                set
                {
                    Control.textEditСпецСумма.Text = value;
                }
            }

            public string СпецификацияЦенаЗаУпаковку
            {
                set
                {
                    Control.textEditСпецЦенаЗаУпаковку.Text = value;
                }
            }

            public string ПоставкаКоличество
            {
                get => Control.textEditПостКоличество.Text;
                // User-editable delivery values are written inside EventsGuard.NoEvents and can
                // also be read back as text.
                set => EventsGuard.NoEvents(() => Control.textEditПостКоличество.Text = value);
            }
            public string ПоставкаКоличествоВЕд
            {
                get => Control.textEditПоставленоКоличество.Text;
                set => EventsGuard.NoEvents(() => Control.textEditПоставленоКоличество.Text = value);
            }

            /// <summary>
            /// Quantities and unit prices get up to 11 fraction digits and sums get 2. Only the two
            /// remaining-amount fields accept negative values.
            /// </summary>
            internal void SetupComponents()
            {
                //инфо из документа
                Control.memoEditИнфоИзДок.Properties.MaxLength = 2000;
                //количество
                SetupNumeric(Control.textEditПостКоличество, 11);

                //поставлено сумма
                SetupNumeric(Control.textEditПостСумма, 2);

                //ж
                SetupNumeric(Control.textEditЖПредельнаяЦена, 2);
                SetupNumeric(Control.textEditЖСуммаНадбавокПроцент, 2);
                SetupNumeric(Control.textEditЖСуммаНадбавокРуб, 2);
                SetupNumeric(Control.textEditЖФактическаяЦена, 2);

                //ндс
                SetupNumeric(Control.textEditНдсNumber, 2);

                //PostUnitCost
                SetupNumeric(Control.textEditПостЦена, 11);

                //SpecTotalQty
                SetupNumeric(Control.textEditСпецКоличество, 11);

                //SpecTotalCost
                SetupNumeric(Control.textEditСпецСумма, 2);

                //SpecUnitCost
                SetupNumeric(Control.textEditСпецЦена, 11);

                SetupNumeric(Control.textEditСпецЦенаЗаУпаковку, 11);

                // Only the remaining-amount fields pass allowNegative, so their masks omit the
                // trailing ";".
                SetupNumeric(Control.textEditОсталосьКоличество, 11, allowNegative: true);

                SetupNumeric(Control.textEditОсталосьСумма, 2, allowNegative: true);

                // These calls run after the numeric masks are set. SetupControlEvents is called
                // last, after the editors already have their masks and the VAT combo's initial
                // selection.
                SetupПоставленоСуммаCalcEdit();
                SetupНдсCombo();
                SetupЛпCombo();
                SetupСрокГодности();

                SetupControlEvents();
            }

            internal void SetupПоставленоСуммаCalcEdit()
            {
                //button
                var button = Control.textEditПостСумма.Properties.Buttons[0];
                // The first button becomes a calculator glyph with a tooltip. Null input is
                // allowed, so the sum can be left empty.
                button.Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                button.ImageOptions.Image = Costs.Controls.Properties.Resources.Calculator_16x14;
                button.ToolTip = "Калькулятор";
                Control.textEditПостСумма.Properties.ShowCloseButton = true;
                Control.textEditПостСумма.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                //сумма почему-то не в текстовом режиме
                var edit = Control.textEditПостСумма;

                // Display and edit both use N2, and precision is 2, so the value keeps two
                // decimals whether or not the editor is focused.
                edit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                edit.Properties.DisplayFormat.FormatString = "N2";

                edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                edit.Properties.EditFormat.FormatString = "N2";

                edit.Properties.Precision = 2;

                // MaskBox.OwnerEdit is the editor that owns the mask box, so the same two-digit
                // numeric mask is applied to it again after the format settings above.
                var t = edit.MaskBox.OwnerEdit;
                SetupNumeric(t, 2);
            }

            internal void SetupКоличествоТекстом(bool текстом)
            {
                // The text mode removes the mask from both the delivery and specification quantity
                // fields. The numeric mode puts back the same 11-digit mask that SetupComponents
                // applied.
                if (текстом)
                {
                    SetupText(Control.textEditПостКоличество);
                    SetupText(Control.textEditСпецКоличество);
                }
                else
                {
                    SetupNumeric(Control.textEditПостКоличество, 11);
                    SetupNumeric(Control.textEditСпецКоличество, 11);
                }
            }

            private void SetupНдсCombo()
            {
                // Item 0 is "%" and item 1 is "руб.", and index 0 is selected first. Because the
                // text editor is disabled, НдсСпособ reads back one of these two strings, or null
                // if the selection is not a string.
                Control.comboBoxEditНдсСпособ.Properties.Items.Add("%");
                Control.comboBoxEditНдсСпособ.Properties.Items.Add("руб.");
                Control.comboBoxEditНдсСпособ.SelectedIndex = 0;
                Control.comboBoxEditНдсСпособ.Properties.AutoComplete = true;
                Control.comboBoxEditНдсСпособ.Properties.CycleOnDblClick = true;
                Control.comboBoxEditНдсСпособ.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                Control.comboBoxEditНдсСпособ.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            }

            private void SetupЛпCombo()
            {
                // dsЛп must exist before ЛпVM is read, since the getter goes straight to
                // dsЛп.Value.
                dsЛп = new ComboDataSource<ЛпForОбъемViewModel>(Control.comboBoxEditЛп);
            }

            private void SetupСрокГодности()
            {
                Control.dateEditЛекСрокГодности.Properties.ShowToday = true;
                Control.dateEditЛекСрокГодности.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                Control.dateEditЛекСрокГодности.Properties.MinValue = new DateTime(2000, 1, 1);
                Control.dateEditЛекСрокГодности.Properties.CalendarDateEditing = true;
                Control.dateEditЛекСрокГодности.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.False;
                Control.dateEditЛекСрокГодности.Properties.HighlightHolidays = true;
                // The date editor itself serves as the null sentinel: it is both NullDate and the
                // initial EditValue. СрокГодности compares EditValue to the editor by reference to
                // detect "no date", and ShowClear lets the user return to that state.
                Control.dateEditЛекСрокГодности.Properties.NullDate = Control.dateEditЛекСрокГодности;
                Control.dateEditЛекСрокГодности.EditValue = Control.dateEditЛекСрокГодности;
                Control.dateEditЛекСрокГодности.Properties.SelectionMode = DevExpress.XtraEditors.Repository.CalendarSelectionMode.Single;
                Control.dateEditЛекСрокГодности.Properties.ShowClear = true;
                Control.dateEditЛекСрокГодности.Properties.ShowYearNavigationButtons = DevExpress.Utils.DefaultBoolean.True;
            }

            private void SetupNumeric(DevExpress.XtraEditors.TextEdit textEdit, int precision, int requiredFracZeros = 2, bool allowNegative = false)
            {
                // requiredFracZeros is a number of digits taken from precision, so a precision
                // smaller than it would give a negative count to new string. It is rejected first
                // instead.
                if (precision < requiredFracZeros)
                    throw new ArgumentOutOfRangeException("precision");

                textEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
                textEdit.Properties.Mask.ShowPlaceHolders = false;
                textEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                textEdit.Properties.NullText = "";
                textEdit.Properties.Mask.MaskType = MaskType.Numeric;

                // The mask has 20 optional integer digits with group separators and a required
                // leading 0, then requiredFracZeros required and the remaining optional fraction
                // digits. For precision 11 with the default of 2 this gives
                // "####################,0.00#########;". A trailing ";" with an empty negative
                // section keeps negative input out.
                string mask3 = new string('#', 20) + ",0." + new string('0', requiredFracZeros) + new string('#', precision - requiredFracZeros) + (allowNegative ? "" : ";");


                textEdit.Properties.Mask.EditMask = mask3;
            }

            private void SetupText(DevExpress.XtraEditors.TextEdit textEdit)
            {
                // Only the mask type is reset. The other mask and null-text settings from
                // SetupNumeric stay in place.
                textEdit.Properties.Mask.MaskType = MaskType.None;
            }

            public string ОсталосьКоличество
            {
                set
                {
                    Control.textEditОсталосьКоличество.Text = value;
                }
            }

            public string ОсталосьСумма
            {
                set
                {
                    Control.textEditОсталосьСумма.Text = value;
                }
            }

            public string ПоставкаСумма
            {
                get => Control.textEditПостСумма.Text;
                set => EventsGuard.NoEvents(() => Control.textEditПостСумма.Text = value);
            }


            public string ИнформацияИзДокументаОЗакупке
            {
                get => Control.memoEditИнфоИзДок.Text;
                set => Control.memoEditИнфоИзДок.Text = value;
            }

            public string GuidСпецификации
            {
                // Returns null when no specification is selected. The setter does its lookup in
                // SetСпецификацияGuid, inside EventsGuard.NoEvents.
                get => GetCurrentСпецификацияVm()?.GUID;
                set => EventsGuard.NoEvents(() => SetСпецификацияGuid(value));
            }

            public СпецификацияForОбъемViewModel GetCurrentСпецификацияVm()
            {
                // This is a direct cast of EditValue, the same as in the lookup's tooltip handler,
                // so the same type rule applies.
                return (СпецификацияForОбъемViewModel) Control.searchLookUpEditСпецификация.EditValue;
            }

            ComboDataSource<ЛпForОбъемViewModel> dsЛп;

            public ЛпForОбъемViewModel ЛпVM
            {
                get => dsЛп.Value;
                // Reads come from the combo data source, while writes go through SetЛп.
                set => SetЛп(value);
            }

            public string ПараметрыУпаковкиText
            {
                set
                {
                    // The packaging parameters become the check box caption, with six leading
                    // spaces before the value.
                    Control.checkEditУказатьКоличествоВУпаковках.Text = "      " + value;
                }
            }

            public bool КоличествоВУпаковкахChecked
            {
                get => Control.checkEditУказатьКоличествоВУпаковках.Checked;
                set => EventsGuard.NoEvents(() => Control.checkEditУказатьКоличествоВУпаковках.Checked = value);
            }

            public string ЛпСерия
            {
                get => Control.textEditЛекСерия.Text;
                set => Control.textEditЛекСерия.Text = value;
            }

            public string ФактическаяОтпускнаяЦена
            {
                get => Control.textEditЖФактическаяЦена.Text;
                set => EventsGuard.NoEvents(() => Control.textEditЖФактическаяЦена.Text = value);
            }

            public string ПредельнаяОтпускнаяЦена
            {
                get => Control.textEditЖПредельнаяЦена.Text;
                set => Control.textEditЖПредельнаяЦена.Text = value;
            }

            public string СуммаНадбавокРуб
            {
                get => Control.textEditЖСуммаНадбавокРуб.Text;
                set => Control.textEditЖСуммаНадбавокРуб.Text = value;
            }

            internal void FireСпецификацияChanged()
            {
                СпецификацияChanged.InvokeHandler(this, null);
            }

            internal void FireЛпChanged()
            {
                ЛпChanged.InvokeHandler(this, null);
            }

            public string СуммаНадбавокПроцент
            {
                get => Control.textEditЖСуммаНадбавокПроцент.Text;
                set => Control.textEditЖСуммаНадбавокПроцент.Text = value;
            }

            public DateTime? СрокГодности
            {
                // Returns null while EditValue is the editor itself, which is the sentinel set up
                // in SetupСрокГодности. Otherwise it returns the selected DateTime. Assigning null
                // puts the sentinel back rather than writing null.
                get => Control.dateEditЛекСрокГодности.EditValue == Control.dateEditЛекСрокГодности
                    ? (DateTime?) null
                    : Control.dateEditЛекСрокГодности.DateTime;

                set
                {
                    if (value.HasValue)
                        Control.dateEditЛекСрокГодности.DateTime = value.Value;
                    else
                        Control.dateEditЛекСрокГодности.EditValue = Control.dateEditЛекСрокГодности;
                }
            }

            public string НдсСпособ
            {
                get => Control.comboBoxEditНдсСпособ.SelectedItem as string;
                // Only "%" and "руб." are items of the combo, so only those two strings correspond
                // to an entry in the list.
                set => EventsGuard.NoEvents(() => Control.comboBoxEditНдсСпособ.SelectedItem = value);
            }


            public string НдсЧисло
            {
                get => Control.textEditНдсNumber.Text;
                set => EventsGuard.NoEvents(() => Control.textEditНдсNumber.Text = value);
            }

            public СтранаForОбъемViewModel Страна
            {
                // Delegates to the control's GetСтрана and SetСтрана, so the placeholder reads as
                // null and null selects the placeholder.
                get => Control.GetСтрана();
                set => Control.SetСтрана(value);
            }
            public string ПоставкаЦена
            {
                set
                {
                    Control.textEditПостЦена.Text = value;
                }
            }
            public string НдсText
            {
                // This is a label caption, a plain display value with no event guard.
                get => Control.labelControlНдсResult.Text;
                set => Control.labelControlНдсResult.Text = value;
            }
        }
    }
}
