/*
 * Edit form for a customer's payment details that wraps each editor in a data source, exposes
 * those sources through the view interface, and attaches length and emptiness checks. Init must
 * run after InitializeComponent, because it wraps the editor controls created there. Whenever the
 * account type changes, and once when the form is first shown, OnТипЛицевогоСчетаChanged enables
 * or clears the account number field, shows or hides the counterparty name row, and drops any
 * stale number error. The Заказчик combo is required and its list is loaded from the service once,
 * at construction.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Interfaces;
using Mirivex.Controls;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using System.Windows.Forms;

namespace Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков
{
  /// <summary>
  /// Карточка Платежных реквизитов Контрагента.
  /// </summary>
  public partial class ПлатежныеРеквизитыЗаказчикаEditView: EditorView, IПлатежныеРеквизитыЗаказчикаView
  {
    public IDataSource<ТипЛицевогоСчета?> ТипЛицевогоСчетаValueSource
    {
      get
      {
        return this.типЛицевогоСчетаEnumDataSource;
      }
    }

    public IDataSource<string> НомерЛицевогоСчета
    {
      get
      {
        return this.номерЛицевогоСчетаStringDataSource;
      }
    }

    public IDataSource<string> НомерБанковскогоСчета { get; private set; }
    public IDataSource<string> БИКБанка { get; private set; }
    public IDataSource<string> КоррСчетБанка
    {
      get
      {
        return this.коррСчетБанкаDataSource;
      }
    }

    public IDataSource<string> НаименованиеКонтрагента { get; private set; }

    public IDataSource<Заказчик> Заказчик
    {
      get
      {
        return this.заказчикDs;
      }
    }

    public ПлатежныеРеквизитыЗаказчикаEditView(IUIFactory ui)
    {
      this.ui = ui;
      // Must come before Init, which wraps the controls this call creates.
      this.InitializeComponent();

      this.Init(ui.ServiceFactory.GetЗаказчикService());
      this.ConfigurationRegistry.Register(new FormSizeConfigurator(this));

      // Reapplies the type-dependent rules once the form is shown, so the field states match the
      // type value present at that moment and not only values set through later changes.
      this.Shown += (_, __) =>
      {
        this.OnТипЛицевогоСчетаChanged();
      };
    }

    /// <summary>Инициализация приватных полей.</summary>
    private void Init(IЗаказчикService заказчикService)
    {
      // New forms start with ЛицевойСчетВФК selected; that type makes the account number required.
      this.типЛицевогоСчетаEnumDataSource = new EnumDataSource<ТипЛицевогоСчета>(this.comboBoxEditТипЛицевогоСчета, ТипЛицевогоСчета.ЛицевойСчетВФК, true);

      var номерЛицевогоСчетаDataSource = new StringDataSourceEx(this.textEditНомерЛицевогоСчета);
      // Limits the combo's choices to the types the helper accepts for a customer.
      this.типЛицевогоСчетаEnumDataSource.FilterList(x => УниверсальныеПлатежныеРеквизитыHelper.ТипЛицевогоСчетаДляЗаказчика(x));
      // The validator returns an empty string for a valid value and a message otherwise.
      номерЛицевогоСчетаDataSource.Validate(s => НомерЛицевогоСчетаValid(s));
      номерЛицевогоСчетаDataSource.ValidateMaxLength(30, "Номер лицевого счета должен быть не длиннее 30 символов");

      this.номерЛицевогоСчетаStringDataSource = номерЛицевогоСчетаDataSource;
      
      // Only an upper bound is checked here, so a 21-character value is rejected while a shorter
      // one passes.
      this.НомерБанковскогоСчета = new StringDataSourceEx(this.textEditНомерБанковскогоСчета)
                .ValidateMaxLength(20, "Номер банковского (казначейского) счета должен содержать ровно 20 цифр");

      this.БИКБанка = new StringDataSourceEx(this.textEditБикБанка)
                .ValidateMaxLength(9, "БИК должен содержать ровно 9 цифр");

      this.коррСчетБанкаDataSource = new StringDataSourceEx(this.textEditКоррСчетБанка);
      this.коррСчетБанкаDataSource.ValidateMaxLength(20, "Корр.счет банка (единый казнач.счет) должен быть либо не указан," +
                    " либо содержать от 1 до 20 символов");
      
      this.НаименованиеКонтрагента = new StringDataSourceEx(this.memoEditНаименованиеКонтрагента)
                .ValidateMaxLength(160, "Наименование контрагента должно содержать от 1 до 160 символов");

      this.типЛицевогоСчетаEnumDataSource.ValueChanged += (_, __) =>
        this.OnТипЛицевогоСчетаChanged();

      this.заказчикDs = new ComboDataSource<Заказчик>(this.comboBoxEditЗаказчик);
      // Makes a customer selection mandatory.
      this.заказчикDs.NotNull();
      // The list is fetched once. Customers added later appear only in a newly opened form.
      this.заказчикDs.Items = заказчикService.GetAll();
    }

    /// <summary>Обязателен ли лицевой счет к заполнению при выбранном типе лицевого счета.</summary>
    private bool ЛицевойСчетОбязателенКЗаполнению()
    {
      // Returns false when no type is selected.
      return this.типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.ЛицевойСчетВФК ||
        this.типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.ЛицевойСчетВФО;
    }

    ///<summary>
    /// Обработчик события изменения значения типа лицевого счета.
    /// </summary>
    public void OnТипЛицевогоСчетаChanged()
    {
      // Required types enable the field. Bank and escrow accounts disable it and clear it, so a
      // stale number is not kept. Any other type, including none, leaves it enabled.
      if (this.ЛицевойСчетОбязателенКЗаполнению())
      {
        this.textEditНомерЛицевогоСчета.Enabled = true;
      }
      else if (this.типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.РасчетныйСчетВБанке ||
        this.типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.СчетЭскроу)
      {
        this.textEditНомерЛицевогоСчета.Enabled = false;
        this.textEditНомерЛицевогоСчета.EditValue = null;
      }
      else
      {
        this.textEditНомерЛицевогоСчета.Enabled = true;
      }

      // The name row is hidden, and its value reset, when no type is chosen or the type is one of
      // the ignored ones.
      this.SetLayoutControlItemVisible(this.layoutControlItemНаименованиеКонтрагента, this.НаименованиеКонтрагента, this.GetНаименованиеКонтрагентаVisibility());
     
      // Whether the number is required depends on the type that just changed, so an old "cannot be
      // empty" message would be misleading.
      this.номерЛицевогоСчетаStringDataSource.ClearError();
    }

    /// <summary>Определить по типу лицевого счета - должно быть видимым или нет поле Наименование контрагента.</summary>
    private bool GetНаименованиеКонтрагентаVisibility()
    {
      if (!this.типЛицевогоСчетаEnumDataSource.Value.HasValue)
      {
        return false;
      }

      return !this.типЛицевогоСчетаEnumDataSource.Value.ОдинИзИгнорируемыхТиповЛицевогоСчетаЗаказчика();
    }

    /// <summary>Установить видимым или нет элемент интерфейса.</summary>
    private void SetLayoutControlItemVisible<T>(DevExpress.XtraLayout.LayoutControlItem layoutControlItem, IDataSource<T> dataSource,  bool visible)
    {
      // Does nothing if either argument is missing.
      if (dataSource == null || layoutControlItem == null) return;
      if (!visible)
      {
        // For a string source default(T) is null, so a hidden field keeps no old text.
        dataSource.Value = default(T);
      }
      ControlHelper.SetVisible(layoutControlItem, visible);
    }

    protected override void SetFocus2FirstControl()
    {
      // Focus goes to the type combo even though the Заказчик combo sits above it in the layout.
      this.comboBoxEditТипЛицевогоСчета.Focus();
    }

    /// <summary>
    /// Проверяет корректность введенного номера лицевого счета
    /// </summary>
    private string НомерЛицевогоСчетаValid(string номерЛицевогоСчета)
    {
      // All three conditions must hold. For example, type ЛицевойСчетВФО with an empty value gives
      // the message, while СчетЭскроу disables the field and yields "". Whitespace-only input
      // passes, because only null or empty counts as empty.
      if (this.textEditНомерЛицевогоСчета.Enabled && 
          this.ЛицевойСчетОбязателенКЗаполнению() && 
          string.IsNullOrEmpty(номерЛицевогоСчета))
      {
        return "Номер лицевого cчета не может быть пустым";
      }

      return "";
    }

    protected override string EntityName => "Платежные реквизиты заказчика";

    private StringDataSourceEx номерЛицевогоСчетаStringDataSource;
    private StringDataSourceEx коррСчетБанкаDataSource;
    private EnumDataSource<ТипЛицевогоСчета> типЛицевогоСчетаEnumDataSource;
    private ComboDataSource<Заказчик> заказчикDs;
    private readonly IUIFactory ui;

      /// <summary>
      /// Выполняет определяемые приложением задачи, связанные с удалением, высвобождением или сбросом неуправляемых ресурсов.
      /// </summary>
      /// <param name="disposing"><c>true</c>, если управляемый ресурс следует освободить; в противном случае — <c>false</c>. </param><filterpriority>2</filterpriority>
      protected override void Dispose(bool disposing)
      {
          // Designer components are released only on an explicit dispose, and only if any were
          // created.
          if (disposing && (this.components != null))
          {
              this.components.Dispose();
          }
          base.Dispose(disposing);
      }
  }
}
