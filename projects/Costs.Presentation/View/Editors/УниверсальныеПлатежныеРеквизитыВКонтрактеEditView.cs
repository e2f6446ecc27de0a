/*
 * Builds the payment-details editor for a contract by wrapping each designer control in a data
 * source and wiring the account-type, purpose and SPZ rules to it. Init must run after
 * InitializeComponent, because every data source binds to a control created there. The chosen
 * purpose filters the account-type list, shows or hides field groups, and clears whatever it
 * hides. The account type then decides whether the personal-account number is enabled. The two
 * buttons pull values from the current customer or from the customer's payment-details dictionary,
 * and then re-run the same visibility rules.
 */
using System;
using System.Windows.Forms;
using Mirivex.UICommon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Mirivex.Controls;
using Mirivex.Controls.Utility;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Costs.Controls;
using Costs.Domain.Контракты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Costs.Presentation.Forms.Закупки.Контракты.UIMappings;
using Costs.Presentation.Forms.Справочники.ПлатежныеРеквизитыЗаказчиков;
using Costs.Presentation.Presenters.Editors;

namespace Costs.Presentation.View.Editors
{
    public partial class УниверсальныеПлатежныеРеквизитыВКонтрактеEditView : EditorView, IУниверсальныеПлатежныеРеквизитыВКонтрактеEditView, IУниверсальныеПлатежныеРеквизитыВКонтрактеMappingView
    {
        /// <summary>
        /// Each provider is called when it is needed, not at construction, so each use reads the
        /// contract or customer that is current at that moment.
        /// </summary>
        private readonly Func<Контракт> контрактProvider;
        private readonly Func<Domain.Заказчик> заказчикProvider;
        private readonly Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter> платежныеРеквизитыСправочникProvider;
        private readonly IMessageView messageView;

        /// <summary>
        /// These backing fields keep their concrete types so this class can call FilterList,
        /// FillList, ClearError and ValueWasNull on them, while the public properties expose only
        /// IDataSource.
        /// </summary>
        private StringDataSourceEx номерЛицевогоСчетаStringDataSource;
        private StringDataSourceEx коррСчетБанкаDataSource;
        private EnumDataSource<ТипЛицевогоСчета> типЛицевогоСчетаEnumDataSource;
        private EnumDataSource<НазначениеПлатежныхРеквизитов> назначениеПлатежныхРеквизитовСчетаEnumDataSource;
        private EnumDataSource<КодПоступленияСредств> кодПоступленияEnumDataSource;
        private NullableCheckEditDataSource СПЗОтсутствуетDataSource;
        private УниверсальныеПлатежныеРеквизитыВКонтрактеEditor универсальныеПлатежныеРеквизитыВКонтрактеEditor;

        public IDataSource<НазначениеПлатежныхРеквизитов?> НазначениеПлатежныхРеквизитовValueSource => назначениеПлатежныхРеквизитовСчетаEnumDataSource;

        public IDataSource<string> ИНН { get; private set; }

        public IDataSource<string> КПП { get; private set; }

        public IDataSource<ТипЛицевогоСчета?> ТипЛицевогоСчетаValueSource => типЛицевогоСчетаEnumDataSource;

        public IDataSource<string> НомерЛицевогоСчета => номерЛицевогоСчетаStringDataSource;

        public IDataSource<string> НомерБанковскогоСчета { get; private set; }

        public IDataSource<string> БИКБанка { get; private set; }

        public IDataSource<string> КоррСчетБанка => коррСчетБанкаDataSource;

        public IDataSource<bool?> СПЗОтсутствует => СПЗОтсутствуетDataSource;

        public IDataSource<string> СПЗ { get; private set; }

        public IDataSource<string> СВР { get; private set; }

        public IDataSource<string> НаименованиеКонтрагента { get; private set; }

        public IDataSource<string> ОКТМО { get; private set; }

        public IDataSource<string> КБК { get; private set; }

        public IDataSource<КодПоступленияСредств?> КодПоступления => кодПоступленияEnumDataSource;

        public LongDataSource Sid { get; private set; }

        public IModalExtendedEditor<УниверсальныеПлатежныеРеквизитыВКонтракте> DomainObjectFormEditor => универсальныеПлатежныеРеквизитыВКонтрактеEditor;

        public УниверсальныеПлатежныеРеквизитыВКонтрактеEditView(
            Func<Контракт> контрактProvider,
            Func<Domain.Заказчик> заказчикProvider,
            Func<IПлатежныеРеквизитыЗаказчикаDictionaryPresenter> платежныеРеквизитыСправочникProvider,
            IMessageView messageView)
        {
            this.контрактProvider = контрактProvider;
            this.заказчикProvider = заказчикProvider;
            this.платежныеРеквизитыСправочникProvider = платежныеРеквизитыСправочникProvider;
            this.messageView = messageView;

            InitializeComponent();
            Init();

            ConfigurationRegistry.Register(new FormSizeConfigurator(this));

            // The form height is computed on Load, when layout items have their runtime bounds,
            // rather than in the constructor.
            Load += (_, _) => SetStableFormSize();

            ЗаполнитьИзЗаказчикаButton.Click += (_, _) => ЗаполнитьИзЗаказчикаButton_Clicked();
            simpleButtonЗаполнитьИзСправочника.Click += (_, _) => ЗаполнитьИзСправочника();

            // The sid row is hidden at design time, and only this extended-mode callback makes it
            // visible.
            SetupExtendedMode(() => ControlHelper.SetVisible(layoutControlItemSid, true));
        }

        private void Init()
        {
            // The same view instance is passed both to the editor and to the UI mapper, which take
            // it as their view.
            var c = this;

            Sid = new LongDataSource(textEditSid);

            назначениеПлатежныхРеквизитовСчетаEnumDataSource = new EnumDataSource<НазначениеПлатежныхРеквизитов>(comboBoxEditНазначениеПлатежныхРеквизитов,
                    НазначениеПлатежныхРеквизитов.Заказчик);

            // The purpose list is filtered once here against whatever contract the provider
            // returns at this moment.
            назначениеПлатежныхРеквизитовСчетаEnumDataSource.FilterList(x => НазначениеПлатежныхРеквизитовFilter(x));

            типЛицевогоСчетаEnumDataSource = new EnumDataSource<ТипЛицевогоСчета>(comboBoxEditТипЛицевогоСчета,
                    ТипЛицевогоСчета.ЛицевойСчетВФК);

            var номерЛицевогоСчетаDataSource = new StringDataSourceEx(textEditНомерЛицевогоСчета);
            // The custom check runs on top of the 30-character limit and only reports an empty
            // value; see НомерЛицевогоСчетаValid.
            номерЛицевогоСчетаDataSource.Validate(s => НомерЛицевогоСчетаValid(s));
            номерЛицевогоСчетаDataSource.ValidateMaxLength(30, "Номер лицевого счета должен быть не длиннее 30 символов");
            номерЛицевогоСчетаStringDataSource = номерЛицевогоСчетаDataSource;

            НомерБанковскогоСчета = new StringDataSourceEx(textEditНомерБанковскогоСчета).ValidateMaxLength(20, "Номер банковского (казначейского) счета должен содержать ровно 20 цифр");

            БИКБанка = new StringDataSourceEx(textEditБикБанка).ValidateMaxLength(9, "БИК должен содержать ровно 9 цифр");

            var коррСчетDataSource = new StringDataSourceEx(textEditКоррСчетБанка);
            коррСчетDataSource.ValidateMaxLength(20, "Корр.счет банка (единый казнач.счет) должен быть либо не указан, либо содержать от 1 до 20 символов");
            коррСчетБанкаDataSource = коррСчетDataSource;

            ИНН = new StringDataSourceEx(textEditИНН).ValidateMaxLength(12, "ИНН должен состоять из 10 или из 12 цифр.");

            КПП = new StringDataSourceEx(textEditКПП).ValidateMaxLength(9, "КПП должен состоять ровно из 9 цифр.");

            СПЗ = new StringDataSourceEx(textEditКодСПЗ).ValidateMaxLength(11, "СПЗ должен состоять ровно из 11 цифр.");

            СВР = new StringDataSourceEx(textEditКодСВР).ValidateMaxLength(8, "СВР состоять ровно из 8 цифр.");

            СПЗОтсутствуетDataSource = new NullableCheckEditDataSource(checkEditКодСПЗОтсутствует);
            // Toggling "SPZ absent" swaps which of the SPZ and SVR code rows is shown.
            СПЗОтсутствует.ValueChanged += (_, _) => OnСПЗОтсутствуетValueChanged();

            НаименованиеКонтрагента = new StringDataSourceEx(memoEditНаименованиеКонтрагента)
                .ValidateMaxLength(160, "Наименование контрагента должно содержать от 1 до 160 символов");

            ОКТМО = new StringDataSourceEx(textEditОКТМО).ValidateMaxLength(11, "ОКТМО должен содержать от 1 до 11 символов");

            КБК = new StringDataSourceEx(textEditКБК)
                .ValidateMaxLength(20, "КБК должен содержать ровно 20 цифр либо принимать значение 0");

            кодПоступленияEnumDataSource = new EnumDataSource<КодПоступленияСредств>(comboBoxEditКодПоступления, true);

            // The editor is created only after every data-source property has been assigned.
            универсальныеПлатежныеРеквизитыВКонтрактеEditor = new УниверсальныеПлатежныеРеквизитыВКонтрактеEditor(c, new УниверсальныеПлатежныеРеквизитыВКонтрактеUIMapper(c));

            // The change handlers are attached last, so the values set while the sources are built
            // do not trigger them.
            ТипЛицевогоСчетаValueSource.ValueChanged += (_, _) => OnТипЛицевогоСчетаChanged();
            НазначениеПлатежныхРеквизитовValueSource.ValueChanged += (_, _) => OnНазначениеПлатежныхРеквизитовChanged(true);

            // A new account number can change its first two digits, which decide whether the
            // receipt-code row is shown.
            номерЛицевогоСчетаStringDataSource.ValueChanged += (_, _) => UpdateКодПоступленияVisibility();
        }

        private void ЗаполнитьИзЗаказчикаButton_Clicked()
        {
            Domain.Заказчик заказчик = заказчикProvider();
            if (заказчик == null)
            {
                messageView.Warning("Необходимо указать заказчика");
                return;
            }

            // The SPZ registry number is copied only for the fines/penalties purpose. For any
            // other purpose null is passed, so the SPZ field is cleared.
            string? спз = null;
            if (НазначениеПлатежныхРеквизитовValueSource.Value == НазначениеПлатежныхРеквизитов.ШтрафыПени)
            {
                спз = заказчик.РеестровыйНомерВСПЗ;
            }
            ЗаполнитьИзЗаказчика(заказчик.ИНН, заказчик.КПП, спз);
            // Validation is shown right away, so a wrong INN or KPP from the customer record is
            // visible without the user editing the fields.
            ИНН.ShowUserValidationResult();
            КПП.ShowUserValidationResult();
        }

        private void ЗаполнитьИзСправочника()
        {
            Domain.Заказчик заказчик = заказчикProvider();
            if (заказчик == null)
            {
                messageView.Warning("Необходимо указать заказчика");
                return;
            }

            // The dictionary presenter is disposed when the choice ends, whether or not something
            // was picked.
            using (IПлатежныеРеквизитыЗаказчикаDictionaryPresenter presenter = платежныеРеквизитыСправочникProvider())
            {
                ПлатежныеРеквизитыЗаказчика? selectedРеквизиты = presenter.RunChoose(заказчик.Id);
                // A cancelled choice leaves every field as it was and skips the type re-evaluation
                // below.
                if (selectedРеквизиты == null)
                    return;

                НомерБанковскогоСчета.Value = selectedРеквизиты.НомерРасчетногоСчета;
                БИКБанка.Value = selectedРеквизиты.БИК;
                коррСчетБанкаDataSource.Value = selectedРеквизиты.КорреспондентскийСчет;
                НаименованиеКонтрагента.Value = selectedРеквизиты.НаименованиеКонтрагента;
                номерЛицевогоСчетаStringDataSource.Value = selectedРеквизиты.НомерЛицевогоСчета;
                типЛицевогоСчетаEnumDataSource.Value = selectedРеквизиты.ТипЛицевогоСчета;
            }

            // The type rules run again once all fields are set. For example, with purpose Заказчик
            // and type РасчетныйСчетВБанке, this disables the account number and clears the number
            // the dictionary just supplied.
            OnТипЛицевогоСчетаChanged();
        }

        private void OnСПЗОтсутствуетValueChanged()
        {
            // A null (indeterminate) checkbox changes nothing. SetСсылкаНаОрганизациюVisible
            // handles that state.
            if (!СПЗОтсутствует.Value.HasValue)
                return;

            // With true, the SPZ row is hidden and cleared and the SVR row is shown. With false,
            // it is the reverse.
            SetLayoutControlItemVisible(layoutControlItemКодСПЗ, СПЗ, !СПЗОтсутствует.Value.Value);
            SetLayoutControlItemVisible(layoutControlItemКодСВР, СВР, СПЗОтсутствует.Value.Value);
        }

        private bool ЛицевойСчетОбязателенКЗаполнению()
        {
            // Only the two treasury personal-account types require a number. Every other type, and
            // null, returns false.
            return типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.ЛицевойСчетВФК
                || типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.ЛицевойСчетВФО;
        }

        private bool НазначениеПлатежныхРеквизитовFilter(НазначениеПлатежныхРеквизитов назначениеПлатежныхРеквизитов)
        {
            if (назначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Налоги)
            {
                // Taxes stay selectable unless a contract exists and its flag is exactly false.
                // With no contract, null != false is true, so the item is kept.
                return контрактProvider()?.СуммыБудутУменьшеныНаРазмерНалогов != false;
            }

            if (назначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.ШтрафыПени)
            {
                return контрактProvider()?.УдержаниеНеустоек != false;
            }
            return true;
        }

        public void OnТипЛицевогоСчетаChanged()
        {
            // The condition groups as (Заказчик and settlement or escrow account) or (Поставщик
            // and settlement account). Only those combinations disable the number and erase it.
            // Every other non-mandatory type leaves it editable.
            if (ЛицевойСчетОбязателенКЗаполнению())
                textEditНомерЛицевогоСчета.Enabled = true;
            else
            {
                if (НазначениеПлатежныхРеквизитовValueSource.Value == НазначениеПлатежныхРеквизитов.Заказчик
                    && (типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.РасчетныйСчетВБанке || типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.СчетЭскроу)
                    || НазначениеПлатежныхРеквизитовValueSource.Value == НазначениеПлатежныхРеквизитов.Поставщик
                    && типЛицевогоСчетаEnumDataSource.Value == ТипЛицевогоСчета.РасчетныйСчетВБанке)

                {
                    textEditНомерЛицевогоСчета.Enabled = false;
                    textEditНомерЛицевогоСчета.EditValue = null;
                }
                else
                    textEditНомерЛицевогоСчета.Enabled = true;
            }

            SetLayoutControlItemVisible(layoutControlItemНаименованиеКонтрагента, НаименованиеКонтрагента, GetНаименованиеКонтрагентаVisibility());
            UpdateКодПоступленияVisibility();
            // The stale "cannot be empty" error is cleared, since the type change may have
            // disabled the field or made the number optional.
            номерЛицевогоСчетаStringDataSource.ClearError();
        }

        /// <summary>
        /// Calling with no arguments clears INN, KPP and SPZ. This is how the customer and supplier
        /// purposes reset those fields.
        /// </summary>
        private void ЗаполнитьИзЗаказчика(string? инн = null, string? кпп = null, string? спз = null)
        {
            ИНН.Value = инн;
            КПП.Value = кпп;

            // When "SPZ absent" is checked, any supplied SPZ is dropped. A null or false state
            // lets the value through.
            if (СПЗОтсутствуетDataSource.Value == true)
            {
                СПЗ.Value = null;
                return;
            }

            СПЗ.Value = спз;
        }

        public void OnНазначениеПлатежныхРеквизитовChanged(bool изменятьТипЛицевогоСчета)
        {
            // The current type is saved before the list is refiltered, so it can be restored when
            // изменятьТипЛицевогоСчета is false.
            ТипЛицевогоСчета? currentVal = типЛицевогоСчетаEnumDataSource.Value;

            if (НазначениеПлатежныхРеквизитовValueSource.Value is { } реквизиты)
            {
                switch (реквизиты)
                {
                    // For the customer and supplier purposes, the INN/KPP group is hidden and its
                    // values are cleared. For fines and taxes the group is shown and its values
                    // are kept.
                    case НазначениеПлатежныхРеквизитов.Заказчик:
                        типЛицевогоСчетаEnumDataSource.FilterList(x => x.ТипЛицевогоСчетаДляЗаказчика());
                        ЗаполнитьИзЗаказчика();
                        SetИннКппVisible(false);
                        break;
                    case НазначениеПлатежныхРеквизитов.Поставщик:
                        типЛицевогоСчетаEnumDataSource.FilterList(x => x.ТипЛицевогоСчетаДляПоставщика());
                        ЗаполнитьИзЗаказчика();
                        SetИннКппVisible(false);
                        break;
                    case НазначениеПлатежныхРеквизитов.ШтрафыПени:
                        типЛицевогоСчетаEnumDataSource.FilterList(x => x.ТипЛицевогоСчетаДляШтрафыПени());
                        SetИннКппVisible(true);
                        break;
                    case НазначениеПлатежныхРеквизитов.Налоги:
                        типЛицевогоСчетаEnumDataSource.FilterList(x => x.ТипЛицевогоСчетаДляНалогов());
                        SetИннКппVisible(true);
                        break;
                    default:
                        // A purpose with no specific list, or no purpose at all, offers every
                        // account type.
                        типЛицевогоСчетаEnumDataSource.FillList();
                        break;

                }
            }
            else
            {
                типЛицевогоСчетаEnumDataSource.FillList();
            }

            if (!изменятьТипЛицевогоСчета)
            {
                типЛицевогоСчетаEnumDataSource.Value = currentVal;
            }

            SetСсылкаНаОрганизациюVisible(НазначениеПлатежныхРеквизитовValueSource.Value == НазначениеПлатежныхРеквизитов.ШтрафыПени);
            // OKTMO and KBK are hidden and reset only for the customer purpose. A null purpose
            // compares unequal to Заказчик, so they stay shown.
            SetLayoutControlItemVisible(layoutControlItemОКТМО, ОКТМО, НазначениеПлатежныхРеквизитовValueSource.Value != НазначениеПлатежныхРеквизитов.Заказчик);
            SetLayoutControlItemVisible(layoutControlItemКБК, КБК, НазначениеПлатежныхРеквизитовValueSource.Value != НазначениеПлатежныхРеквизитов.Заказчик);
            SetLayoutControlItemVisible(layoutControlItemНаименованиеКонтрагента, НаименованиеКонтрагента, GetНаименованиеКонтрагентаVisibility());
            UpdateКодПоступленияVisibility();
            // This toggles visibility only and does not reset any value, unlike
            // SetLayoutControlItemVisible.
            ControlHelper.SetVisible(layoutControlItemИзСправочника, GetЗаполнитьИзСправочникаVisibility());
        }

        private void UpdateКодПоступленияVisibility()
        {
            SetLayoutControlItemVisible(layoutControlItemКодПоступления, КодПоступления, GetКодПоступленияVisibility());
        }

        private bool GetКодПоступленияVisibility()
        {
            // The receipt code applies only to a supplier with a ЛицевойСчетВФК account whose
            // number starts with "80" or "90". For example, "80123" shows it, while "40123" or a
            // null number (treated as "") hides it.
            if (НазначениеПлатежныхРеквизитовValueSource.Value != НазначениеПлатежныхРеквизитов.Поставщик)
                return false;

            if (ТипЛицевогоСчетаValueSource.Value != ТипЛицевогоСчета.ЛицевойСчетВФК)
                return false;

            string lsNumber = НомерЛицевогоСчета.Value ?? string.Empty;
            return lsNumber.StartsWith("80") || lsNumber.StartsWith("90");
        }

        private void SetStableFormSize()
        {
            // An item's bottom edge is its Y position plus its height.
            int GetBottom(BaseLayoutItem item) => item.Bounds.Height + item.Y;

            // With the designer values this gives 45 + 25 = 70, plus 517 + 10 = 527 from the
            // bottom spacer, so 597 in total. Integer division gives 597 / 3 = 199, and the client
            // height becomes 597 - 199 = 398. Only the width is kept from the current client size.
            var heightWithoutPaddingBeforeControls = buttonPanel.Height + 25;
            heightWithoutPaddingBeforeControls += GetBottom(emptySpaceItemBottom);

            var heightWithoutControls = heightWithoutPaddingBeforeControls;
            var visibleControlsPart = heightWithoutControls / 3;

            ClientSize = new System.Drawing.Size(ClientSize.Width, heightWithoutControls - visibleControlsPart);
        }

        private bool GetНаименованиеКонтрагентаVisibility()
        {
            // For any purpose other than Заказчик the name is always shown. For Заказчик it is
            // shown only when the type is not one of the ignored customer account types.
            return НазначениеПлатежныхРеквизитовValueSource.Value != НазначениеПлатежныхРеквизитов.Заказчик
                || !типЛицевогоСчетаEnumDataSource.Value.ОдинИзИгнорируемыхТиповЛицевогоСчетаЗаказчика();
        }

        private bool GetЗаполнитьИзСправочникаVisibility()
        {
            return НазначениеПлатежныхРеквизитовValueSource.Value == НазначениеПлатежныхРеквизитов.Заказчик;
        }

        private void SetСсылкаНаОрганизациюVisible(bool visible)
        {
            // When the checkbox first appears with no value, it is set to false, so the SPZ code
            // row rather than the SVR row is offered.
            if (visible && СПЗОтсутствуетDataSource.ValueWasNull)
                СПЗОтсутствуетDataSource.Value = false;

            // Hiding the checkbox row resets its value to null before the branch below reads the
            // state.
            SetLayoutControlItemVisible(layoutControlItemКодСпзОтсутствует, СПЗОтсутствует, visible);

            // An unset flag hides and clears both the SPZ and the SVR rows. Otherwise the flag
            // picks exactly one of them.
            if (СПЗОтсутствуетDataSource.ValueWasNull)
            {
                SetLayoutControlItemVisible(layoutControlItemКодСПЗ, СПЗ, false);
                SetLayoutControlItemVisible(layoutControlItemКодСВР, СВР, false);
            }
            else
            {
                SetLayoutControlItemVisible(layoutControlItemКодСПЗ, СПЗ, !СПЗОтсутствуетDataSource.Value!.Value);
                SetLayoutControlItemVisible(layoutControlItemКодСВР, СВР, СПЗОтсутствуетDataSource.Value!.Value);
            }
        }

        private void SetИннКппVisible(bool visible)
        {
            // The whole customer-details group is toggled, including the SPZ, SVR and fill-button
            // rows. Values in it are not reset here.
            ControlHelper.SetVisible(layoutControlGroupРеквизитыЗаказчика, visible);
        }

        private void SetLayoutControlItemVisible<T>(LayoutControlItem? layoutControlItem, IDataSource<T>? dataSource, bool visible)
        {
            // A missing item or source makes the call a no-op.
            if (dataSource == null || layoutControlItem == null)
                return;

            // A hidden field is reset to default (null for strings and nullable values), so it
            // cannot carry stale data into the saved object.
            if (!visible)
                dataSource.Value = default;

            ControlHelper.SetVisible(layoutControlItem, visible);
        }

        /// <summary>
        /// Initial focus goes to the account-type combo rather than to the purpose combo above it.
        /// </summary>
        protected override void SetFocus2FirstControl() => comboBoxEditТипЛицевогоСчета.Focus();

        private string НомерЛицевогоСчетаValid(string номерЛицевогоСчета)
        {
            // An error is reported only when the field is enabled, the type requires a number, and
            // the value is null or empty.
            if (textEditНомерЛицевогоСчета.Enabled && ЛицевойСчетОбязателенКЗаполнению() && string.IsNullOrEmpty(номерЛицевогоСчета))
                return "Номер лицевого cчета не может быть пустым";
            return "";
        }

        protected override string EntityName => "Платежные реквизиты";

        /// <summary>
        /// The interface events are forwarded to the form's own Load and Shown events, so
        /// subscribers through the interface receive the real form events.
        /// </summary>
        event EventHandler IУниверсальныеПлатежныеРеквизитыВКонтрактеEditView.Load
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        event EventHandler IУниверсальныеПлатежныеРеквизитыВКонтрактеEditView.Shown
        {
            add { Shown += value; }
            remove { Shown -= value; }
        }
    }
}
