/*
 * Builds and drives the extra-details tab of a procurement notice. InitializeComponent lays the
 * editors out in a DevExpress layout control. InitBindingSources wraps each editor in a data
 * source that adds defaults, trimming, checks or visibility info, and the owning form binds those
 * sources through UIMapper to a ПланированиеЗакупки and, for the model contract number, to a
 * Закупка. The calls must come in order: constructor, then Init with the UI factory, then the
 * bindings. Event handlers keep the replaced-purchase checkbox and lookup in step, and the Set and
 * Refresh methods let the form show, hide, enable or clear fields as the notice changes.
 */
using System;
using System.Linq.Expressions;
using Costs.Controls.ControlWrappers;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.Контракты;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.Utility;
using Mirivex.Presentation.Mapping;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using DevExpress.XtraEditors;

namespace Costs.Presentation.Forms.Закупки.Извещения.Дополнительно
{
    /// <summary>
    /// Tab page with the extra details of a notice. Each editor is wrapped in a data source, and
    /// the owning form binds those data sources to the domain objects through UIMapper.
    /// </summary>
    public class ИзвещениеДополнительноTabPageControl : XtraUserControl
    {
        /// <summary>
        /// There is one data source per editor. The bindings hand these wrappers, not the controls,
        /// to the mapper, so trimming, defaults and checks set up in InitBindingSources apply to
        /// every value that goes in or out.
        /// </summary>
        private IDataSource<string> НомерЗакупки;
        private IDataSource<string> НомерБюджетногоОбязательства;
        private IDataSource<DateTime?> ДатаБюджетногоОбязательства;
        private IDataSource<string> НомерТиповогоКонтракта;
        private IDataSource<decimal?> РазмерАванса;
        private IDataSource<ЕдиницаИзмеренияРазмераАванса> ЕдиницаИзмеренияРазмераАванса;
        private IDataSource<string> ПреференцииИТребованияДопИнфо;
        private IDataSource<string> КодОКСОНИ;
        private IDataSource<bool> ЛпВрачебнаяКомиссия;
        /// <summary>
        /// Declared nullable to match the DataSourceChecker assigned in InitBindingSources, which
        /// wraps a non-nullable enum source.
        /// </summary>
        private IDataSource<ОссобенностиЗакупкиСтатья15?> Статья15;
        /// <summary>
        /// Null between the constructor and Init. Anything that touches it, including
        /// RefreshПовторяемаяЗакупкаEnabled and ResetToDefaultFieldsПрямойДоговор, needs Init to
        /// have run.
        /// </summary>
        private IDataSource<Закупка> ПовторноРазмещаемыйЗаказ;
        private IDataSource<bool> ЗакупкаИнновационнойИВысокотехнологическойПродукции;
        private IDataSource<bool> ГосОборонЗаказ;
        private IDataSource<bool> ДляНормальногоЖизнеобеспечения;
        private IDataSource<bool> ВНацПроект;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts every editor, with layoutControlGroup5 as its Root. The Set… methods hide or show
        /// the layout items of this control, not the editors themselves.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private System.Windows.Forms.CheckBox checkBoxArticle15;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditArticle15;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditЧ16С4223ФЗ;
        private System.Windows.Forms.CheckBox checkBoxЧ16С4223ФЗ;
        private System.Windows.Forms.CheckBox лпВрачебнаяКомиссияCheckBox;
        private System.Windows.Forms.CheckBox checkBoxВНацПроект;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditЕдиницаИзмеренияАванса;
        private DevExpress.XtraEditors.TextEdit textEditРазмерАванса;
        private DevExpress.XtraEditors.TextEdit textEditНомерТиповогоКонтракта;
        private System.Windows.Forms.CheckBox поЖизнеобеспечениюCheckBox;
        private System.Windows.Forms.CheckBox госОборонЗаказCheckBox;
        /// <summary>
        /// Created disabled in InitializeComponent, which matches the unticked
        /// размещенВзаменCheckBox at start. After that, RefreshПовторяемаяЗакупкаEnabled is the
        /// only code here that changes its Enabled state.
        /// </summary>
        private Mirivex.Controls.LookupWithoutComboControl повторяемаяЗакупкаComboControl;
        private System.Windows.Forms.CheckBox закупкаИнновационнойПродукцииCheckBox;
        private System.Windows.Forms.CheckBox размещенВзаменCheckBox;
        private DevExpress.XtraEditors.TextEdit textEditКодОКСОНИ;
        private DevExpress.XtraEditors.MemoEdit ДополнительноAddInfoBox;
        private DevExpress.XtraEditors.DateEdit dateEditДатаБО;
        private DevExpress.XtraEditors.TextEdit textEditНомерБО;
        private Mirivex.Controls.DXLookupControls.DXLookupControlОрганизаторТоргов организаторDxLookupControl;
        private System.Windows.Forms.ComboBox совместностьComboBox;
        private Mirivex.Controls.MirivexTextBox номерЗакупкиTextBox;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерБО;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДатаБО;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодОКСОНИ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem31;
        private DevExpress.XtraLayout.LayoutControlItem госОборонЗаказLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНомерТиповогоКонтракта;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem вНацПроектLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem лпВрачебнаяКомиссияLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckBoxЧ16С4223ФЗ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComboBoxEditЧ16С4223ФЗ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemArticle15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCbArticle15;

        public ИзвещениеДополнительноTabPageControl()
        {
            // Must run first, because the handler below and every data source in
            // InitBindingSources take the controls it creates.
            InitializeComponent();

            // The checkbox drives the enabled state of the matching combo box. The handler writes
            // Checked back to the same value, which does not raise CheckedChanged again, so there
            // is no loop.
            checkBoxЧ16С4223ФЗ.CheckedChanged += (s, e) =>
            {
                // Passing the checkbox's own Checked value keeps the combo's Enabled state equal
                // to the box, whether the box was clicked by the user or set from code.
                this.SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(this.checkBoxЧ16С4223ФЗ.Checked);
            };
            InitBindingSources();
        }

        /// <summary>
        /// Must be called after construction and before AddBindings. The organiser and
        /// replaced-purchase data sources are created only here because they need the factory;
        /// until then those members are null. The checkbox handler is attached last, after the
        /// lookup source it resets exists.
        /// </summary>
        public void Init(IUIFactory ui)
        {
            // AllowNull lets the organiser be empty. RefreshОрганизаторТорговState resets it
            // whenever the lookup is disabled.
            ОрганизаторТоргов = ui.CreateОрганизаторТорговLookupController(this.организаторDxLookupControl).AllowNull();
            // ui.CreatorЗакупкаDictinary01 is wrapped in a lambda, so Init itself does not call
            // it; the data source decides when to.
            ПовторноРазмещаемыйЗаказ = new LookupWithoutComboDataSource<Закупка>(this.повторяемаяЗакупкаComboControl, () => ui.CreatorЗакупкаDictinary01(), true);
            // ValueChanged covers user edits and resets, and ValueSet covers values loaded into
            // the lookup. Both handlers end up setting размещенВзаменCheckBox, which in turn
            // drives the lookup's Enabled state.
            ПовторноРазмещаемыйЗаказ.ValueChanged += ПовторноРазмещаемыйЗаказOnValueChanged;
            ПовторноРазмещаемыйЗаказ.ValueSet += ПовторноРазмещаемыйЗаказ_ValueSet;
            размещенВзаменCheckBox.CheckedChanged += РазмещенВзаменCheckBox_CheckedChanged;
        }

        /// <summary>
        /// ValueSet mirrors a value loaded into the lookup onto the checkbox, so a loaded notice
        /// shows the box ticked exactly when it has a replaced purchase.
        /// </summary>
        private void ПовторноРазмещаемыйЗаказ_ValueSet(object sender, EventArgs e)
        {
            this.размещенВзаменCheckBox.Checked = ПовторноРазмещаемыйЗаказ.Value != null;
        }

        /// <summary>
        /// Every change of the box ends here: a click, either lookup handler, or
        /// ResetToDefaultFieldsПрямойДоговор.
        /// </summary>
        private void РазмещенВзаменCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshПовторяемаяЗакупкаEnabled();
        }

        private void ПовторноРазмещаемыйЗаказOnValueChanged(object sender, ValueEventArgs<Закупка> valueEventArgs)
        {
            // Mirrors a user edit of the lookup: only a valid, non-null choice ticks the checkbox.
            // The change to Checked raises CheckedChanged, so the enabled state is refreshed twice
            // in a row; both calls give the same result.
            this.размещенВзаменCheckBox.Checked = valueEventArgs.ValueState.IsValid && valueEventArgs.ValueState.Value != null;
            // An invalid entry in the lookup unticks the box. This refresh then disables the
            // lookup and, if Value still holds a purchase, resets it.
            RefreshПовторяемаяЗакупкаEnabled();
        }

        /// <summary>
        /// Keeps one rule: the lookup is editable only while the "placed instead of" box is ticked.
        /// Unticking it clears the chosen purchase, so a hidden value is never kept behind a
        /// disabled control.
        /// </summary>
        internal void RefreshПовторяемаяЗакупкаEnabled()
        {
            // Example: the user unticks the box while a purchase is chosen. Enabled becomes false
            // and Value is non-null, so ResetToDefault runs. Its ValueChanged comes back here
            // through the handler with the box still unticked, and that pass calls ResetToDefault
            // again only if Value is still non-null.
            this.повторяемаяЗакупкаComboControl.Enabled = this.размещенВзаменCheckBox.Checked;
            if (!this.повторяемаяЗакупкаComboControl.Enabled && ПовторноРазмещаемыйЗаказ.Value != null) // a reset raises ValueChanged, which comes back here
                ПовторноРазмещаемыйЗаказ.ResetToDefault();
        }

        /// <summary>
        /// Runs from the constructor, so every data source except the organiser and the replaced
        /// purchase exists before Init.
        /// </summary>
        private void InitBindingSources()
        {
            // No validation or trimming, so the purchase number is passed through as typed.
            НомерЗакупки = new StringDataSourceEx(this.номерЗакупкиTextBox);
            // The default is Организатор and NotNull keeps a value set. With that default,
            // RefreshОрганизаторТорговState disables the organiser lookup and clears it.
            СовместныеТорги = new EnumDataSource<СовместныеТорги>(this.совместностьComboBox, Domain.Закупки.СовместныеТорги.Организатор).NotNull();
            // The pattern accepts any characters, line breaks included, and requires between 1 and
            // 19 of them. For example, a 20-character number fails with the message below.
            НомерБюджетногоОбязательства = new StringDataSourceEx(textEditНомерБО).ValidateByRegex(@"^[\s\S]{1,19}$",
                "Номер бюджетного обязательства должен состоять из 1-19 символов");
            // The date has no check. DateTime? lets the field stay empty, and
            // SetБюджетноеОбязательствоVisible hides it together with the number.
            ДатаБюджетногоОбязательства = new DateTimeDataSource(dateEditДатаБО);
            // Trimmed but, unlike the budget obligation number, not length-checked.
            НомерТиповогоКонтракта = new StringDataSourceEx(this.textEditНомерТиповогоКонтракта).Trim();
            // Zero is the default value; only positive amounts are accepted.
            РазмерАванса = new DecimalDataSource(this.textEditРазмерАванса, defaultValue: 0m).OnlyPositive();
            // The default unit is Проценты. NotNull keeps a unit selected at all times,
            // independent of the advance amount.
            ЕдиницаИзмеренияРазмераАванса = new EnumDataSource<ЕдиницаИзмеренияРазмераАванса>(this.comboBoxEditЕдиницаИзмеренияАванса, Domain.ПГ.ЕдиницаИзмеренияРазмераАванса.Проценты).NotNull();
            // Trim runs before the length check, so surrounding spaces do not count toward the 18
            // characters; an empty code is allowed. The editor's MaxLength is also 18.
            КодОКСОНИ = new StringDataSourceEx(this.textEditКодОКСОНИ).Trim().ValidateByRegex(@"^[\s\S]{0,18}$",
                "Код ОКС/ОНИ должен состоять не более чем из 18 символов");
            // No regex here; the 2000-character cap comes only from the memo editor's MaxLength
            // set in InitializeComponent.
            ПреференцииИТребованияДопИнфо = new StringDataSourceEx(ДополнительноAddInfoBox);
            // These plain checkbox sources carry no visibility info; of the checkbox sources, only
            // ВНацПроект and the Article 15 source are given one.
            ЗакупкаИнновационнойИВысокотехнологическойПродукции = new CheckBoxDataSource(закупкаИнновационнойПродукцииCheckBox);
            ГосОборонЗаказ = new CheckBoxDataSource(this.госОборонЗаказCheckBox);
            ДляНормальногоЖизнеобеспечения = new CheckBoxDataSource(this.поЖизнеобеспечениюCheckBox);
            // Kept in a local of the concrete type so SetVisibilityInfo can be called before the
            // source is stored in the IDataSource<bool> field.
            var вНацПроектDataSource = new CheckBoxDataSource(this.checkBoxВНацПроект);
            // The visibility info follows the layout item, so the data source can tell when the
            // national project checkbox is hidden from the user.
            вНацПроектDataSource.SetVisibilityInfo(() => this.вНацПроектLayoutControlItem.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always);
            ВНацПроект = вНацПроектDataSource;
            ЛпВрачебнаяКомиссия = new CheckBoxDataSource(this.лпВрачебнаяКомиссияCheckBox);
            // The enum source itself is non-nullable; the nullable value that Статья15 exposes
            // comes from the DataSourceChecker wrapper.
            var статья15DataSource = new EnumDataSource<ОссобенностиЗакупкиСтатья15>(this.comboBoxEditArticle15, true);
            статья15DataSource.SetVisibilityInfo(() => ControlHelper.GetVisible(layoutControlItemCbArticle15));
            // The enum value is taken only when checkBoxArticle15 is ticked; the visibility check
            // follows the checkbox's layout item.
            Статья15 = new DataSourceChecker<ОссобенностиЗакупкиСтатья15>(статья15DataSource, this.checkBoxArticle15);
            // No default and no NotNull, so the part 16 value may be empty. In this file, its
            // combo is enabled only through
            // SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled.
            УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ = new EnumDataSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ>(this.comboBoxEditЧ16С4223ФЗ);
        }

        /// <summary>
        /// Binds the fields stored on the planning record. The model contract number is not bound
        /// here; it belongs to the purchase and is bound in AddBindingsЗакупка.
        /// </summary>
        internal void AddBindings(UIMapper<ПланированиеЗакупки> mapper)
        {
            mapper.Bind(x => x.НомерЗакупки, НомерЗакупки);
            mapper.Bind(x => x.ОрганизаторТоргов, ОрганизаторТоргов);
            mapper.Bind(x => x.СовместныеТорги, СовместныеТорги);
            mapper.Bind(x => x.НомерБюджетногоОбязательства, НомерБюджетногоОбязательства);
            mapper.Bind(x => x.ДатаБюджетногоОбязательства, ДатаБюджетногоОбязательства);
            mapper.Bind(x => x.РазмерАванса, РазмерАванса);
            mapper.Bind(x => x.ЕдиницаИзмеренияРазмераАванса, ЕдиницаИзмеренияРазмераАванса);
            mapper.Bind(x => x.КодОКСОНИ, КодОКСОНИ);
            mapper.Bind(x => x.ПреференцииИТребованияДопИнфо, ПреференцииИТребованияДопИнфо);
            mapper.Bind(x => x.ЗакупкаИнновационнойИВысокотехнологическойПродукции,
                ЗакупкаИнновационнойИВысокотехнологическойПродукции);
            mapper.Bind(x => x.ПовторноРазмещаемаяЗакупка, ПовторноРазмещаемыйЗаказ);
            mapper.Bind(x => x.ГосОборонЗаказ, ГосОборонЗаказ);
            mapper.Bind(x => x.ДляНормальногоЖизнеобеспечения, ДляНормальногоЖизнеобеспечения);
            mapper.Bind(x => x.ВНацПроект, ВНацПроект);
            mapper.Bind(x => x.ЛпВрачебнаяКомиссия, ЛпВрачебнаяКомиссия);
            mapper.Bind(x => x.Статья15, Статья15);
            mapper.Bind(x => x.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ, УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ);
        }
        /// <summary>
        /// Uses a separate mapper over Закупка. The form must call it as well as AddBindings, or
        /// the model contract number is never bound.
        /// </summary>
        internal void AddBindingsЗакупка(UIMapper<Закупка> mapper)
        {
            mapper.Bind(x => x.НомерТиповогоКонтракта, НомерТиповогоКонтракта);

        }

        /// <summary>
        /// Clears the fields of this tab when a direct contract is chosen. The advance amount, its
        /// unit, Article 15 and the part 16 combo box are not reset here. The checkbox is unticked
        /// last; its handler then disables the lookup and resets it again.
        /// </summary>
        internal void ResetToDefaultFieldsПрямойДоговор()
        {
            НомерЗакупки.ResetToDefault();
            ОрганизаторТоргов.ResetToDefault();
            СовместныеТорги.ResetToDefault();
            НомерБюджетногоОбязательства.ResetToDefault();
            ДатаБюджетногоОбязательства.ResetToDefault();
            НомерТиповогоКонтракта.ResetToDefault();
            КодОКСОНИ.ResetToDefault();
            ПреференцииИТребованияДопИнфо.ResetToDefault();
            ЗакупкаИнновационнойИВысокотехнологическойПродукции.ResetToDefault();
            ПовторноРазмещаемыйЗаказ.ResetToDefault();
            ГосОборонЗаказ.ResetToDefault();
            ДляНормальногоЖизнеобеспечения.ResetToDefault();
            ВНацПроект.ResetToDefault();
            ЛпВрачебнаяКомиссия.ResetToDefault();
            this.размещенВзаменCheckBox.Checked = false;
        }

        /// <summary>
        /// The organiser is editable only for the joint two-stage request for proposals. For any
        /// other joint-tender value the organiser is cleared, so a stale organiser is not kept
        /// after the type changes.
        /// </summary>
        internal void RefreshОрганизаторТорговState()
        {
            // Only Участник enables the lookup. Example: with the default Организатор from
            // InitBindingSources, Enabled is false and the organiser is reset. This needs Init to
            // have run first, because ОрганизаторТоргов is created there.
            this.организаторDxLookupControl.Enabled = СовместныеТорги.Value == Costs.Domain.Закупки.СовместныеТорги.Участник;
            if (!this.организаторDxLookupControl.Enabled)
                this.ОрганизаторТоргов.ResetToDefault();
        }

        /// <summary>
        /// Public getters and private setters: the form can read and bind these, but only
        /// InitBindingSources and Init assign them.
        /// </summary>
        public Mirivex.UICommon.IDataSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?> УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ { get; private set; }

        public Mirivex.UICommon.IDataSource<ОрганизаторТоргов> ОрганизаторТоргов { get; private set; }

        public Mirivex.UICommon.IDataSource<СовместныеТорги> СовместныеТорги { get; private set; }

        /// <summary>
        /// Exposes the OKS/ONI code source outside this control, trimmed and length-checked as set
        /// up in InitBindingSources.
        /// </summary>
        public IDataSource<String> КодОКСОНИDataSource
        {
            get { return КодОКСОНИ; }
        }

        /// <summary>
        /// Shows or hides the budget obligation number and date together, so one is never shown
        /// without the other.
        /// </summary>
        internal void SetБюджетноеОбязательствоVisible(bool visible)
        {
            layoutControlItemНомерБО.Visibility = visible
                                                      ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                      : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItemДатаБО.Visibility = visible
                                                     ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                     : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Only hides or shows the field. The model contract number keeps its value;
        /// ResetToDefaultFieldsПрямойДоговор is what clears it.
        /// </summary>
        internal void SetVisibleНомерТиповогоКонтракта(bool visible)
        {
            ControlHelper.SetVisible(this.layoutControlItemНомерТиповогоКонтракта, visible);
        }

        /// <summary>
        /// The checkbox and combo box are always hidden or shown as a pair. Hiding the checkbox
        /// item also changes the visibility that the Article 15 data source reports.
        /// </summary>
        internal void SetVisibleСтатья15(bool visible)
        {
            ControlHelper.SetVisible(this.layoutControlItemCbArticle15, visible);
            ControlHelper.SetVisible(this.layoutControlItemArticle15, visible);
        }

        internal void SetVisibleУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(bool visible)
        {
            // Visibility only. Whether the combo is enabled stays with
            // SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled.
            ControlHelper.SetVisible(this.layoutControlItemCheckBoxЧ16С4223ФЗ, visible);
            ControlHelper.SetVisible(this.layoutControlItemComboBoxEditЧ16С4223ФЗ, visible);
        }

        /// <summary>
        /// None of these visibility setters reset a data source, so a hidden checkbox keeps
        /// whatever value it held.
        /// </summary>
        internal void SetVisibleГосОборонЗаказ(bool visible)
        {
            ControlHelper.SetVisible(this.госОборонЗаказLayoutControlItem, visible);
        }

        internal void SetVisibleЛпВрачебнаяКомиссия(bool visible)
        {
            ControlHelper.SetVisible(this.лпВрачебнаяКомиссияLayoutControlItem, visible);
        }

        internal void SetVisibleВНацПроект(bool visible)
        {
            ControlHelper.SetVisible(this.вНацПроектLayoutControlItem, visible);
        }
        
        internal void SetVisibleКодОКСОНИ(bool visible)
        {
            ControlHelper.SetVisible(this.layoutControlItemКодОКСОНИ, visible);
        }

        internal void SetVisibleЗакупкаИнновационнойИВысокотехнологическойПродукции(bool visible)
        {
            // layoutControlItem29 is the layout item that holds
            // закупкаИнновационнойПродукцииCheckBox.
            ControlHelper.SetVisible(this.layoutControlItem29, visible);
        }

        /// <summary>
        /// Sets the checkbox and the combo box together so they cannot disagree. When called from
        /// code, setting Checked also raises the checkbox handler, which calls this method once
        /// more with the same value.
        /// </summary>
        internal void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(bool enabled)
        {
            this.checkBoxЧ16С4223ФЗ.Checked = enabled;
            // Disabling the combo leaves its selection in place; nothing here clears
            // УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.
            this.comboBoxEditЧ16С4223ФЗ.Enabled = enabled;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is set. base.Dispose runs
            // in both cases, and the base control disposes its child controls, layoutControl3
            // among them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each editor, adds it to layoutControl3, and places it in a layout item under the
        /// root group with its size and position. The BeginInit and SuspendLayout calls at the
        /// start and the EndInit and ResumeLayout calls at the end defer layout until all items are
        /// set up. Settings that the code above relies on: the replaced-purchase lookup starts
        /// disabled, the OKS/ONI editor has MaxLength 18 and the memo 2000, and the joint-tender
        /// combo is a DropDownList, so no free text can be typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
            this.checkBoxArticle15 = new System.Windows.Forms.CheckBox();
            this.comboBoxEditArticle15 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditЧ16С4223ФЗ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBoxЧ16С4223ФЗ = new System.Windows.Forms.CheckBox();
            this.лпВрачебнаяКомиссияCheckBox = new System.Windows.Forms.CheckBox();
            this.checkBoxВНацПроект = new System.Windows.Forms.CheckBox();
            this.comboBoxEditЕдиницаИзмеренияАванса = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditРазмерАванса = new DevExpress.XtraEditors.TextEdit();
            this.textEditНомерТиповогоКонтракта = new DevExpress.XtraEditors.TextEdit();
            this.поЖизнеобеспечениюCheckBox = new System.Windows.Forms.CheckBox();
            this.госОборонЗаказCheckBox = new System.Windows.Forms.CheckBox();
            this.повторяемаяЗакупкаComboControl = new Mirivex.Controls.LookupWithoutComboControl();
            this.закупкаИнновационнойПродукцииCheckBox = new System.Windows.Forms.CheckBox();
            this.размещенВзаменCheckBox = new System.Windows.Forms.CheckBox();
            this.textEditКодОКСОНИ = new DevExpress.XtraEditors.TextEdit();
            this.ДополнительноAddInfoBox = new DevExpress.XtraEditors.MemoEdit();
            this.dateEditДатаБО = new DevExpress.XtraEditors.DateEdit();
            this.textEditНомерБО = new DevExpress.XtraEditors.TextEdit();
            this.организаторDxLookupControl = new Mirivex.Controls.DXLookupControls.DXLookupControlОрганизаторТоргов();
            this.совместностьComboBox = new System.Windows.Forms.ComboBox();
            this.номерЗакупкиTextBox = new Mirivex.Controls.MirivexTextBox();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemНомерБО = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemДатаБО = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКодОКСОНИ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem31 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.госОборонЗаказLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНомерТиповогоКонтракта = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.вНацПроектLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.лпВрачебнаяКомиссияLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckBoxЧ16С4223ФЗ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCbArticle15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemArticle15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
            this.layoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditArticle15.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЧ16С4223ФЗ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЕдиницаИзмеренияАванса.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditРазмерАванса.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерТиповогоКонтракта.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодОКСОНИ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ДополнительноAddInfoBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаБО.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаБО.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерБО.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерБО)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаБО)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодОКСОНИ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.госОборонЗаказLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерТиповогоКонтракта)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.вНацПроектLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.лпВрачебнаяКомиссияLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckBoxЧ16С4223ФЗ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboBoxEditЧ16С4223ФЗ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCbArticle15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemArticle15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl3
            // 
            this.layoutControl3.Controls.Add(this.checkBoxArticle15);
            this.layoutControl3.Controls.Add(this.comboBoxEditArticle15);
            this.layoutControl3.Controls.Add(this.comboBoxEditЧ16С4223ФЗ);
            this.layoutControl3.Controls.Add(this.checkBoxЧ16С4223ФЗ);
            this.layoutControl3.Controls.Add(this.лпВрачебнаяКомиссияCheckBox);
            this.layoutControl3.Controls.Add(this.checkBoxВНацПроект);
            this.layoutControl3.Controls.Add(this.comboBoxEditЕдиницаИзмеренияАванса);
            this.layoutControl3.Controls.Add(this.textEditРазмерАванса);
            this.layoutControl3.Controls.Add(this.textEditНомерТиповогоКонтракта);
            this.layoutControl3.Controls.Add(this.поЖизнеобеспечениюCheckBox);
            this.layoutControl3.Controls.Add(this.госОборонЗаказCheckBox);
            this.layoutControl3.Controls.Add(this.повторяемаяЗакупкаComboControl);
            this.layoutControl3.Controls.Add(this.закупкаИнновационнойПродукцииCheckBox);
            this.layoutControl3.Controls.Add(this.размещенВзаменCheckBox);
            this.layoutControl3.Controls.Add(this.textEditКодОКСОНИ);
            this.layoutControl3.Controls.Add(this.ДополнительноAddInfoBox);
            this.layoutControl3.Controls.Add(this.dateEditДатаБО);
            this.layoutControl3.Controls.Add(this.textEditНомерБО);
            this.layoutControl3.Controls.Add(this.организаторDxLookupControl);
            this.layoutControl3.Controls.Add(this.совместностьComboBox);
            this.layoutControl3.Controls.Add(this.номерЗакупкиTextBox);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(0, 0);
            this.layoutControl3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.layoutControl3.Name = "layoutControl3";
            this.layoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(671, 78, 713, 591);
            this.layoutControl3.Root = this.layoutControlGroup5;
            this.layoutControl3.Size = new System.Drawing.Size(983, 615);
            this.layoutControl3.TabIndex = 1;
            this.layoutControl3.Text = "layoutControl3";
            // 
            // checkBoxArticle15
            // 
            this.checkBoxArticle15.Location = new System.Drawing.Point(12, 527);
            this.checkBoxArticle15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxArticle15.Name = "checkBoxArticle15";
            this.checkBoxArticle15.Size = new System.Drawing.Size(478, 20);
            this.checkBoxArticle15.TabIndex = 1018;
            this.checkBoxArticle15.Text = "Закупка по ч. 4-6 ст.15 44-ФЗ";
            this.checkBoxArticle15.UseVisualStyleBackColor = true;
            // 
            // comboBoxEditArticle15
            // 
            this.comboBoxEditArticle15.Location = new System.Drawing.Point(494, 527);
            this.comboBoxEditArticle15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBoxEditArticle15.Name = "comboBoxEditArticle15";
            this.comboBoxEditArticle15.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditArticle15.Size = new System.Drawing.Size(477, 20);
            this.comboBoxEditArticle15.StyleController = this.layoutControl3;
            this.comboBoxEditArticle15.TabIndex = 1017;
            // 
            // comboBoxEditЧ16С4223ФЗ
            // 
            this.comboBoxEditЧ16С4223ФЗ.Location = new System.Drawing.Point(494, 503);
            this.comboBoxEditЧ16С4223ФЗ.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBoxEditЧ16С4223ФЗ.Name = "comboBoxEditЧ16С4223ФЗ";
            this.comboBoxEditЧ16С4223ФЗ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditЧ16С4223ФЗ.Size = new System.Drawing.Size(477, 20);
            this.comboBoxEditЧ16С4223ФЗ.StyleController = this.layoutControl3;
            this.comboBoxEditЧ16С4223ФЗ.TabIndex = 1016;
            // 
            // checkBoxЧ16С4223ФЗ
            // 
            this.checkBoxЧ16С4223ФЗ.Location = new System.Drawing.Point(12, 503);
            this.checkBoxЧ16С4223ФЗ.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxЧ16С4223ФЗ.Name = "checkBoxЧ16С4223ФЗ";
            this.checkBoxЧ16С4223ФЗ.Size = new System.Drawing.Size(478, 20);
            this.checkBoxЧ16С4223ФЗ.TabIndex = 1015;
            this.checkBoxЧ16С4223ФЗ.Text = "Закупка в соответствии с ч.16 с.4 223-ФЗ";
            this.checkBoxЧ16С4223ФЗ.UseVisualStyleBackColor = true;
            // 
            // лпВрачебнаяКомиссияCheckBox
            // 
            this.лпВрачебнаяКомиссияCheckBox.Location = new System.Drawing.Point(12, 479);
            this.лпВрачебнаяКомиссияCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.лпВрачебнаяКомиссияCheckBox.Name = "лпВрачебнаяКомиссияCheckBox";
            this.лпВрачебнаяКомиссияCheckBox.Size = new System.Drawing.Size(959, 20);
            this.лпВрачебнаяКомиссияCheckBox.TabIndex = 1014;
            this.лпВрачебнаяКомиссияCheckBox.Text = "Закупка лекарственных препаратов по решению врачебной комиссии (пп.г п.2 ч.10 ст.24)";
            this.лпВрачебнаяКомиссияCheckBox.UseVisualStyleBackColor = true;
            // 
            // checkBoxВНацПроект
            // 
            this.checkBoxВНацПроект.Location = new System.Drawing.Point(12, 455);
            this.checkBoxВНацПроект.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBoxВНацПроект.Name = "checkBoxВНацПроект";
            this.checkBoxВНацПроект.Size = new System.Drawing.Size(959, 20);
            this.checkBoxВНацПроект.TabIndex = 1013;
            this.checkBoxВНацПроект.Text = "Закупка в рамках нац. проекта";
            this.checkBoxВНацПроект.UseVisualStyleBackColor = true;
            // 
            // comboBoxEditЕдиницаИзмеренияАванса
            // 
            this.comboBoxEditЕдиницаИзмеренияАванса.Location = new System.Drawing.Point(402, 180);
            this.comboBoxEditЕдиницаИзмеренияАванса.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBoxEditЕдиницаИзмеренияАванса.MaximumSize = new System.Drawing.Size(120, 0);
            this.comboBoxEditЕдиницаИзмеренияАванса.Name = "comboBoxEditЕдиницаИзмеренияАванса";
            this.comboBoxEditЕдиницаИзмеренияАванса.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditЕдиницаИзмеренияАванса.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEditЕдиницаИзмеренияАванса.StyleController = this.layoutControl3;
            this.comboBoxEditЕдиницаИзмеренияАванса.TabIndex = 1012;
            // 
            // textEditРазмерАванса
            // 
            this.textEditРазмерАванса.Location = new System.Drawing.Point(193, 180);
            this.textEditРазмерАванса.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textEditРазмерАванса.Name = "textEditРазмерАванса";
            this.textEditРазмерАванса.Size = new System.Drawing.Size(205, 20);
            this.textEditРазмерАванса.StyleController = this.layoutControl3;
            this.textEditРазмерАванса.TabIndex = 1011;
            // 
            // textEditНомерТиповогоКонтракта
            // 
            this.textEditНомерТиповогоКонтракта.Location = new System.Drawing.Point(193, 156);
            this.textEditНомерТиповогоКонтракта.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textEditНомерТиповогоКонтракта.Name = "textEditНомерТиповогоКонтракта";
            this.textEditНомерТиповогоКонтракта.Size = new System.Drawing.Size(205, 20);
            this.textEditНомерТиповогоКонтракта.StyleController = this.layoutControl3;
            this.textEditНомерТиповогоКонтракта.TabIndex = 1007;
            // 
            // поЖизнеобеспечениюCheckBox
            // 
            this.поЖизнеобеспечениюCheckBox.Location = new System.Drawing.Point(12, 431);
            this.поЖизнеобеспечениюCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.поЖизнеобеспечениюCheckBox.Name = "поЖизнеобеспечениюCheckBox";
            this.поЖизнеобеспечениюCheckBox.Size = new System.Drawing.Size(959, 20);
            this.поЖизнеобеспечениюCheckBox.TabIndex = 1008;
            this.поЖизнеобеспечениюCheckBox.Text = "Поставка товара, необходимого для нормального жизнеобеспечения (ч.9 ст. 37)";
            this.поЖизнеобеспечениюCheckBox.UseVisualStyleBackColor = true;
            // 
            // госОборонЗаказCheckBox
            // 
            this.госОборонЗаказCheckBox.Location = new System.Drawing.Point(12, 407);
            this.госОборонЗаказCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.госОборонЗаказCheckBox.Name = "госОборонЗаказCheckBox";
            this.госОборонЗаказCheckBox.Size = new System.Drawing.Size(959, 20);
            this.госОборонЗаказCheckBox.TabIndex = 1007;
            this.госОборонЗаказCheckBox.Text = "Закупка товаров, работ и услуг по гос.оборонзаказу (ФЗ №275 от 29.12.2012г.)";
            this.госОборонЗаказCheckBox.UseVisualStyleBackColor = true;
            // 
            // повторяемаяЗакупкаComboControl
            // 
            this.повторяемаяЗакупкаComboControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.повторяемаяЗакупкаComboControl.Description = "";
            this.повторяемаяЗакупкаComboControl.Enabled = false;
            this.повторяемаяЗакупкаComboControl.Location = new System.Drawing.Point(288, 382);
            this.повторяемаяЗакупкаComboControl.Margin = new System.Windows.Forms.Padding(4);
            this.повторяемаяЗакупкаComboControl.MaximumSize = new System.Drawing.Size(0, 22);
            this.повторяемаяЗакупкаComboControl.MinimumSize = new System.Drawing.Size(454, 20);
            this.повторяемаяЗакупкаComboControl.Name = "повторяемаяЗакупкаComboControl";
            this.повторяемаяЗакупкаComboControl.Size = new System.Drawing.Size(683, 21);
            this.повторяемаяЗакупкаComboControl.TabIndex = 1001;
            // 
            // закупкаИнновационнойПродукцииCheckBox
            // 
            this.закупкаИнновационнойПродукцииCheckBox.Location = new System.Drawing.Point(12, 358);
            this.закупкаИнновационнойПродукцииCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.закупкаИнновационнойПродукцииCheckBox.Name = "закупкаИнновационнойПродукцииCheckBox";
            this.закупкаИнновационнойПродукцииCheckBox.Size = new System.Drawing.Size(959, 20);
            this.закупкаИнновационнойПродукцииCheckBox.TabIndex = 1001;
            this.закупкаИнновационнойПродукцииCheckBox.Text = "Закупка инновационной и высокотехнологической продукции";
            this.закупкаИнновационнойПродукцииCheckBox.UseVisualStyleBackColor = true;
            // 
            // размещенВзаменCheckBox
            // 
            this.размещенВзаменCheckBox.Location = new System.Drawing.Point(12, 382);
            this.размещенВзаменCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.размещенВзаменCheckBox.Name = "размещенВзаменCheckBox";
            this.размещенВзаменCheckBox.Size = new System.Drawing.Size(272, 21);
            this.размещенВзаменCheckBox.TabIndex = 1001;
            this.размещенВзаменCheckBox.Text = "Размещена взамен несостоявшейся закупки: ";
            this.размещенВзаменCheckBox.UseVisualStyleBackColor = true;
            // 
            // textEditКодОКСОНИ
            // 
            this.textEditКодОКСОНИ.Location = new System.Drawing.Point(193, 204);
            this.textEditКодОКСОНИ.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textEditКодОКСОНИ.Name = "textEditКодОКСОНИ";
            this.textEditКодОКСОНИ.Properties.MaxLength = 18;
            this.textEditКодОКСОНИ.Size = new System.Drawing.Size(205, 20);
            this.textEditКодОКСОНИ.StyleController = this.layoutControl3;
            this.textEditКодОКСОНИ.TabIndex = 1019;
            // 
            // ДополнительноAddInfoBox
            // 
            this.ДополнительноAddInfoBox.Location = new System.Drawing.Point(193, 228);
            this.ДополнительноAddInfoBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ДополнительноAddInfoBox.MaximumSize = new System.Drawing.Size(774, 150);
            this.ДополнительноAddInfoBox.Name = "ДополнительноAddInfoBox";
            this.ДополнительноAddInfoBox.Properties.MaxLength = 2000;
            this.ДополнительноAddInfoBox.Size = new System.Drawing.Size(774, 150);
            this.ДополнительноAddInfoBox.StyleController = this.layoutControl3;
            this.ДополнительноAddInfoBox.TabIndex = 1;
            // 
            // dateEditДатаБО
            // 
            this.dateEditДатаБО.EditValue = null;
            this.dateEditДатаБО.Location = new System.Drawing.Point(193, 132);
            this.dateEditДатаБО.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dateEditДатаБО.Name = "dateEditДатаБО";
            this.dateEditДатаБО.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаБО.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаБО.Size = new System.Drawing.Size(205, 20);
            this.dateEditДатаБО.StyleController = this.layoutControl3;
            this.dateEditДатаБО.TabIndex = 1006;
            // 
            // textEditНомерБО
            // 
            this.textEditНомерБО.Location = new System.Drawing.Point(193, 108);
            this.textEditНомерБО.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textEditНомерБО.Name = "textEditНомерБО";
            this.textEditНомерБО.Size = new System.Drawing.Size(205, 20);
            this.textEditНомерБО.StyleController = this.layoutControl3;
            this.textEditНомерБО.TabIndex = 1005;
            // 
            // организаторDxLookupControl
            // 
            this.организаторDxLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.организаторDxLookupControl.Location = new System.Drawing.Point(193, 62);
            this.организаторDxLookupControl.Margin = new System.Windows.Forms.Padding(0);
            this.организаторDxLookupControl.MaximumSize = new System.Drawing.Size(774, 27);
            this.организаторDxLookupControl.MinimumSize = new System.Drawing.Size(774, 27);
            this.организаторDxLookupControl.Name = "организаторDxLookupControl";
            this.организаторDxLookupControl.SelectedItem = null;
            this.организаторDxLookupControl.ShowToolTips = true;
            this.организаторDxLookupControl.Size = new System.Drawing.Size(774, 27);
            this.организаторDxLookupControl.SupressChangeEventOnAssign = false;
            this.организаторDxLookupControl.SupressRedundantEventOnSelect = false;
            this.организаторDxLookupControl.TabIndex = 1001;
            this.организаторDxLookupControl.ToolTipController = null;
            // 
            // совместностьComboBox
            // 
            this.совместностьComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.совместностьComboBox.DropDownWidth = 14;
            this.совместностьComboBox.FormattingEnabled = true;
            this.совместностьComboBox.Location = new System.Drawing.Point(193, 37);
            this.совместностьComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.совместностьComboBox.MaximumSize = new System.Drawing.Size(280, 0);
            this.совместностьComboBox.MinimumSize = new System.Drawing.Size(280, 0);
            this.совместностьComboBox.Name = "совместностьComboBox";
            this.совместностьComboBox.Size = new System.Drawing.Size(280, 21);
            this.совместностьComboBox.TabIndex = 1001;
            // 
            // номерЗакупкиTextBox
            // 
            this.номерЗакупкиTextBox.GroupSeparatorSymbol = null;
            this.номерЗакупкиTextBox.Location = new System.Drawing.Point(193, 12);
            this.номерЗакупкиTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.номерЗакупкиTextBox.MaximumSize = new System.Drawing.Size(233, 21);
            this.номерЗакупкиTextBox.MinimumSize = new System.Drawing.Size(233, 21);
            this.номерЗакупкиTextBox.Name = "номерЗакупкиTextBox";
            this.номерЗакупкиTextBox.Size = new System.Drawing.Size(233, 21);
            this.номерЗакупкиTextBox.TabIndex = 1001;
            this.номерЗакупкиTextBox.TextBoxType = Mirivex.Controls.MirivexTextBox.MirivexTextBoxType.Text;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem3,
            this.layoutControlItem9,
            this.emptySpaceItem9,
            this.layoutControlItemНомерБО,
            this.emptySpaceItem14,
            this.layoutControlItemДатаБО,
            this.layoutControlItemКодОКСОНИ,
            this.layoutControlItem2,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.emptySpaceItem31,
            this.госОборонЗаказLayoutControlItem,
            this.layoutControlItem13,
            this.layoutControlItemНомерТиповогоКонтракта,
            this.layoutControlItem35,
            this.вНацПроектLayoutControlItem,
            this.лпВрачебнаяКомиссияLayoutControlItem,
            this.layoutControlItemCheckBoxЧ16С4223ФЗ,
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ,
            this.layoutControlItemCbArticle15,
            this.layoutControlItemArticle15,
            this.layoutControlItem36});
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Size = new System.Drawing.Size(983, 615);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.номерЗакупкиTextBox;
            this.layoutControlItem4.CustomizationFormText = "Номер закупки:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(418, 25);
            this.layoutControlItem4.Text = "Номер закупки:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(178, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.совместностьComboBox;
            this.layoutControlItem5.CustomizationFormText = "Совместные торги:";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 25);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(412, 25);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(482, 25);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Совместные торги:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(178, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(418, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(545, 25);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.организаторDxLookupControl;
            this.layoutControlItem9.CustomizationFormText = "Организатор совместных торгов:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(178, 25);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(963, 25);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Организатор совместных торгов";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(178, 13);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(482, 25);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(481, 25);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemНомерБО
            // 
            this.layoutControlItemНомерБО.Control = this.textEditНомерБО;
            this.layoutControlItemНомерБО.CustomizationFormText = "Номер бюджетного обязательства";
            this.layoutControlItemНомерБО.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemНомерБО.MaxSize = new System.Drawing.Size(390, 24);
            this.layoutControlItemНомерБО.MinSize = new System.Drawing.Size(390, 24);
            this.layoutControlItemНомерБО.Name = "layoutControlItemНомерБО";
            this.layoutControlItemНомерБО.Size = new System.Drawing.Size(963, 24);
            this.layoutControlItemНомерБО.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemНомерБО.Text = "Номер бюджетного обязательства";
            this.layoutControlItemНомерБО.TextSize = new System.Drawing.Size(178, 13);
            // 
            // emptySpaceItem14
            // 
            this.emptySpaceItem14.AllowHotTrack = false;
            this.emptySpaceItem14.CustomizationFormText = "emptySpaceItem14";
            this.emptySpaceItem14.Location = new System.Drawing.Point(0, 75);
            this.emptySpaceItem14.MaxSize = new System.Drawing.Size(0, 21);
            this.emptySpaceItem14.MinSize = new System.Drawing.Size(10, 21);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(963, 21);
            this.emptySpaceItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemДатаБО
            // 
            this.layoutControlItemДатаБО.Control = this.dateEditДатаБО;
            this.layoutControlItemДатаБО.CustomizationFormText = "Дата бюджетного обязательства:";
            this.layoutControlItemДатаБО.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemДатаБО.MaxSize = new System.Drawing.Size(390, 24);
            this.layoutControlItemДатаБО.MinSize = new System.Drawing.Size(390, 24);
            this.layoutControlItemДатаБО.Name = "layoutControlItemДатаБО";
            this.layoutControlItemДатаБО.Size = new System.Drawing.Size(963, 24);
            this.layoutControlItemДатаБО.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemДатаБО.Text = "Дата бюджетного обязательства";
            this.layoutControlItemДатаБО.TextSize = new System.Drawing.Size(178, 13);
            // 
            // layoutControlItemКодОКСОНИ
            // 
            this.layoutControlItemКодОКСОНИ.Control = this.textEditКодОКСОНИ;
            this.layoutControlItemКодОКСОНИ.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItemКодОКСОНИ.MaxSize = new System.Drawing.Size(390, 24);
            this.layoutControlItemКодОКСОНИ.MinSize = new System.Drawing.Size(390, 24);
            this.layoutControlItemКодОКСОНИ.Name = "layoutControlItemКодОКСОНИ";
            this.layoutControlItemКодОКСОНИ.Size = new System.Drawing.Size(390, 24);
            this.layoutControlItemКодОКСОНИ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemКодОКСОНИ.Text = "Код ОКС/ОНИ";
            this.layoutControlItemКодОКСОНИ.TextSize = new System.Drawing.Size(178, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AllowHtmlStringInCaption = true;
            this.layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem2.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem2.Control = this.ДополнительноAddInfoBox;
            this.layoutControlItem2.CustomizationFormText = "Дополнительная информация<br><i>(выгружается в ЕИС)</i>:";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 216);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(963, 154);
            this.layoutControlItem2.Text = "Дополнительная информация<br><i>(выгружается в ЕИС)</i>:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(178, 26);
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.закупкаИнновационнойПродукцииCheckBox;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 370);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(963, 24);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.размещенВзаменCheckBox;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 394);
            this.layoutControlItem30.MaxSize = new System.Drawing.Size(276, 25);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(276, 25);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(276, 25);
            this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.повторяемаяЗакупкаComboControl;
            this.layoutControlItem31.Location = new System.Drawing.Point(276, 394);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(382, 24);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(687, 25);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            // 
            // emptySpaceItem31
            // 
            this.emptySpaceItem31.AllowHotTrack = false;
            this.emptySpaceItem31.Location = new System.Drawing.Point(0, 563);
            this.emptySpaceItem31.Name = "emptySpaceItem31";
            this.emptySpaceItem31.Size = new System.Drawing.Size(963, 32);
            this.emptySpaceItem31.TextSize = new System.Drawing.Size(0, 0);
            // 
            // госОборонЗаказLayoutControlItem
            // 
            this.госОборонЗаказLayoutControlItem.Control = this.госОборонЗаказCheckBox;
            this.госОборонЗаказLayoutControlItem.Location = new System.Drawing.Point(0, 419);
            this.госОборонЗаказLayoutControlItem.Name = "госОборонЗаказLayoutControlItem";
            this.госОборонЗаказLayoutControlItem.Size = new System.Drawing.Size(963, 24);
            this.госОборонЗаказLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.госОборонЗаказLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.поЖизнеобеспечениюCheckBox;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 443);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(963, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItemНомерТиповогоКонтракта
            // 
            this.layoutControlItemНомерТиповогоКонтракта.Control = this.textEditНомерТиповогоКонтракта;
            this.layoutControlItemНомерТиповогоКонтракта.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItemНомерТиповогоКонтракта.MaxSize = new System.Drawing.Size(390, 24);
            this.layoutControlItemНомерТиповогоКонтракта.MinSize = new System.Drawing.Size(390, 24);
            this.layoutControlItemНомерТиповогоКонтракта.Name = "layoutControlItemНомерТиповогоКонтракта";
            this.layoutControlItemНомерТиповогоКонтракта.Size = new System.Drawing.Size(963, 24);
            this.layoutControlItemНомерТиповогоКонтракта.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemНомерТиповогоКонтракта.Text = "Номер типового контракта";
            this.layoutControlItemНомерТиповогоКонтракта.TextSize = new System.Drawing.Size(178, 13);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.textEditРазмерАванса;
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(390, 24);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(390, 24);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(390, 24);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem35.Text = "Размер аванса";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(178, 13);
            // 
            // вНацПроектLayoutControlItem
            // 
            this.вНацПроектLayoutControlItem.Control = this.checkBoxВНацПроект;
            this.вНацПроектLayoutControlItem.Location = new System.Drawing.Point(0, 467);
            this.вНацПроектLayoutControlItem.Name = "вНацПроектLayoutControlItem";
            this.вНацПроектLayoutControlItem.Size = new System.Drawing.Size(963, 24);
            this.вНацПроектLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.вНацПроектLayoutControlItem.TextVisible = false;
            // 
            // лпВрачебнаяКомиссияLayoutControlItem
            // 
            this.лпВрачебнаяКомиссияLayoutControlItem.Control = this.лпВрачебнаяКомиссияCheckBox;
            this.лпВрачебнаяКомиссияLayoutControlItem.Location = new System.Drawing.Point(0, 491);
            this.лпВрачебнаяКомиссияLayoutControlItem.Name = "лпВрачебнаяКомиссияLayoutControlItem";
            this.лпВрачебнаяКомиссияLayoutControlItem.Size = new System.Drawing.Size(963, 24);
            this.лпВрачебнаяКомиссияLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.лпВрачебнаяКомиссияLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItemCheckBoxЧ16С4223ФЗ
            // 
            this.layoutControlItemCheckBoxЧ16С4223ФЗ.Control = this.checkBoxЧ16С4223ФЗ;
            this.layoutControlItemCheckBoxЧ16С4223ФЗ.Location = new System.Drawing.Point(0, 515);
            this.layoutControlItemCheckBoxЧ16С4223ФЗ.Name = "layoutControlItemCheckBoxЧ16С4223ФЗ";
            this.layoutControlItemCheckBoxЧ16С4223ФЗ.Size = new System.Drawing.Size(482, 24);
            this.layoutControlItemCheckBoxЧ16С4223ФЗ.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemCheckBoxЧ16С4223ФЗ.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCheckBoxЧ16С4223ФЗ.TextToControlDistance = 0;
            this.layoutControlItemCheckBoxЧ16С4223ФЗ.TextVisible = false;
            // 
            // layoutControlItemComboBoxEditЧ16С4223ФЗ
            // 
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ.Control = this.comboBoxEditЧ16С4223ФЗ;
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ.Location = new System.Drawing.Point(482, 515);
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ.Name = "layoutControlItemComboBoxEditЧ16С4223ФЗ";
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemComboBoxEditЧ16С4223ФЗ.TextVisible = false;
            // 
            // layoutControlItemCbArticle15
            // 
            this.layoutControlItemCbArticle15.Control = this.checkBoxArticle15;
            this.layoutControlItemCbArticle15.Location = new System.Drawing.Point(0, 539);
            this.layoutControlItemCbArticle15.Name = "layoutControlItemCbArticle15";
            this.layoutControlItemCbArticle15.Size = new System.Drawing.Size(482, 24);
            this.layoutControlItemCbArticle15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemCbArticle15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCbArticle15.TextToControlDistance = 0;
            this.layoutControlItemCbArticle15.TextVisible = false;
            // 
            // layoutControlItemArticle15
            // 
            this.layoutControlItemArticle15.Control = this.comboBoxEditArticle15;
            this.layoutControlItemArticle15.Location = new System.Drawing.Point(482, 539);
            this.layoutControlItemArticle15.Name = "layoutControlItemArticle15";
            this.layoutControlItemArticle15.Size = new System.Drawing.Size(481, 24);
            this.layoutControlItemArticle15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemArticle15.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.comboBoxEditЕдиницаИзмеренияАванса;
            this.layoutControlItem36.Location = new System.Drawing.Point(390, 168);
            this.layoutControlItem36.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem36.MinSize = new System.Drawing.Size(239, 24);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(573, 24);
            this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            // 
            // ИзвещениеДополнительноTabPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl3);
            this.MinimumSize = new System.Drawing.Size(983, 615);
            this.Name = "ИзвещениеДополнительноTabPageControl";
            this.Size = new System.Drawing.Size(983, 615);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditArticle15.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЧ16С4223ФЗ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЕдиницаИзмеренияАванса.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditРазмерАванса.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерТиповогоКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditКодОКСОНИ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ДополнительноAddInfoBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаБО.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаБО.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНомерБО.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерБО)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДатаБО)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодОКСОНИ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.госОборонЗаказLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНомерТиповогоКонтракта)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.вНацПроектLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.лпВрачебнаяКомиссияLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckBoxЧ16С4223ФЗ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComboBoxEditЧ16С4223ФЗ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCbArticle15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemArticle15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
