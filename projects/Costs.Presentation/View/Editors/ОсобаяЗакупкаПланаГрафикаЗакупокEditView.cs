/*
 * Editor form for a special purchase of the plan-schedule that exposes each input control to a
 * presenter as a typed data source through IОсобаяЗакупкаПланаГрафикаЗакупокEditView. The
 * constructor builds these data sources over the controls made by InitializeComponent and fixes
 * their ranges and validation rules. The presenter pushes values in through SetНомер and
 * SetРезультатФормированияИКЗ, and toggles the authorised organisation row through
 * UpdateУполномоченнаяEnabled. OnShown sets the _shown flag, which changes how
 * SetРезультатФормированияИКЗ behaves. GetИкзErrorMessage checks the ИКЗ text in two stages, and
 * its second stage uses the injected ВидРасходаService.
 */
namespace Costs.Presentation.View.Editors
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;

  using Mirivex.Controls;
  using Mirivex.Controls.ControlWrappers;
  using static Mirivex.Controls.Utility.ControlHelper;

  using Costs.Domain.ИКЗInfo;
  using Costs.Domain.ReadonlyСправочники;

  using Domain;
  using Domain.ReadonlyСправочники;
  using Domain.ПГ;
  using Domain.ПГ20;

  using Mirivex.Controls.DXLookupControls;

  using Mirivex.Presentation.DataSources;
  using Costs.Presentation.Forms.Закупки;
  using Costs.Presentation.Forms.ПланГрафик20;
  using Costs.Presentation.Presenters.Editors;

  using Mirivex.UICommon;

  /// <summary>
  /// The form inherits the editor base and its button panel. It adds the typed data sources the
  /// presenter binds to.
  /// </summary>
  public class ОсобаяЗакупкаПланаГрафикаЗакупокEditView :
    EditorView,
    IОсобаяЗакупкаПланаГрафикаЗакупокEditView
  {
    #region Controls and fields

    /// <summary>
    /// Used only by GetИкзErrorMessage, to look up the КВР part of a parsed ИКЗ.
    /// </summary>
    private readonly ВидРасходаService _видРасходаService;
    /// <summary>
    /// This is the same object as Икз, but kept with its concrete type so
    /// SetРезультатФормированияИКЗ can call FireValueChanged and ShowUserValidationResult on it.
    /// </summary>
    private readonly StringDataSourceEx _икзDs;

    /// <summary>
    /// Holds the default for Номер. Its Value starts null and only the first SetНомер call fills
    /// it, so later calls never change the default.
    /// </summary>
    private readonly DummyDataSource<int?> defaultНомерValue = new DummyDataSource<int?>();

    /// <summary>
    /// Set once the form has been shown. It switches SetРезультатФормированияИКЗ from silent
    /// assignment to visible validation.
    /// </summary>
    private bool _shown;

    #endregion


    #region .ctor

    /// <summary>
    /// The year source is read once here, for the default, the value and the allowed range.
    /// </summary>
    public ОсобаяЗакупкаПланаГрафикаЗакупокEditView(
      IDataSource<int> годDataSource,
      ВидРасходаService видРасходаService)
    {
      // Must run first, because every data source below wraps a control that InitializeComponent
      // creates; before this call those fields are still null.
      InitializeComponent();
      _видРасходаService = видРасходаService;

      // The same wrapper is exposed twice: as the data source through ПланОплаты, and with its
      // control type through ПланОплатыWrapper.
      ПланОплатыWrapper = new DataSourceWrapperBad<ISet<ПланОплатыОсобойППГ>, IПлановаяОплатаListControl<ПланОплатыОсобойППГ>>(
        планОплатыОсобойППГListControl);
      ПланОплаты = ПланОплатыWrapper;

      // Captures the year's value at construction, so later changes to the source do not move the
      // default.
      ГодDefaultValueProviderWrapper = new ValueProviderWrapper<int?>(годDataSource.Value);
      // The year is limited to the given year and the next two: for a given year of 2024 the
      // allowed range is 2024 to 2026. The range and the default are fixed here from the value at
      // construction and do not follow later changes to the source.
      ГодРазмещенияИзвещения =
        new IntDataSource(spinEditГодПГ, ГодDefaultValueProviderWrapper) {
          Value = годDataSource.Value,
          Min = годDataSource.Value,
          Max = годDataSource.Value + 2
        };

      // Each change reruns GetИкзErrorMessage, and a non-empty message marks the value invalid.
      // For example, "123" fails the 36-digit check and shows that message.
      Икз = _икзDs = new StringDataSourceEx(textEditИКЗ).ValidateOnChange().Validate(x => GetИкзErrorMessage(x));

      // The registry number must be exactly 24 non-whitespace characters. For example, 23
      // characters or a value with a space fails.
      НомерППГ = new StringDataSourceEx(реестровыйНомерTextEdit)
          .ValidateByRegex(@"^\S{24}$", "Уникальный номер должен состоять из 24 символов")
        ;

      // The number is limited to 0 to 9999. Its default stays unset until SetНомер supplies one.
      Номер = new IntDataSource(номерEdit, defaultНомерValue) {
        Max = 9999,
        Min = 0,
      };

      ТипИзменения = new EnumDataSource<ТипИзмененияПпг>(comboBoxEditТипИзменения, true);
      ПричинаВнесенияИзменений = new EnumDataSource<Costs.Domain.ПГ20.ПричинаВнесенияИзменений>(comboBoxEditПричинаИзменений, true);
      ЦентрализованнаяЗакупка = new CheckEditDataSource(централизованнаяЗакупкаcheckEdit);
      // Kept with its lookup-control type. The plain data-source view of the same object is the
      // property that follows the interface members.
      УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper = new DataSourceWrapperBad<ОрганизаторТоргов, DXLookupControlОрганизаторТоргов>(
          уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup
        );
    }
    #endregion

    #region IОсобаяЗакупкаПланаГрафикаЗакупокEditView Members

    public IDataSource<string> НомерППГ { get; private set; }

    /// <summary>
    /// Get-only, so the constructor is the one place that assigns it.
    /// </summary>
    public IDataSource<string> Икз { get; }

    public IDataSource<int> ГодРазмещенияИзвещения { get; private set; }

    public IDataSource<int> Номер { get; private set; }

    public IDataSource<ISet<ПланОплатыОсобойППГ>> ПланОплаты { get; private set; }

    public DataSourceWrapperBad<ISet<ПланОплатыОсобойППГ>, IПлановаяОплатаListControl<ПланОплатыОсобойППГ>> ПланОплатыWrapper { get; private set; }

    public ValueProviderWrapper<int?> ГодDefaultValueProviderWrapper { get; private set; }

    public IDataSource<ТипИзмененияПпг?> ТипИзменения { get; private set; }

    public IDataSource<Costs.Domain.ПГ20.ПричинаВнесенияИзменений?> ПричинаВнесенияИзменений { get; private set; }

    public IDataSource<bool> ЦентрализованнаяЗакупка { get; private set; }

    public DataSourceWrapperBad<ОрганизаторТоргов, DXLookupControlОрганизаторТоргов> УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper { get; private set; }

    /// <summary>
    /// Returns the same wrapper object as the Wrapper property, so a ResetToDefault through this
    /// property clears the lookup control itself.
    /// </summary>
    public IDataSource<ОрганизаторТоргов> УполномоченнаяОрганизацияЦентрализованнойЗакупки => УполномоченнаяОрганизацияЦентрализованнойЗакупкиWrapper;

    /// <summary>
    /// Forwards the interface event to the form's own Shown event, so presenter handlers run at the
    /// same moment as OnShown.
    /// </summary>
    event EventHandler IОсобаяЗакупкаПланаГрафикаЗакупокEditView.Shown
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

    #region IОсобаяЗакупкаПланаГрафикаЗакупокMappingView Members

    /// <summary>
    /// Hides the authorised organisation row when the option is off. The selected organisation is
    /// also reset, so a hidden field keeps no value.
    /// </summary>
    public void UpdateУполномоченнаяEnabled(
      bool enabled)
    {
      layoutControlItemУполномоченнаяОрганизация.SetVisible(enabled);

      if (!enabled)
        УполномоченнаяОрганизацияЦентрализованнойЗакупки.ResetToDefault();
    }

    #endregion

    #endregion

    /// <summary>
    /// Before the form is shown only the value is stored. Once shown, a change event is raised and
    /// the validation result is displayed, so a generated code is checked at once rather than on
    /// the next edit.
    /// </summary>
    public void SetРезультатФормированияИКЗ(
      РезультатФормированияИКЗ результатФормированияИКЗ)
    {
      var икз = результатФормированияИКЗ.ИКЗ;
      // The value is stored in both cases; only the change event and the visible validation depend
      // on _shown.
      Икз.Value = икз;

      if (_shown)
      {
        // The change event is raised first so listeners see the new code. The validation result
        // for it is shown after.
        _икзDs.FireValueChanged();
        _икзDs.ShowUserValidationResult();
      }
    }

    protected override void OnShown(
      EventArgs e)
    {
      base.OnShown(e);

      // The flag is set after base.OnShown, which raises Shown. Handlers subscribed through the
      // interface event therefore run while _shown is still false, and a
      // SetРезультатФормированияИКЗ call from them only stores the value.
      _shown = true;
    }

    /// <summary>
    /// Sets the current number and, on the first call only, the default as well.
    /// </summary>
    public void SetНомер(
      int номер)
    {
      // For example, SetНомер(5) followed by SetНомер(7) leaves the default at 5 and the value at
      // 7.
      if (!defaultНомерValue.Value.HasValue)
        defaultНомерValue.Value = номер;

      Номер.Value = номер;
    }

    /// <summary>
    /// Returns the validation message for a purchase code, or an empty string when it is valid.
    /// Parsing happens only after the parsability check, so a code that is not 36 digits never
    /// reaches Parse.
    /// </summary>
    private string GetИкзErrorMessage(
      string икз)
    {
      if (!ИКЗ.IsParsableИКЗ(икз))
        return "ИКЗ должно состоять из 36 цифр";

      var икзInfo = ИКЗ.Parse(икз);

      // A КВР of "000" is accepted without a lookup. Any other value must be known to the expense
      // type service.
      if (икзInfo.КВР != "000" && !_видРасходаService.Contains(икзInfo.КВР))
        return "Недопустимый КВР";

      // An empty string means the code passed both checks.
      return string.Empty;
    }

    /// <summary>
    /// A fixed display name handed to the EditorView base.
    /// </summary>
    protected override string EntityName
    {
      get
      {
        return "Особая закупка плана закупок";
      }
    }

    #region Designer

    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null unless something else
    /// sets it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraEditors.SpinEdit spinEditГодПГ;
    private DevExpress.XtraLayout.LayoutControlItem годРазмещенияИзвещенияlayoutControlItem;
    private DevExpress.XtraEditors.SpinEdit номерEdit;
    private DevExpress.XtraLayout.LayoutControlItem номерlayoutControlItem;
    private DevExpress.XtraEditors.TextEdit реестровыйНомерTextEdit;
    private DevExpress.XtraEditors.TextEdit textEditИКЗ;
    private DevExpress.XtraLayout.LayoutControlItem икзlayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem реестровыйНомерlayoutControlItem;
    private Costs.Presentation.View.ListControls.ПланОплатыОсобойППГListControl планОплатыОсобойППГListControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditТипИзменения;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditПричинаИзменений;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraEditors.CheckEdit централизованнаяЗакупкаcheckEdit;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DXLookupControlОрганизаторТоргов уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemУполномоченнаяОрганизация;

    protected override void Dispose(
      bool disposing)
    {
      // Because components can be null, the check lets disposal go on to the base class without
      // throwing.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Every BeginInit and SuspendLayout here is paired with an EndInit or ResumeLayout at the end,
    /// so settings apply together. The four groups stack at y 0, 138, 431 and 521. The 630-pixel
    /// layout sits above the 45-pixel button panel, giving the 675-pixel client height.
    /// </summary>
    private void InitializeComponent()
    {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.планОплатыОсобойППГListControl = new Costs.Presentation.View.ListControls.ПланОплатыОсобойППГListControl();
      this.реестровыйНомерTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.textEditИКЗ = new DevExpress.XtraEditors.TextEdit();
      this.номерEdit = new DevExpress.XtraEditors.SpinEdit();
      this.spinEditГодПГ = new DevExpress.XtraEditors.SpinEdit();
      this.comboBoxEditТипИзменения = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditПричинаИзменений = new DevExpress.XtraEditors.ComboBoxEdit();
      this.централизованнаяЗакупкаcheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.годРазмещенияИзвещенияlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.номерlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.икзlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.реестровыйНомерlayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup = new Mirivex.Controls.DXLookupControls.DXLookupControlОрганизаторТоргов();
      this.layoutControlItemУполномоченнаяОрганизация = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.реестровыйНомерTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditИКЗ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.номерEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditГодПГ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипИзменения.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditПричинаИзменений.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.централизованнаяЗакупкаcheckEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.годРазмещенияИзвещенияlayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.номерlayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.икзlayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.реестровыйНомерlayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУполномоченнаяОрганизация)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonPanel
      // 
      this.buttonPanel.Location = new System.Drawing.Point(0, 630);
      this.buttonPanel.Size = new System.Drawing.Size(739, 45);
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup);
      this.layoutControl1.Controls.Add(this.планОплатыОсобойППГListControl);
      this.layoutControl1.Controls.Add(this.реестровыйНомерTextEdit);
      this.layoutControl1.Controls.Add(this.textEditИКЗ);
      this.layoutControl1.Controls.Add(this.номерEdit);
      this.layoutControl1.Controls.Add(this.spinEditГодПГ);
      this.layoutControl1.Controls.Add(this.comboBoxEditТипИзменения);
      this.layoutControl1.Controls.Add(this.comboBoxEditПричинаИзменений);
      this.layoutControl1.Controls.Add(this.централизованнаяЗакупкаcheckEdit);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(672, 187, 650, 400);
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(739, 630);
      this.layoutControl1.TabIndex = 1000;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // планОплатыОсобойППГListControl
      // 
      this.планОплатыОсобойППГListControl.AddActionSupported = true;
      this.планОплатыОсобойППГListControl.AddCopyActionSupported = true;
      this.планОплатыОсобойППГListControl.AllowRowsReorder = false;
      this.планОплатыОсобойППГListControl.DeleteActionSupported = true;
      this.планОплатыОсобойППГListControl.Location = new System.Drawing.Point(24, 180);
      this.планОплатыОсобойППГListControl.MinimumSize = new System.Drawing.Size(303, 65);
      this.планОплатыОсобойППГListControl.Name = "планОплатыОсобойППГListControl";
      this.планОплатыОсобойППГListControl.OpenActionSupported = true;
      this.планОплатыОсобойППГListControl.Size = new System.Drawing.Size(691, 247);
      this.планОплатыОсобойППГListControl.TabIndex = 8;
      this.планОплатыОсобойППГListControl.УсловноеФорматированиеVisible = true;
      // 
      // реестровыйНомерTextEdit
      // 
      this.реестровыйНомерTextEdit.EditValue = "";
      this.реестровыйНомерTextEdit.Location = new System.Drawing.Point(179, 114);
      this.реестровыйНомерTextEdit.Name = "реестровыйНомерTextEdit";
      this.реестровыйНомерTextEdit.Properties.NullText = "присваивается в ЕИС после выгрузки";
      this.реестровыйНомерTextEdit.Properties.NullValuePrompt = "присваивается в ЕИС после выгрузки";
      this.реестровыйНомерTextEdit.Properties.NullValuePromptShowForEmptyValue = true;
      this.реестровыйНомерTextEdit.Size = new System.Drawing.Size(241, 20);
      this.реестровыйНомерTextEdit.StyleController = this.layoutControl1;
      this.реестровыйНомерTextEdit.TabIndex = 7;
      // 
      // textEditИКЗ
      // 
      this.textEditИКЗ.Location = new System.Drawing.Point(179, 90);
      this.textEditИКЗ.Name = "textEditИКЗ";
      this.textEditИКЗ.Size = new System.Drawing.Size(241, 20);
      this.textEditИКЗ.StyleController = this.layoutControl1;
      this.textEditИКЗ.TabIndex = 6;
      // 
      // номерEdit
      // 
      this.номерEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.номерEdit.Location = new System.Drawing.Point(179, 66);
      this.номерEdit.Name = "номерEdit";
      this.номерEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.номерEdit.Size = new System.Drawing.Size(81, 20);
      this.номерEdit.StyleController = this.layoutControl1;
      this.номерEdit.TabIndex = 5;
      // 
      // spinEditГодПГ
      // 
      this.spinEditГодПГ.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditГодПГ.Location = new System.Drawing.Point(179, 42);
      this.spinEditГодПГ.Name = "spinEditГодПГ";
      this.spinEditГодПГ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditГодПГ.Size = new System.Drawing.Size(81, 20);
      this.spinEditГодПГ.StyleController = this.layoutControl1;
      this.spinEditГодПГ.TabIndex = 4;
      // 
      // comboBoxEditТипИзменения
      // 
      this.comboBoxEditТипИзменения.Location = new System.Drawing.Point(173, 473);
      this.comboBoxEditТипИзменения.Name = "comboBoxEditТипИзменения";
      this.comboBoxEditТипИзменения.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditТипИзменения.Size = new System.Drawing.Size(447, 20);
      this.comboBoxEditТипИзменения.StyleController = this.layoutControl1;
      this.comboBoxEditТипИзменения.TabIndex = 8;
      // 
      // comboBoxEditПричинаИзменений
      // 
      this.comboBoxEditПричинаИзменений.Location = new System.Drawing.Point(173, 497);
      this.comboBoxEditПричинаИзменений.Name = "comboBoxEditПричинаИзменений";
      this.comboBoxEditПричинаИзменений.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditПричинаИзменений.Size = new System.Drawing.Size(447, 20);
      this.comboBoxEditПричинаИзменений.StyleController = this.layoutControl1;
      this.comboBoxEditПричинаИзменений.TabIndex = 9;
      // 
      // централизованнаяЗакупкаcheckEdit
      // 
      this.централизованнаяЗакупкаcheckEdit.Location = new System.Drawing.Point(24, 563);
      this.централизованнаяЗакупкаcheckEdit.Name = "централизованнаяЗакупкаcheckEdit";
      this.централизованнаяЗакупкаcheckEdit.Properties.Caption = "Централизованная закупка";
      this.централизованнаяЗакупкаcheckEdit.Size = new System.Drawing.Size(691, 19);
      this.централизованнаяЗакупкаcheckEdit.StyleController = this.layoutControl1;
      this.централизованнаяЗакупкаcheckEdit.TabIndex = 1008;
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup5,
            this.layoutControlGroup4});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Size = new System.Drawing.Size(739, 630);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.годРазмещенияИзвещенияlayoutControlItem,
            this.номерlayoutControlItem,
            this.икзlayoutControlItem,
            this.реестровыйНомерlayoutControlItem});
      this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup2.Name = "layoutControlGroup2";
      this.layoutControlGroup2.Size = new System.Drawing.Size(719, 138);
      this.layoutControlGroup2.Text = "Общее";
      // 
      // годРазмещенияИзвещенияlayoutControlItem
      // 
      this.годРазмещенияИзвещенияlayoutControlItem.Control = this.spinEditГодПГ;
      this.годРазмещенияИзвещенияlayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this.годРазмещенияИзвещенияlayoutControlItem.MaxSize = new System.Drawing.Size(240, 24);
      this.годРазмещенияИзвещенияlayoutControlItem.MinSize = new System.Drawing.Size(240, 24);
      this.годРазмещенияИзвещенияlayoutControlItem.Name = "годРазмещенияИзвещенияlayoutControlItem";
      this.годРазмещенияИзвещенияlayoutControlItem.Size = new System.Drawing.Size(695, 24);
      this.годРазмещенияИзвещенияlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.годРазмещенияИзвещенияlayoutControlItem.Text = "Год размещения извещения";
      this.годРазмещенияИзвещенияlayoutControlItem.TextSize = new System.Drawing.Size(152, 13);
      // 
      // номерlayoutControlItem
      // 
      this.номерlayoutControlItem.Control = this.номерEdit;
      this.номерlayoutControlItem.Location = new System.Drawing.Point(0, 24);
      this.номерlayoutControlItem.MaxSize = new System.Drawing.Size(240, 24);
      this.номерlayoutControlItem.MinSize = new System.Drawing.Size(240, 24);
      this.номерlayoutControlItem.Name = "номерlayoutControlItem";
      this.номерlayoutControlItem.Size = new System.Drawing.Size(695, 24);
      this.номерlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.номерlayoutControlItem.Text = "Номер";
      this.номерlayoutControlItem.TextSize = new System.Drawing.Size(152, 13);
      // 
      // икзlayoutControlItem
      // 
      this.икзlayoutControlItem.Control = this.textEditИКЗ;
      this.икзlayoutControlItem.Location = new System.Drawing.Point(0, 48);
      this.икзlayoutControlItem.MaxSize = new System.Drawing.Size(400, 24);
      this.икзlayoutControlItem.MinSize = new System.Drawing.Size(400, 24);
      this.икзlayoutControlItem.Name = "икзlayoutControlItem";
      this.икзlayoutControlItem.Size = new System.Drawing.Size(695, 24);
      this.икзlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.икзlayoutControlItem.Text = "ИКЗ";
      this.икзlayoutControlItem.TextSize = new System.Drawing.Size(152, 13);
      // 
      // реестровыйНомерlayoutControlItem
      // 
      this.реестровыйНомерlayoutControlItem.Control = this.реестровыйНомерTextEdit;
      this.реестровыйНомерlayoutControlItem.Location = new System.Drawing.Point(0, 72);
      this.реестровыйНомерlayoutControlItem.MaxSize = new System.Drawing.Size(400, 24);
      this.реестровыйНомерlayoutControlItem.MinSize = new System.Drawing.Size(400, 24);
      this.реестровыйНомерlayoutControlItem.Name = "реестровыйНомерlayoutControlItem";
      this.реестровыйНомерlayoutControlItem.Size = new System.Drawing.Size(695, 24);
      this.реестровыйНомерlayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.реестровыйНомерlayoutControlItem.Text = "Уникальный номер позиции";
      this.реестровыйНомерlayoutControlItem.TextSize = new System.Drawing.Size(152, 13);
      // 
      // layoutControlGroup3
      // 
      this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
      this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
      this.layoutControlGroup3.Location = new System.Drawing.Point(0, 138);
      this.layoutControlGroup3.Name = "layoutControlGroup3";
      this.layoutControlGroup3.Size = new System.Drawing.Size(719, 293);
      this.layoutControlGroup3.Text = "Планы оплат";
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.планОплатыОсобойППГListControl;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(307, 250);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(695, 251);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlGroup5
      // 
      this.layoutControlGroup5.CustomizationFormText = "Информация об изменении";
      this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6});
      this.layoutControlGroup5.Location = new System.Drawing.Point(0, 431);
      this.layoutControlGroup5.Name = "layoutControlGroup5";
      this.layoutControlGroup5.Size = new System.Drawing.Size(719, 90);
      this.layoutControlGroup5.Text = "Информация об изменении";
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.comboBoxEditТипИзменения;
      this.layoutControlItem5.CustomizationFormText = "Тип изменения";
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem5.MaxSize = new System.Drawing.Size(600, 24);
      this.layoutControlItem5.MinSize = new System.Drawing.Size(400, 24);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(695, 24);
      this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem5.Text = "Тип изменения";
      this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem5.TextSize = new System.Drawing.Size(74, 13);
      this.layoutControlItem5.TextToControlDistance = 75;
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.comboBoxEditПричинаИзменений;
      this.layoutControlItem6.CustomizationFormText = "Причина изменения";
      this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem6.MaxSize = new System.Drawing.Size(600, 24);
      this.layoutControlItem6.MinSize = new System.Drawing.Size(400, 24);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(695, 24);
      this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem6.Text = "Причина изменения";
      this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItem6.TextSize = new System.Drawing.Size(99, 13);
      this.layoutControlItem6.TextToControlDistance = 50;
      // 
      // layoutControlGroup4
      // 
      this.layoutControlGroup4.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.layoutControlGroup4.AppearanceGroup.Options.UseFont = true;
      this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItemУполномоченнаяОрганизация});
      this.layoutControlGroup4.Location = new System.Drawing.Point(0, 521);
      this.layoutControlGroup4.Name = "layoutControlGroup4";
      this.layoutControlGroup4.Size = new System.Drawing.Size(719, 89);
      this.layoutControlGroup4.Text = "Дополнительная информация";
      // 
      // layoutControlItem13
      // 
      this.layoutControlItem13.Control = this.централизованнаяЗакупкаcheckEdit;
      this.layoutControlItem13.CustomizationFormText = "layoutControlItem13";
      this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem13.Name = "layoutControlItem13";
      this.layoutControlItem13.Size = new System.Drawing.Size(695, 23);
      this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem13.TextVisible = false;
      // 
      // уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup
      // 
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.Location = new System.Drawing.Point(199, 586);
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.Margin = new System.Windows.Forms.Padding(0);
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.Name = "уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup";
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.SelectedItem = null;
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.ShowToolTips = true;
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.Size = new System.Drawing.Size(516, 20);
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.SupressChangeEventOnAssign = false;
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.SupressRedundantEventOnSelect = false;
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.TabIndex = 1009;
      this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup.ToolTipController = null;
      // 
      // layoutControlItemУполномоченнаяОрганизация
      // 
      this.layoutControlItemУполномоченнаяОрганизация.Control = this.уполномоченнаяОрганизацияЦентрализованнойЗакупкиLookup;
      this.layoutControlItemУполномоченнаяОрганизация.Location = new System.Drawing.Point(0, 23);
      this.layoutControlItemУполномоченнаяОрганизация.Name = "layoutControlItemУполномоченнаяОрганизация";
      this.layoutControlItemУполномоченнаяОрганизация.Size = new System.Drawing.Size(695, 24);
      this.layoutControlItemУполномоченнаяОрганизация.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
      this.layoutControlItemУполномоченнаяОрганизация.Text = "Уполномоченная организация";
      this.layoutControlItemУполномоченнаяОрганизация.TextSize = new System.Drawing.Size(152, 13);
      // 
      // ОсобаяЗакупкаПланаГрафикаЗакупокEditView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(739, 675);
      this.Controls.Add(this.layoutControl1);
      this.Name = "ОсобаяЗакупкаПланаГрафикаЗакупокEditView";
      this.OKVisible = true;
      this.Controls.SetChildIndex(this.buttonPanel, 0);
      this.Controls.SetChildIndex(this.layoutControl1, 0);
      this.Text = "Особая закупка плана-графика";
      this.Title = "Особая закупка плана-графика";
      ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.реестровыйНомерTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditИКЗ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.номерEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditГодПГ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditТипИзменения.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditПричинаИзменений.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.централизованнаяЗакупкаcheckEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.годРазмещенияИзвещенияlayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.номерlayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.икзlayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.реестровыйНомерlayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУполномоченнаяОрганизация)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
 }
}
