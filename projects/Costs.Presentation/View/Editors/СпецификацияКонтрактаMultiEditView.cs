/*
 * Builds a form for editing several contract specification lines at once. Each field's editor is
 * exposed to the presenter as an IDataSource, and a parallel IDataSource<bool> built on a checkbox
 * says whether that field should be written. The constructor creates the controls, wraps them,
 * adapts the OKPD2 and KTRU classifier controls to plain string codes, and fills the rate,
 * object-type and country editors. InitEnableCheckboxes then ties each editor's Enabled state to
 * its checkbox and keeps OKPD2 and KTRU mutually exclusive. The Shown handler hides the category
 * and department rows according to module settings. SetОКПДPresenterCreators must be called before
 * either classifier control opens its directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.View.Controls;
using Costs.Infrastructure.Настройки;
using Costs.Domain.Контракты;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Costs.Domain.Закупки;
using Costs.Controls;
using Mirivex.UICommon;
using Mirivex.Controls.Utility;
using Costs.Presentation.UIMappings;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Справочники;

namespace Costs.Presentation.View.Editors
{
  /// <summary>
  /// Editor for changing several contract specification lines at once. Each field has a checkbox
  /// that marks it for change and enables its editor. Category and department rows appear only when
  /// those modules are on.
  /// </summary>
  public class СпецификацияКонтрактаMultiEditView :
    EditorView, IСпецификацияКонтрактаMultiEditView,
    IMultiСпецификацияКонтрактаMappingView
  {
    /// <summary>
    /// Read only by the Shown handler, which uses its КатегорииРасходов and Подразделения flags to
    /// decide whether those two rows are visible.
    /// </summary>
    private readonly IModuleSettings moduleSettings;


    /// <summary>
    /// Wrappers adapt the lookup controls to data sources. The IDataSource properties below expose
    /// them to the presenter.
    /// </summary>
    public DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl>
      ЕдиницаИзмеренияWrapper
    { get; private set; }
    /// <summary>
    /// Department and expense category wrappers are created even when module settings later hide
    /// their rows, so these properties are never null after construction.
    /// </summary>
    public DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl>
     ПодразделениеWrapper
    { get; private set; }
    public DataSourceWrapperBad<КатегорияРасходов, КатегорияРасходовLookupControl>
      КатегорияРасходовWrapper
    { get; private set; }

    /// <summary>
    /// Declared but never assigned in this class, unlike the OKPD2 and KTRU wrappers.
    /// </summary>
    public DataSourceWrapperBad<String, КлассификаторSelectSingleControl>
      ОКПДWrapper
    { get; private set; }
    /// <summary>
    /// Gets its InnerDataSource in the constructor, which turns the control's selected element into
    /// its code and a code back into an element.
    /// </summary>
    public DataSourceWrapperBad<String, КлассификаторSelectSingleControl>
      ОКПД2Wrapper
    { get; private set; }
    public DataSourceWrapperBad<String, КлассификаторSelectSingleControl>
      КТРУWrapper
    { get; private set; }
    /// <summary>
    /// Assigned once in the constructor to an EnumDataSource over the rate combo box, wrapped by
    /// NotNull.
    /// </summary>
    public IDataSource<СтавкиНДС> СтавкаНДС { get; private set; }
    /// <summary>
    /// Getter-only, so it can be set only in the constructor, where it is bound to the purchase
    /// object type combo box.
    /// </summary>
    public IDataSource<ТипОбъектаЗакупки> ТипОбъектаЗакупки { get; }

    /// <summary>
    /// The constructor assigns this and СтраныПроизводителяControlDataSource the same instance,
    /// typed once as a list source and once as the control's own source.
    /// </summary>
    public IDataSource<IList<СтранаПроизводителяТовара>> СтраныПроизводителяТовара { get; private set; }
    public MultiselectSearchableLookupDataSource<СтранаПроизводителяТовара> СтраныПроизводителяControlDataSource { get; private set; }



    /// <summary>
    /// Each of these getters returns the wrapper itself as its IDataSource, so values read or
    /// written by the presenter go straight through the lookup control.
    /// </summary>
    public IDataSource<ЕдиницаИзмерения> ЕдиницаИзмерения
    {
      get
      {
        return ЕдиницаИзмеренияWrapper;
      }
    }
    public IDataSource<Подразделение> Подразделение
    {
      get
      {
        return ПодразделениеWrapper;
      }
    }
    public IDataSource<КатегорияРасходов> КатегорияРасходов
    {
      get
      {
        return КатегорияРасходовWrapper;
      }
    }


    /// <summary>
    /// OKPD2 and KTRU are exposed as string codes; the conversion to and from classifier elements
    /// happens in the adapters set in the constructor.
    /// </summary>
    public IDataSource<String> ОКПД2
    {
      get
      {
        return ОКПД2Wrapper;
      }
    }
    public IDataSource<String> КТРУ
    {
      get
      {
        return КТРУWrapper;
      }
    }
    /// <summary>
    /// These flags mirror the checkboxes and tell the presenter which fields to apply to every
    /// selected line. An unchecked field is left as it is.
    /// </summary>
    public IDataSource<bool> EдиницаИзмеренияModified { get; private set; }
    public IDataSource<bool> СтавкаНдсModified { get; private set; }
    public IDataSource<bool> ТипОбъектаЗакупкиModified { get; private set; }
    public IDataSource<bool> Окпд2Modified { get; private set; }
    public IDataSource<bool> КтруModified { get; private set; }
    public IDataSource<bool> СтранаПроисхожденияModified { get; private set; }
    public IDataSource<bool> КатегорияРасходовModified { get; private set; }
    public IDataSource<bool> ПодразделениеModified { get; private set; }

    /// <summary>
    /// Stays null when no UI factory is passed in; FindКтру calls it without a check.
    /// </summary>
    private IПоискКТРУService поискКтруService;

    /// <summary>
    /// Passes a null UI factory and a new ModuleSettings instance, so the KTRU search service is
    /// left null.
    /// </summary>
    public СпецификацияКонтрактаMultiEditView() : this(null, new ModuleSettings())
    {

    }
    /// <summary>
    /// InitializeComponent must run first, because every step below reads or wraps the controls it
    /// creates.
    /// </summary>
    public СпецификацияКонтрактаMultiEditView(IUIFactory ui, IModuleSettings moduleSettings)
    {
      InitializeComponent();

      // ui is null when the form is created through the parameterless constructor; the classifier
      // adapters dereference it again when they resolve codes.
      поискКтруService = ui?.ServiceFactory.GetПоискКТРУService();

      // Fits the form size to the root layout control.
      this.BindAutoSize(rootLayoutControl, 100);

      // Stored after the controls exist but read only later, when Shown fires.
      this.moduleSettings = moduleSettings;

      // Each flag reads the Checked state of its checkbox, so the presenter sees exactly what the
      // user ticked.
      EдиницаИзмеренияModified = new CheckBoxDataSource(единицаИзмеренияEnabledCheckBox);
      СтавкаНдсModified = new CheckBoxDataSource(ставкаНдсEnabledCheckBox);
      ТипОбъектаЗакупкиModified = new CheckBoxDataSource(типОбъектаЗакупкиEnabledCheckBox);
      Окпд2Modified = new CheckBoxDataSource(окпд2EnabledCheckBox);
      КтруModified = new CheckBoxDataSource(ктруEnabledCheckBox);
      СтранаПроисхожденияModified = new CheckBoxDataSource(странаПроисхожденияEnabledCheckBox);
      КатегорияРасходовModified = new CheckBoxDataSource(категорияРасходовEnabledCheckBox);
      ПодразделениеModified = new CheckBoxDataSource(подразделениеEnabledCheckBox);

      // The wrappers start without an inner source; the two assignments below give them one before
      // the presenter can read a code.
      ОКПД2Wrapper = new DataSourceWrapperBad<String, КлассификаторSelectSingleControl>(окдп2Control);
      КТРУWrapper = new DataSourceWrapperBad<String, КлассификаторSelectSingleControl>(ктруControl);

      // The OKPD2 editor works with elements, and the view exposes plain codes. A code is resolved
      // through the actual OKPD2 service, and an element becomes a code through its Код.
      ОКПД2Wrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(ОКПД2Wrapper.View,
        z => z.Код,
        z => ui.ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));

      // KTRU codes are resolved through FindКтру rather than the OKPD2 service.
      КТРУWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(КТРУWrapper.View,
        z => z.Код,
        z =>
        {
          // An empty or null code maps to no element and never reaches the search service.
          if (string.IsNullOrEmpty(z))
            return null;
          // FindКтру goes through the KTRU search service held in поискКтруService.
          var real = FindКтру(z);
          // A KTRU code the search service cannot resolve (no result, or a result with a null
          // code) is kept as a bare element with that code and an empty name, so the typed code is
          // not lost.
          return real?.Код == null ? new ЭлементКлассификатора(z, "") : (IЭлементСправочника)real;
        });

      // These lookups need no adapter: the wrapped controls already work with the domain objects
      // the presenter uses.
      ЕдиницаИзмеренияWrapper = new DataSourceWrapperBad<ЕдиницаИзмерения, ЕдиницаИзмеренияLookupControl>(единицаИзмеренияLookupControl);
      ПодразделениеWrapper = new DataSourceWrapperBad<Подразделение, ПодразделениеLookupControl>(подразделениеLookupControl);
      КатегорияРасходовWrapper = new DataSourceWrapperBad<КатегорияРасходов, КатегорияРасходовLookupControl>(категорияРасходовLookupControl);
      // Sizes the drop-down one row past the enum's value count, so every rate fits without
      // scrolling.
      comboBoxEditСтавкаНДС.Properties.DropDownRows = Enum.GetValues(typeof(СтавкиНДС)).Length + 1;
      // Rates are ordered with РасчетНДСHelper.CompareСтавкиНДС rather than by enum order. NotNull
      // wraps the source, with Нет as the fallback rate.
      СтавкаНДС = new EnumDataSource<СтавкиНДС>(comboBoxEditСтавкаНДС, СтавкиНДС.БезНДС, true,
        Comparer<СтавкиНДС?>.Create(РасчетНДСHelper.CompareСтавкиНДС)).NotNull();

      // Purchase object type with Равно0 as the default. NotNull wraps the source.
      ТипОбъектаЗакупки = new EnumDataSource<ТипОбъектаЗакупки>(comboBoxEditТипОбъектаЗакупки, Costs.Domain.Контракты.ТипОбъектаЗакупки.НеВыбрано, false).NotNull();

      // The country list is read once, sorted by name and converted to СтранаПроизводителяТовара.
      // LocateFieldName must name a property of those items, here Наименование.
      multiselectSearchableLookupСтраныПроизводителей.GridControl.DataSource = new EmbeddedDataReader().ReadСтраны().
        OrderBy(x => x.Наименование).Select(СтранаПроизводителяТовара.FromСтрана).ToList();
      multiselectSearchableLookupСтраныПроизводителей.LocateFieldName = "Наименование";

      СтраныПроизводителяControlDataSource = new MultiselectSearchableLookupDataSource<СтранаПроизводителяТовара>(multiselectSearchableLookupСтраныПроизводителей);
      // The same instance backs both properties, so the presenter and the control see one
      // selection.
      СтраныПроизводителяТовара = СтраныПроизводителяControlDataSource;





      // The handler touches only layout items and the title, so subscribing after the data sources
      // are built is enough.
      Shown += СпецификацияКонтрактаEditView_Shown;
      // Turns off the layout's automatic tab order, so the controls' own TabIndex values decide
      // focus order.
      rootLayoutControl.OptionsFocus.EnableAutoTabOrder = false;

      // Because this only reads the current Checked states and subscribes to CheckedChanged, any
      // later change to a checkbox, by the user or by code, also updates its editor's Enabled
      // state.
      InitEnableCheckboxes();

      // Both classifier controls share one handler, which decides by the requested classifier
      // type.
      ктруControl.ТребуетсяДругойСправочник += Selecting_ТребуетсяДругойСправочник;
      // The OKPD2 control shares the handler; e.КлассификаторType, not the sender, picks which
      // control starts the lookup.
      окдп2Control.ТребуетсяДругойСправочник += Selecting_ТребуетсяДругойСправочник;


    }

    /// <summary>
    /// Explicit interface event that forwards subscriptions to the form's own Shown event.
    /// </summary>
    event EventHandler IСпецификацияКонтрактаMultiEditView.Shown
    {
      add
      {
        Shown += value;
      }
      remove
      {
        Shown -= value;
      }
    }

    /// <summary>
    /// Looks up a KTRU entry by code through the search service. Callers must handle a null result
    /// or a null Код.
    /// </summary>
    private Costs.Domain.ReadonlyСправочники.КТРУ FindКтру(string код)
    {
      // Passes the code unchanged; the FindКтру callers treat a null result or a result with null
      // Код as an unresolved code.
      return поискКтруService.LookupКтруWoChars(код);
    }

    /// <summary>
    /// Raised when a classifier control needs the other directory. The target checkbox is checked
    /// first so its editor is enabled and the opposite classifier is cleared before StartLookup
    /// runs with the passed code. Other classifier types are ignored.
    /// </summary>
    private void Selecting_ТребуетсяДругойСправочник(object sender, Mirivex.Presentation.OpenКлассификаторEventArgs e)
    {
      // Only the KTRU search and OKPD2 types are handled; any other type does nothing.
      switch (e.КлассификаторType)
      {
        case Mirivex.Presentation.КлассификаторTypeEnum.ПоискКтру:
          {
            // If the box is already checked, CheckBox raises no CheckedChanged, so the editor
            // simply stays enabled and the partner is not touched again.
            ктруEnabledCheckBox.Checked = true;
            ктруControl.StartLookup(e.Code);
          }
          break;
        case Mirivex.Presentation.КлассификаторTypeEnum.Окпд2:
          {
            окпд2EnabledCheckBox.Checked = true;
            окдп2Control.StartLookup(e.Code);
          }
          break;
      }
    }

    /// <summary>
    /// Visibility depends on moduleSettings, so it is applied when the form is shown. For each
    /// optional field, the editor, its spacer and its checkbox are hidden or shown together, so the
    /// layout leaves no orphan gap or checkbox.
    /// </summary>
    private void СпецификацияКонтрактаEditView_Shown(object sender, EventArgs e)
    {
      // Each SetVisible call uses the same settings flag for the editor item, its spacer and its
      // checkbox item, so the three always agree.
      категорияlayoutControlItem
       .SetVisible(moduleSettings.КатегорииРасходов);
      emptySpaceItemBeforeКатегорияlayoutControlItem
        .SetVisible(moduleSettings.КатегорииРасходов);
      категорияРасходовEnabledCheckBoxLayout
        .SetVisible(moduleSettings.КатегорииРасходов);

      подразделениеlayoutControlItem
        .SetVisible(moduleSettings.Подразделения);
      emptySpaceItemBeforeПодразделениеlayoutControlItem
        .SetVisible(moduleSettings.Подразделения);
      подразделениеEnabledCheckBoxLayout
        .SetVisible(moduleSettings.Подразделения);

      // Sets the same title the designer assigns.
      Text = "Редактирование спецификаций контракта";
    }

    /// <summary>
    /// Adds nothing to the base behaviour; focus goes wherever EditorView puts it.
    /// </summary>
    protected override void SetFocus2FirstControl()
    {
      base.SetFocus2FirstControl();
    }

    /// <summary>
    /// Fixed entity name returned to the base editor.
    /// </summary>
    protected override string EntityName
    {
      get { return "Спецификация контракта"; }
    }

    /// <summary>
    /// Each editor starts with the Enabled state of its checkbox and then follows it. The designer
    /// leaves all editors disabled and all checkboxes unchecked, so nothing is editable until the
    /// user marks a field for change.
    /// </summary>
    private void InitEnableCheckboxes()
    {
      // Each pair copies the current Checked state into Enabled once, then subscribes so later
      // changes keep them in step.
      единицаИзмеренияLookupControl.Enabled = единицаИзмеренияEnabledCheckBox.Checked;
      единицаИзмеренияEnabledCheckBox.CheckedChanged += (s, e) =>
      {
        // The sender is the checkbox the lambda was attached to, so the cast always succeeds here.
        единицаИзмеренияLookupControl.Enabled = ((CheckBox)s).Checked;
      };

      comboBoxEditСтавкаНДС.Enabled = ставкаНдсEnabledCheckBox.Checked;
      ставкаНдсEnabledCheckBox.CheckedChanged += (s, e) =>
      {
        comboBoxEditСтавкаНДС.Enabled = ((CheckBox)s).Checked;
      };

      comboBoxEditТипОбъектаЗакупки.Enabled = типОбъектаЗакупкиEnabledCheckBox.Checked;
      типОбъектаЗакупкиEnabledCheckBox.CheckedChanged += (s, e) =>
      {
        comboBoxEditТипОбъектаЗакупки.Enabled = ((CheckBox)s).Checked;
      };

      окдп2Control.Enabled = окпд2EnabledCheckBox.Checked;
      // OKPD2 and KTRU are mutually exclusive: checking one unchecks the other, and that
      // CheckedChanged handler then disables the other editor. Only a change to Checked=true
      // clears the partner, so the two handlers cannot bounce back and forth.
      окпд2EnabledCheckBox.CheckedChanged += (s, e) =>
      {
        окдп2Control.Enabled = ((CheckBox)s).Checked;
        // Example: with OKPD2 checked, the user ticks KTRU. The KTRU handler enables ктруControl
        // and sets окпд2EnabledCheckBox to false; the OKPD2 handler then disables окдп2Control
        // and, seeing false, leaves KTRU alone.
        if (((CheckBox)s).Checked == true)
          ктруEnabledCheckBox.Checked = false;
      };

      ктруControl.Enabled = ктруEnabledCheckBox.Checked;
      ктруEnabledCheckBox.CheckedChanged += (s, e) =>
      {
        ктруControl.Enabled = ((CheckBox)s).Checked;
        if (((CheckBox)s).Checked == true)
          окпд2EnabledCheckBox.Checked = false;
      };

      // The country lookup has no partner; it simply follows its own checkbox.
      multiselectSearchableLookupСтраныПроизводителей.Enabled = странаПроисхожденияEnabledCheckBox.Checked;
      странаПроисхожденияEnabledCheckBox.CheckedChanged += (s, e) =>
      {
        multiselectSearchableLookupСтраныПроизводителей.Enabled = ((CheckBox)s).Checked;
      };

      // These handlers are attached even when the Shown handler hides the category or department
      // row, so a hidden editor still follows its checkbox.
      категорияРасходовLookupControl.Enabled = категорияРасходовEnabledCheckBox.Checked;
      категорияРасходовEnabledCheckBox.CheckedChanged += (s, e) =>
      {
        категорияРасходовLookupControl.Enabled = ((CheckBox)s).Checked;
      };

      подразделениеLookupControl.Enabled = подразделениеEnabledCheckBox.Checked;
      подразделениеEnabledCheckBox.CheckedChanged += (s, e) =>
      {
        подразделениеLookupControl.Enabled = ((CheckBox)s).Checked;
      };
    }

    /// <summary>
    /// The designer leaves the presenter creators null, so this must be called before either
    /// classifier control needs to open its directory.
    /// </summary>
    public void SetОКПДPresenterCreators(Func<PresenterId, КлассификаторPresenter> окпд2PresenterCreator, Func<PresenterId, КлассификаторPresenter> ктруPresenterCreator)
    {
      // Both creators are stored directly on the controls and used by them when they open their
      // directories.
      окдп2Control.CreateУникальныйКлассификаторPresenter = окпд2PresenterCreator;
      ктруControl.CreateУникальныйКлассификаторPresenter = ктруPresenterCreator;
    }

    /// <summary>
    /// Releases designer components before the base form disposes.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the container only on an explicit Dispose call and only when it exists, then lets
      // the base form release the rest.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds all controls and two layout groups, general information and additional, with each
    /// editor paired with its checkbox item at the left edge. All editors start disabled and the
    /// classifier presenter creators start null. BeginInit and SuspendLayout calls bracket the
    /// setup so layout is computed once at the end.
    /// </summary>
    private void InitializeComponent()
    {
      label11 = new System.Windows.Forms.Label();
      rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
      подразделениеEnabledCheckBox = new System.Windows.Forms.CheckBox();
      категорияРасходовEnabledCheckBox = new System.Windows.Forms.CheckBox();
      странаПроисхожденияEnabledCheckBox = new System.Windows.Forms.CheckBox();
      ктруEnabledCheckBox = new System.Windows.Forms.CheckBox();
      окпд2EnabledCheckBox = new System.Windows.Forms.CheckBox();
      типОбъектаЗакупкиEnabledCheckBox = new System.Windows.Forms.CheckBox();
      ставкаНдсEnabledCheckBox = new System.Windows.Forms.CheckBox();
      единицаИзмеренияEnabledCheckBox = new System.Windows.Forms.CheckBox();
      ктруControl = new КлассификаторSelectSingleControl();
      multiselectSearchableLookupСтраныПроизводителей = new Costs.Controls.MultiselectSearchableLookup();
      comboBoxEditТипОбъектаЗакупки = new DevExpress.XtraEditors.ComboBoxEdit();
      comboBoxEditСтавкаНДС = new DevExpress.XtraEditors.ComboBoxEdit();
      подразделениеLookupControl = new ПодразделениеLookupControl();
      единицаИзмеренияLookupControl = new ЕдиницаИзмеренияLookupControl();
      окдп2Control = new КлассификаторSelectSingleControl();
      категорияРасходовLookupControl = new КатегорияРасходовLookupControl();
      layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlGroupОбщаяИнформация = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      окдпlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
      layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
      категорияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      подразделениеlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      emptySpaceItemBeforeКатегорияlayoutControlItem = new DevExpress.XtraLayout.EmptySpaceItem();
      emptySpaceItemBeforeПодразделениеlayoutControlItem = new DevExpress.XtraLayout.EmptySpaceItem();
      layoutControlItemСтраныПроисхождения = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
      категорияРасходовEnabledCheckBoxLayout = new DevExpress.XtraLayout.LayoutControlItem();
      подразделениеEnabledCheckBoxLayout = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
      buttonPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)rootLayoutControl).BeginInit();
      rootLayoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)multiselectSearchableLookupСтраныПроизводителей.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)comboBoxEditТипОбъектаЗакупки.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)comboBoxEditСтавкаНДС.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroupОбщаяИнформация).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)окдпlayoutControlItem).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
      ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
      ((System.ComponentModel.ISupportInitialize)категорияlayoutControlItem).BeginInit();
      ((System.ComponentModel.ISupportInitialize)подразделениеlayoutControlItem).BeginInit();
      ((System.ComponentModel.ISupportInitialize)emptySpaceItemBeforeКатегорияlayoutControlItem).BeginInit();
      ((System.ComponentModel.ISupportInitialize)emptySpaceItemBeforeПодразделениеlayoutControlItem).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItemСтраныПроисхождения).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
      ((System.ComponentModel.ISupportInitialize)категорияРасходовEnabledCheckBoxLayout).BeginInit();
      ((System.ComponentModel.ISupportInitialize)подразделениеEnabledCheckBoxLayout).BeginInit();
      SuspendLayout();
      //
      // buttonPanel
      //
      buttonPanel.Location = new System.Drawing.Point(0, 289);
      buttonPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      buttonPanel.Size = new System.Drawing.Size(619, 52);
      buttonPanel.TabIndex = 1;
      //
      // label11
      //
      label11.AutoSize = true;
      label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      label11.Location = new System.Drawing.Point(70, 44);
      label11.Name = "label11";
      label11.Size = new System.Drawing.Size(60, 13);
      label11.TabIndex = 39;
      label11.Text = "Описание:";

      //
      // rootLayoutControl
      //
      rootLayoutControl.AllowCustomization = false;
      rootLayoutControl.Controls.Add(подразделениеEnabledCheckBox);
      rootLayoutControl.Controls.Add(категорияРасходовEnabledCheckBox);
      rootLayoutControl.Controls.Add(странаПроисхожденияEnabledCheckBox);
      rootLayoutControl.Controls.Add(ктруEnabledCheckBox);
      rootLayoutControl.Controls.Add(окпд2EnabledCheckBox);
      rootLayoutControl.Controls.Add(типОбъектаЗакупкиEnabledCheckBox);
      rootLayoutControl.Controls.Add(ставкаНдсEnabledCheckBox);
      rootLayoutControl.Controls.Add(единицаИзмеренияEnabledCheckBox);
      rootLayoutControl.Controls.Add(ктруControl);
      rootLayoutControl.Controls.Add(multiselectSearchableLookupСтраныПроизводителей);
      rootLayoutControl.Controls.Add(comboBoxEditТипОбъектаЗакупки);
      rootLayoutControl.Controls.Add(comboBoxEditСтавкаНДС);
      rootLayoutControl.Controls.Add(подразделениеLookupControl);
      rootLayoutControl.Controls.Add(единицаИзмеренияLookupControl);
      rootLayoutControl.Controls.Add(окдп2Control);
      rootLayoutControl.Controls.Add(категорияРасходовLookupControl);
      rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      rootLayoutControl.Location = new System.Drawing.Point(0, 0);
      rootLayoutControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      rootLayoutControl.Name = "rootLayoutControl";
      rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(905, 209, 637, 548);
      rootLayoutControl.Root = layoutControlGroup2;
      rootLayoutControl.Size = new System.Drawing.Size(619, 289);
      rootLayoutControl.TabIndex = 0;
      rootLayoutControl.Text = "layoutControl2";
      //
      // подразделениеEnabledCheckBox
      //
      подразделениеEnabledCheckBox.Location = new System.Drawing.Point(15, 251);
      подразделениеEnabledCheckBox.Name = "подразделениеEnabledCheckBox";
      подразделениеEnabledCheckBox.Size = new System.Drawing.Size(20, 20);
      подразделениеEnabledCheckBox.TabIndex = 37;
      подразделениеEnabledCheckBox.UseVisualStyleBackColor = true;
      //
      // категорияРасходовEnabledCheckBox
      //
      категорияРасходовEnabledCheckBox.Location = new System.Drawing.Point(15, 220);
      категорияРасходовEnabledCheckBox.Name = "категорияРасходовEnabledCheckBox";
      категорияРасходовEnabledCheckBox.Size = new System.Drawing.Size(20, 20);
      категорияРасходовEnabledCheckBox.TabIndex = 36;
      категорияРасходовEnabledCheckBox.UseVisualStyleBackColor = true;
      //
      // странаПроисхожденияEnabledCheckBox
      //
      странаПроисхожденияEnabledCheckBox.Location = new System.Drawing.Point(15, 191);
      странаПроисхожденияEnabledCheckBox.Name = "странаПроисхожденияEnabledCheckBox";
      странаПроисхожденияEnabledCheckBox.Size = new System.Drawing.Size(20, 20);
      странаПроисхожденияEnabledCheckBox.TabIndex = 35;
      странаПроисхожденияEnabledCheckBox.UseVisualStyleBackColor = true;
      //
      // ктруEnabledCheckBox
      //
      ктруEnabledCheckBox.Location = new System.Drawing.Point(15, 132);
      ктруEnabledCheckBox.Name = "ктруEnabledCheckBox";
      ктруEnabledCheckBox.Size = new System.Drawing.Size(21, 20);
      ктруEnabledCheckBox.TabIndex = 34;
      ктруEnabledCheckBox.UseVisualStyleBackColor = true;
      //
      // окпд2EnabledCheckBox
      //
      окпд2EnabledCheckBox.Location = new System.Drawing.Point(15, 107);
      окпд2EnabledCheckBox.Name = "окпд2EnabledCheckBox";
      окпд2EnabledCheckBox.Size = new System.Drawing.Size(21, 20);
      окпд2EnabledCheckBox.TabIndex = 33;
      окпд2EnabledCheckBox.UseVisualStyleBackColor = true;
      //
      // типОбъектаЗакупкиEnabledCheckBox
      //
      типОбъектаЗакупкиEnabledCheckBox.Location = new System.Drawing.Point(15, 83);
      типОбъектаЗакупкиEnabledCheckBox.Name = "типОбъектаЗакупкиEnabledCheckBox";
      типОбъектаЗакупкиEnabledCheckBox.Size = new System.Drawing.Size(21, 20);
      типОбъектаЗакупкиEnabledCheckBox.TabIndex = 32;
      типОбъектаЗакупкиEnabledCheckBox.UseVisualStyleBackColor = true;
      //
      // ставкаНдсEnabledCheckBox
      //
      ставкаНдсEnabledCheckBox.Location = new System.Drawing.Point(15, 59);
      ставкаНдсEnabledCheckBox.Name = "ставкаНдсEnabledCheckBox";
      ставкаНдсEnabledCheckBox.Size = new System.Drawing.Size(21, 20);
      ставкаНдсEnabledCheckBox.TabIndex = 31;
      ставкаНдсEnabledCheckBox.UseVisualStyleBackColor = true;
      //
      // единицаИзмеренияEnabledCheckBox
      //
      единицаИзмеренияEnabledCheckBox.Location = new System.Drawing.Point(15, 33);
      единицаИзмеренияEnabledCheckBox.Name = "единицаИзмеренияEnabledCheckBox";
      единицаИзмеренияEnabledCheckBox.Size = new System.Drawing.Size(21, 20);
      единицаИзмеренияEnabledCheckBox.TabIndex = 30;
      единицаИзмеренияEnabledCheckBox.UseVisualStyleBackColor = true;
      //
      // ктруControl
      //
      ктруControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      ктруControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      ктруControl.CodeTextBoxSize = new System.Drawing.Size(86, 20);
      ктруControl.CreateУникальныйКлассификаторPresenter = null;
      ктруControl.Enabled = false;
      ктруControl.Location = new System.Drawing.Point(165, 132);
      ктруControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      ктруControl.MinimumSize = new System.Drawing.Size(296, 17);
      ктруControl.Name = "ктруControl";
      ктруControl.Size = new System.Drawing.Size(439, 21);
      ктруControl.TabIndex = 29;
      //
      // multiselectSearchableLookupСтраныПроизводителей
      //
      multiselectSearchableLookupСтраныПроизводителей.Enabled = false;
      multiselectSearchableLookupСтраныПроизводителей.LocateFieldName = "";
      multiselectSearchableLookupСтраныПроизводителей.Location = new System.Drawing.Point(164, 191);
      multiselectSearchableLookupСтраныПроизводителей.Name = "multiselectSearchableLookupСтраныПроизводителей";
      multiselectSearchableLookupСтраныПроизводителей.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{
              new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      multiselectSearchableLookupСтраныПроизводителей.Size = new System.Drawing.Size(440, 20);
      multiselectSearchableLookupСтраныПроизводителей.StyleController = rootLayoutControl;
      multiselectSearchableLookupСтраныПроизводителей.TabIndex = 28;
      //
      // comboBoxEditТипОбъектаЗакупки
      //
      comboBoxEditТипОбъектаЗакупки.Enabled = false;
      comboBoxEditТипОбъектаЗакупки.Location = new System.Drawing.Point(165, 83);
      comboBoxEditТипОбъектаЗакупки.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      comboBoxEditТипОбъектаЗакупки.Name = "comboBoxEditТипОбъектаЗакупки";
      comboBoxEditТипОбъектаЗакупки.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{
              new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      comboBoxEditТипОбъектаЗакупки.Size = new System.Drawing.Size(177, 20);
      comboBoxEditТипОбъектаЗакупки.StyleController = rootLayoutControl;
      comboBoxEditТипОбъектаЗакупки.TabIndex = 26;
      //
      // comboBoxEditСтавкаНДС
      //
      comboBoxEditСтавкаНДС.Enabled = false;
      comboBoxEditСтавкаНДС.Location = new System.Drawing.Point(165, 59);
      comboBoxEditСтавкаНДС.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      comboBoxEditСтавкаНДС.Name = "comboBoxEditСтавкаНДС";
      comboBoxEditСтавкаНДС.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{
              new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      comboBoxEditСтавкаНДС.Size = new System.Drawing.Size(177, 20);
      comboBoxEditСтавкаНДС.StyleController = rootLayoutControl;
      comboBoxEditСтавкаНДС.TabIndex = 25;
      //
      // подразделениеLookupControl
      //
      подразделениеLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      подразделениеLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      подразделениеLookupControl.Appearance.Options.UseFont = true;
      подразделениеLookupControl.CanSelectParents = true;
      подразделениеLookupControl.Enabled = false;
      подразделениеLookupControl.Location = new System.Drawing.Point(164, 251);
      подразделениеLookupControl.Margin = new System.Windows.Forms.Padding(0);
      подразделениеLookupControl.MinimumSize = new System.Drawing.Size(171, 18);
      подразделениеLookupControl.Name = "подразделениеLookupControl";
      подразделениеLookupControl.SelectedValue = null;
      подразделениеLookupControl.Size = new System.Drawing.Size(440, 22);
      подразделениеLookupControl.TabIndex = 12;
      //
      // единицаИзмеренияLookupControl
      //
      единицаИзмеренияLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      единицаИзмеренияLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      единицаИзмеренияLookupControl.Appearance.Options.UseFont = true;
      ((TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>)единицаИзмеренияLookupControl).CanSelectParents = false;
      единицаИзмеренияLookupControl.Enabled = false;
      единицаИзмеренияLookupControl.Location = new System.Drawing.Point(165, 33);
      единицаИзмеренияLookupControl.Margin = new System.Windows.Forms.Padding(0);
      единицаИзмеренияLookupControl.MinimumSize = new System.Drawing.Size(171, 18);
      единицаИзмеренияLookupControl.Name = "единицаИзмеренияLookupControl";
      ((TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>)единицаИзмеренияLookupControl).SelectedValue = null;
      единицаИзмеренияLookupControl.Size = new System.Drawing.Size(439, 22);
      единицаИзмеренияLookupControl.TabIndex = 1;
      //
      // окдп2Control
      //
      окдп2Control.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      окдп2Control.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      окдп2Control.CodeTextBoxSize = new System.Drawing.Size(86, 20);
      окдп2Control.CreateУникальныйКлассификаторPresenter = null;
      окдп2Control.Enabled = false;
      окдп2Control.Location = new System.Drawing.Point(165, 107);
      окдп2Control.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      окдп2Control.MinimumSize = new System.Drawing.Size(296, 17);
      окдп2Control.Name = "окдп2Control";
      окдп2Control.Size = new System.Drawing.Size(439, 21);
      окдп2Control.TabIndex = 6;
      //
      // категорияРасходовLookupControl
      //
      категорияРасходовLookupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      категорияРасходовLookupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      категорияРасходовLookupControl.Appearance.Options.UseFont = true;
      категорияРасходовLookupControl.CanSelectParents = true;
      категорияРасходовLookupControl.Enabled = false;
      категорияРасходовLookupControl.Location = new System.Drawing.Point(164, 220);
      категорияРасходовLookupControl.Margin = new System.Windows.Forms.Padding(0);
      категорияРасходовLookupControl.MinimumSize = new System.Drawing.Size(171, 18);
      категорияРасходовLookupControl.Name = "категорияРасходовLookupControl";
      категорияРасходовLookupControl.SelectedValue = null;
      категорияРасходовLookupControl.Size = new System.Drawing.Size(440, 22);
      категорияРасходовLookupControl.TabIndex = 11;
      //
      // layoutControlGroup2
      //
      layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
      layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      layoutControlGroup2.GroupBordersVisible = false;
      layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroupОбщаяИнформация, layoutControlGroup4 });
      layoutControlGroup2.Name = "Root";
      layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      layoutControlGroup2.Size = new System.Drawing.Size(619, 289);
      layoutControlGroup2.TextVisible = false;
      //
      // layoutControlGroupОбщаяИнформация
      //
      layoutControlGroupОбщаяИнформация.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      layoutControlGroupОбщаяИнформация.AppearanceGroup.Options.UseFont = true;
      layoutControlGroupОбщаяИнформация.CustomizationFormText = "Общая информация";
      layoutControlGroupОбщаяИнформация.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, окдпlayoutControlItem, layoutControlItem6, emptySpaceItem9, layoutControlItem7, layoutControlItem3, layoutControlItem1, layoutControlItem4, layoutControlItem5, layoutControlItem8, layoutControlItem9 });
      layoutControlGroupОбщаяИнформация.Location = new System.Drawing.Point(0, 0);
      layoutControlGroupОбщаяИнформация.Name = "layoutControlGroupОбщаяИнформация";
      layoutControlGroupОбщаяИнформация.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      layoutControlGroupОбщаяИнформация.Size = new System.Drawing.Size(609, 158);
      layoutControlGroupОбщаяИнформация.Text = "Общая информация";
      //
      // layoutControlItem2
      //
      layoutControlItem2.Control = единицаИзмеренияLookupControl;
      layoutControlItem2.CustomizationFormText = "Единица измерения";
      layoutControlItem2.Location = new System.Drawing.Point(25, 0);
      layoutControlItem2.MaxSize = new System.Drawing.Size(568, 26);
      layoutControlItem2.MinSize = new System.Drawing.Size(568, 26);
      layoutControlItem2.Name = "layoutControlItem2";
      layoutControlItem2.Size = new System.Drawing.Size(568, 26);
      layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem2.Text = "Единица измерения";
      layoutControlItem2.TextSize = new System.Drawing.Size(122, 13);
      //
      // окдпlayoutControlItem
      //
      окдпlayoutControlItem.Control = окдп2Control;
      окдпlayoutControlItem.CustomizationFormText = "ОКДП:";
      окдпlayoutControlItem.Location = new System.Drawing.Point(25, 74);
      окдпlayoutControlItem.MaxSize = new System.Drawing.Size(568, 25);
      окдпlayoutControlItem.MinSize = new System.Drawing.Size(568, 25);
      окдпlayoutControlItem.Name = "окдпlayoutControlItem";
      окдпlayoutControlItem.Size = new System.Drawing.Size(568, 25);
      окдпlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      окдпlayoutControlItem.Text = "ОКДП2";
      окдпlayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
      //
      // layoutControlItem6
      //
      layoutControlItem6.Control = comboBoxEditСтавкаНДС;
      layoutControlItem6.Location = new System.Drawing.Point(25, 26);
      layoutControlItem6.MaxSize = new System.Drawing.Size(306, 24);
      layoutControlItem6.MinSize = new System.Drawing.Size(306, 24);
      layoutControlItem6.Name = "layoutControlItem6";
      layoutControlItem6.Size = new System.Drawing.Size(306, 24);
      layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem6.Text = "Ставка НДС";
      layoutControlItem6.TextSize = new System.Drawing.Size(122, 13);
      //
      // emptySpaceItem9
      //
      emptySpaceItem9.AllowHotTrack = false;
      emptySpaceItem9.Location = new System.Drawing.Point(331, 26);
      emptySpaceItem9.MaxSize = new System.Drawing.Size(262, 48);
      emptySpaceItem9.MinSize = new System.Drawing.Size(262, 48);
      emptySpaceItem9.Name = "emptySpaceItem9";
      emptySpaceItem9.Size = new System.Drawing.Size(262, 48);
      emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
      //
      // layoutControlItem7
      //
      layoutControlItem7.Control = comboBoxEditТипОбъектаЗакупки;
      layoutControlItem7.Location = new System.Drawing.Point(25, 50);
      layoutControlItem7.MaxSize = new System.Drawing.Size(306, 24);
      layoutControlItem7.MinSize = new System.Drawing.Size(306, 24);
      layoutControlItem7.Name = "layoutControlItem7";
      layoutControlItem7.Size = new System.Drawing.Size(306, 24);
      layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem7.Text = "Тип объекта закупки";
      layoutControlItem7.TextSize = new System.Drawing.Size(122, 13);
      //
      // layoutControlItem3
      //
      layoutControlItem3.Control = ктруControl;
      layoutControlItem3.Location = new System.Drawing.Point(25, 99);
      layoutControlItem3.Name = "layoutControlItem3";
      layoutControlItem3.Size = new System.Drawing.Size(568, 25);
      layoutControlItem3.Text = "КТРУ";
      layoutControlItem3.TextSize = new System.Drawing.Size(122, 13);
      //
      // layoutControlItem1
      //
      layoutControlItem1.Control = единицаИзмеренияEnabledCheckBox;
      layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      layoutControlItem1.Name = "layoutControlItem1";
      layoutControlItem1.Size = new System.Drawing.Size(25, 26);
      layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem1.TextVisible = false;
      //
      // layoutControlItem4
      //
      layoutControlItem4.Control = ставкаНдсEnabledCheckBox;
      layoutControlItem4.Location = new System.Drawing.Point(0, 26);
      layoutControlItem4.Name = "layoutControlItem4";
      layoutControlItem4.Size = new System.Drawing.Size(25, 24);
      layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem4.TextVisible = false;
      //
      // layoutControlItem5
      //
      layoutControlItem5.Control = типОбъектаЗакупкиEnabledCheckBox;
      layoutControlItem5.Location = new System.Drawing.Point(0, 50);
      layoutControlItem5.Name = "layoutControlItem5";
      layoutControlItem5.Size = new System.Drawing.Size(25, 24);
      layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem5.TextVisible = false;
      //
      // layoutControlItem8
      //
      layoutControlItem8.Control = окпд2EnabledCheckBox;
      layoutControlItem8.Location = new System.Drawing.Point(0, 74);
      layoutControlItem8.Name = "layoutControlItem8";
      layoutControlItem8.Size = new System.Drawing.Size(25, 25);
      layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem8.TextVisible = false;
      //
      // layoutControlItem9
      //
      layoutControlItem9.Control = ктруEnabledCheckBox;
      layoutControlItem9.Location = new System.Drawing.Point(0, 99);
      layoutControlItem9.Name = "layoutControlItem9";
      layoutControlItem9.Size = new System.Drawing.Size(25, 25);
      layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem9.TextVisible = false;
      //
      // layoutControlGroup4
      //
      layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
      layoutControlGroup4.CustomizationFormText = "Дополнительно";
      layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { категорияlayoutControlItem, подразделениеlayoutControlItem, emptySpaceItemBeforeКатегорияlayoutControlItem, emptySpaceItemBeforeПодразделениеlayoutControlItem, layoutControlItemСтраныПроисхождения, layoutControlItem10, категорияРасходовEnabledCheckBoxLayout, подразделениеEnabledCheckBoxLayout });
      layoutControlGroup4.Location = new System.Drawing.Point(0, 158);
      layoutControlGroup4.Name = "layoutControlGroup4";
      layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
      layoutControlGroup4.Size = new System.Drawing.Size(609, 121);
      layoutControlGroup4.Text = "Дополнительно";
      //
      // категорияlayoutControlItem
      //
      категорияlayoutControlItem.Control = категорияРасходовLookupControl;
      категорияlayoutControlItem.CustomizationFormText = "Категория расходов";
      категорияlayoutControlItem.Location = new System.Drawing.Point(24, 29);
      категорияlayoutControlItem.Name = "категорияlayoutControlItem";
      категорияlayoutControlItem.Size = new System.Drawing.Size(569, 26);
      категорияlayoutControlItem.Text = "Категория расходов";
      категорияlayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
      //
      // подразделениеlayoutControlItem
      //
      подразделениеlayoutControlItem.Control = подразделениеLookupControl;
      подразделениеlayoutControlItem.CustomizationFormText = "Подразделение";
      подразделениеlayoutControlItem.Location = new System.Drawing.Point(24, 60);
      подразделениеlayoutControlItem.Name = "подразделениеlayoutControlItem";
      подразделениеlayoutControlItem.Size = new System.Drawing.Size(569, 27);
      подразделениеlayoutControlItem.Text = "Подразделение";
      подразделениеlayoutControlItem.TextSize = new System.Drawing.Size(122, 13);
      //
      // emptySpaceItemBeforeКатегорияlayoutControlItem
      //
      emptySpaceItemBeforeКатегорияlayoutControlItem.AllowHotTrack = false;
      emptySpaceItemBeforeКатегорияlayoutControlItem.CustomizationFormText = "emptySpaceItem10";
      emptySpaceItemBeforeКатегорияlayoutControlItem.Location = new System.Drawing.Point(0, 24);
      emptySpaceItemBeforeКатегорияlayoutControlItem.MaxSize = new System.Drawing.Size(0, 5);
      emptySpaceItemBeforeКатегорияlayoutControlItem.MinSize = new System.Drawing.Size(10, 5);
      emptySpaceItemBeforeКатегорияlayoutControlItem.Name = "emptySpaceItemBeforeКатегорияlayoutControlItem";
      emptySpaceItemBeforeКатегорияlayoutControlItem.Size = new System.Drawing.Size(593, 5);
      emptySpaceItemBeforeКатегорияlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      emptySpaceItemBeforeКатегорияlayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      //
      // emptySpaceItemBeforeПодразделениеlayoutControlItem
      //
      emptySpaceItemBeforeПодразделениеlayoutControlItem.AllowHotTrack = false;
      emptySpaceItemBeforeПодразделениеlayoutControlItem.CustomizationFormText = "emptySpaceItem11";
      emptySpaceItemBeforeПодразделениеlayoutControlItem.Location = new System.Drawing.Point(0, 55);
      emptySpaceItemBeforeПодразделениеlayoutControlItem.MaxSize = new System.Drawing.Size(0, 5);
      emptySpaceItemBeforeПодразделениеlayoutControlItem.MinSize = new System.Drawing.Size(10, 5);
      emptySpaceItemBeforeПодразделениеlayoutControlItem.Name = "emptySpaceItemBeforeПодразделениеlayoutControlItem";
      emptySpaceItemBeforeПодразделениеlayoutControlItem.Size = new System.Drawing.Size(593, 5);
      emptySpaceItemBeforeПодразделениеlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      emptySpaceItemBeforeПодразделениеlayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
      //
      // layoutControlItemСтраныПроисхождения
      //
      layoutControlItemСтраныПроисхождения.Control = multiselectSearchableLookupСтраныПроизводителей;
      layoutControlItemСтраныПроисхождения.Location = new System.Drawing.Point(24, 0);
      layoutControlItemСтраныПроисхождения.Name = "layoutControlItemСтраныПроисхождения";
      layoutControlItemСтраныПроисхождения.Size = new System.Drawing.Size(569, 24);
      layoutControlItemСтраныПроисхождения.Text = "Страны происхождения";
      layoutControlItemСтраныПроисхождения.TextSize = new System.Drawing.Size(122, 13);
      //
      // layoutControlItem10
      //
      layoutControlItem10.Control = странаПроисхожденияEnabledCheckBox;
      layoutControlItem10.Location = new System.Drawing.Point(0, 0);
      layoutControlItem10.Name = "layoutControlItem10";
      layoutControlItem10.Size = new System.Drawing.Size(24, 24);
      layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem10.TextVisible = false;
      //
      // категорияРасходовEnabledCheckBoxLayout
      //
      категорияРасходовEnabledCheckBoxLayout.Control = категорияРасходовEnabledCheckBox;
      категорияРасходовEnabledCheckBoxLayout.Location = new System.Drawing.Point(0, 29);
      категорияРасходовEnabledCheckBoxLayout.Name = "категорияРасходовEnabledCheckBoxLayout";
      категорияРасходовEnabledCheckBoxLayout.Size = new System.Drawing.Size(24, 26);
      категорияРасходовEnabledCheckBoxLayout.TextSize = new System.Drawing.Size(0, 0);
      категорияРасходовEnabledCheckBoxLayout.TextVisible = false;
      //
      // подразделениеEnabledCheckBoxLayout
      //
      подразделениеEnabledCheckBoxLayout.Control = подразделениеEnabledCheckBox;
      подразделениеEnabledCheckBoxLayout.Location = new System.Drawing.Point(0, 60);
      подразделениеEnabledCheckBoxLayout.Name = "подразделениеEnabledCheckBoxLayout";
      подразделениеEnabledCheckBoxLayout.Size = new System.Drawing.Size(24, 27);
      подразделениеEnabledCheckBoxLayout.TextSize = new System.Drawing.Size(0, 0);
      подразделениеEnabledCheckBoxLayout.TextVisible = false;
      //
      // СпецификацияКонтрактаMultiEditView
      //

      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      AutoSize = true;
      MinimumSize = new System.Drawing.Size(610, 200);
      ClientSize = new System.Drawing.Size(619, 341);
      Controls.Add(rootLayoutControl);
      Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      Name = "СпецификацияКонтрактаMultiEditView";
      Text = "Редактирование спецификаций контракта";
      Controls.SetChildIndex(buttonPanel, 0);
      Controls.SetChildIndex(rootLayoutControl, 0);
      ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
      buttonPanel.ResumeLayout(false);
      buttonPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)rootLayoutControl).EndInit();
      rootLayoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)multiselectSearchableLookupСтраныПроизводителей.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)comboBoxEditТипОбъектаЗакупки.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)comboBoxEditСтавкаНДС.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroupОбщаяИнформация).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
      ((System.ComponentModel.ISupportInitialize)окдпlayoutControlItem).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
      ((System.ComponentModel.ISupportInitialize)emptySpaceItem9).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
      ((System.ComponentModel.ISupportInitialize)категорияlayoutControlItem).EndInit();
      ((System.ComponentModel.ISupportInitialize)подразделениеlayoutControlItem).EndInit();
      ((System.ComponentModel.ISupportInitialize)emptySpaceItemBeforeКатегорияlayoutControlItem).EndInit();
      ((System.ComponentModel.ISupportInitialize)emptySpaceItemBeforeПодразделениеlayoutControlItem).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItemСтраныПроисхождения).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
      ((System.ComponentModel.ISupportInitialize)категорияРасходовEnabledCheckBoxLayout).EndInit();
      ((System.ComponentModel.ISupportInitialize)подразделениеEnabledCheckBoxLayout).EndInit();
      ResumeLayout(false);
    }

    /// <summary>
    /// Released in Dispose when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ПодразделениеLookupControl подразделениеLookupControl;
    private КатегорияРасходовLookupControl категорияРасходовLookupControl;
    private System.Windows.Forms.Label label11;
    /// <summary>
    /// Holds the OKPD2 classifier editor; its layout item is окдпlayoutControlItem.
    /// </summary>
    private КлассификаторSelectSingleControl окдп2Control;
    private ЕдиницаИзмеренияLookupControl единицаИзмеренияLookupControl;
    private DevExpress.XtraLayout.LayoutControl rootLayoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    /// <summary>
    /// Shown and hidden by the Shown handler together with its spacer and checkbox item.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem категорияlayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem окдпlayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem подразделениеlayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОбщаяИнформация;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    /// <summary>
    /// Spacers above the category and department rows; the Shown handler hides them with those rows
    /// so no empty band is left.
    /// </summary>
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBeforeКатегорияlayoutControlItem;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemBeforeПодразделениеlayoutControlItem;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditСтавкаНДС;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипОбъектаЗакупки;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private Costs.Controls.MultiselectSearchableLookup multiselectSearchableLookupСтраныПроизводителей;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСтраныПроисхождения;
    private КлассификаторSelectSingleControl ктруControl;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    /// <summary>
    /// Each checkbox is wrapped by a CheckBoxDataSource in the constructor and drives its editor's
    /// Enabled state through InitEnableCheckboxes.
    /// </summary>
    private System.Windows.Forms.CheckBox подразделениеEnabledCheckBox;
    private System.Windows.Forms.CheckBox категорияРасходовEnabledCheckBox;
    private System.Windows.Forms.CheckBox странаПроисхожденияEnabledCheckBox;
    private System.Windows.Forms.CheckBox ктруEnabledCheckBox;
    private System.Windows.Forms.CheckBox окпд2EnabledCheckBox;
    private System.Windows.Forms.CheckBox типОбъектаЗакупкиEnabledCheckBox;
    private System.Windows.Forms.CheckBox ставкаНдсEnabledCheckBox;
    private System.Windows.Forms.CheckBox единицаИзмеренияEnabledCheckBox;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    /// <summary>
    /// Layout items holding the category and department checkboxes; the Shown handler hides them
    /// along with their rows.
    /// </summary>
    private DevExpress.XtraLayout.LayoutControlItem категорияРасходовEnabledCheckBoxLayout;
    private DevExpress.XtraLayout.LayoutControlItem подразделениеEnabledCheckBoxLayout;
  }
}
