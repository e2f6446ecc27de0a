/*
 * Wraps the form's editor controls in typed data sources and exposes them through the view
 * interface for editing one medicinal product record. The constructor must run after the controls
 * exist: it wraps each control, loads the country and change-reason lists, and hooks the button
 * events. SetЗагруженоИзЕисMode switches every editable field between editable and read-only. It
 * also swaps the banner row for the change-reason row. Any code that changes the layout calls
 * UnfixSize first and FixSize afterwards, so the window's size limits match the new layout height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Presenters.DataSources;
using DevExpress.XtraEditors.Mask;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Лп
{
    public partial class ЛекарственныйПрепарат4КонтрактEditView : EditorView, IЛекарственныйПрепарат4КонтрактEditView
    {
        #region Controls

        public IDataSource<string> ВнешнийКодМНН { get; private set; }

        public IDataSource<string> ВнешнийКодТН { get; private set; }

        public IDataSource<string> МНН { get; private set; }

        public IDataSource<string> КодМНН { get; private set; }

        public IDataSource<bool> IsЖНВЛП { get; private set; }

        public IDataSource<string> ТорговоеНаименование { get; private set; }

        public IDataSource<string> КодТН { get; private set; }

        public IDataSource<string> ЛекарственнаяФорма { get; private set; }

        /// <summary>
        /// Holds the full unit object from the lookup control; the interface only exposes its OKEI
        /// code through the property below.
        /// </summary>
        private IDataSource<ЕдиницаИзмерения> _единицаИзмеренияДозировкиDs;
        public IDataSource<string> ЕдиницаИзмеренияДозировкиКодОКЕИ { get; private set; }

        public IDataSource<decimal> ЗначениеДозировки { get; private set; }

        public IDataSource<string> НомерРегУдостоверения { get; private set; }

        public IDataSource<string> ВладелецРегУдостоверения { get; private set; }

        public IDataSource<string> Производитель { get; private set; }

        public IDataSource<string> ПолнаяФормаДозировки { get; private set; }

        /// <summary>
        /// Kept as the concrete type so the constructor can call InitValues and SetDefault; Страна
        /// exposes the same object as a plain data source.
        /// </summary>
        private ComboBoxEditDataSource<Страна> СтранаComboBoxDataSource;
        public IDataSource<Страна> Страна => СтранаComboBoxDataSource;

        public IDataSource<string> ПервичнаяУпаповка { get; private set; }

        public IDataSource<decimal> КолвоВПервичнойУпаковке { get; private set; }

        public IDataSource<decimal?> SumaryPackagingQuantity { get; private set; }

        public IDataSource<int> КолвоВоВторичнойУпаковке { get; private set; }

        public IDataSource<string> КомплектностьУпаковки { get; private set; }

        public IDataSource<string> ПричинаИзмененияCode { get; private set; }

        /// <summary>
        /// Kept so the code-to-item mapping in ПричинаИзмененияCode can search the same items the
        /// combo shows.
        /// </summary>
        private readonly List<ПричинаИзмененияЛП> _причиныИзмененияЛП;
        private readonly ComboDataSource<ПричинаИзмененияЛП> _comboDataSourceПричина;

        /// <summary>
        /// The setter of ЕдиницаИзмеренияДозировкиКодОКЕИ reads this field when it is called, so it
        /// depends on the assignment at the end of the constructor.
        /// </summary>
        private readonly OkeiService _okeiService;

        #endregion


        #region Еис

        private bool загруженоИзЕис;

        /// <summary>
        /// Read only inside SetЗагруженоИзЕисMode, so changing it later has no effect on the
        /// refresh button until that method runs again.
        /// </summary>
        public bool AllowОбновлятьИнформациюИзСправочника { get; set; } = true;

        #endregion


        #region Events

        /// <summary>
        /// Both events start with an empty delegate, so raising them needs no null check.
        /// </summary>
        public event EventHandler Редактировать = delegate { };

        public event EventHandler ОбновитьИнформациюИзСправочника = delegate { };

        #endregion

        #region Constructors

        public ЛекарственныйПрепарат4КонтрактEditView(
            Func<IList<Страна>> страныProvider,
            Func<TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>, bool, IDataSource<ЕдиницаИзмерения>> createЕдиницаИзмеренияController,
            OkeiService okeiService)
        {
            // Must come first, because every data source below wraps a control that this call
            // creates.
            InitializeComponent();

            _единицаИзмеренияДозировкиDs = createЕдиницаИзмеренияController(единицаИзмеренияLookupControl, true);
            // Getter yields null when no unit is selected; setter looks the unit up by its OKEI
            // code through the service.
            ЕдиницаИзмеренияДозировкиКодОКЕИ = new LambdaDataSource<string>(
                () => _единицаИзмеренияДозировкиDs.Value?.КодОКЕИ,
                x => _единицаИзмеренияДозировкиDs.Value = _okeiService.FindЕдиницаИзмерения(x));

            ВнешнийКодМНН = new StringDataSourceEx(textEditВнешнийКодМНН);
            ВнешнийКодТН = new StringDataSourceEx(textEditВнешнийКодТН);
            КодМНН = new StringDataSourceEx(textEditКодМНН);
            КодТН = new StringDataSourceEx(textEditКодТН);
            МНН = new StringDataSourceEx(textEditМНН);
            IsЖНВЛП = new CheckEditDataSource(checkEditЖНВЛП);
            ТорговоеНаименование = new StringDataSourceEx(textEditТорговоеНаименование);
            ЛекарственнаяФорма = new StringDataSourceEx(textEditЛекарственнаяФорма);

            // NotNull(0) turns the nullable decimal source into the non-nullable decimal the
            // interface declares, passing 0.
            ЗначениеДозировки = new DecimalDataSource(textEditЗначениеДозировки).NotNull(0);

            НомерРегУдостоверения = new StringDataSourceEx(textEditНомерРегУдостоверения);
            ВладелецРегУдостоверения = new StringDataSourceEx(textEditВладелецРегУдостоверения);
            Производитель = new StringDataSourceEx(textEditПроизводитель);

            // The list is sorted by name before loading, and the default country is picked from
            // this sorted list.
            var страны = страныProvider().OrderBy(x => x.Наименование).ToList();
            СтранаComboBoxDataSource = new ComboBoxEditDataSource<Страна>(странаПроизводителяComboBoxEdit, true);
            СтранаComboBoxDataSource.InitValues(страны);
            СтранаComboBoxDataSource.SetDefault(страны.РоссийскаяФедерация());


            ПервичнаяУпаповка = new StringDataSourceEx(textEditПервичнаяУпаковка);

            КолвоВПервичнойУпаковке = new DecimalDataSource(textEditКолвоВПервичнойУпаковке)
                .OnlyPositive()
                .Precision(11)
                .NotNull(0);

            // The summary field is not user-editable; its value comes only through
            // SumaryPackagingQuantity.
            textEditSumaryPQ.Properties.ReadOnly = true;
            DecimalDataSource sumaryPackagingQuantityDataSource;
            // The local keeps the concrete DecimalDataSource type for the SetVisibilityInfo call.
            // Without NotNull, the property stays decimal?.
            SumaryPackagingQuantity = sumaryPackagingQuantityDataSource = new DecimalDataSource(textEditSumaryPQ)
                .OnlyPositive()
                .Precision(11);
            // Ties the source to the layout item that SetSumaryPQVisibility toggles.
            sumaryPackagingQuantityDataSource.SetVisibilityInfo(() => layoutControlItemSummaryPackageQuantity.GetVisible());

            // The bounds match the NumericUpDown's designer Maximum of Int32.MaxValue.
            КолвоВоВторичнойУпаковке = new IntDataSource(textEditКолвоВоВторичнойУпаковке) { Max = Int32.MaxValue, Min = 0 };

            ПолнаяФормаДозировки = new StringDataSourceEx(textEditПолнаяФормаДозировки);
            КомплектностьУпаковки = new StringDataSourceEx(textEditКомплектностьУпаковки);

            _причиныИзмененияЛП = Costs.Decree.Dictionary.КлассификаторStandard.ПричиныИзмененияЛП.GetList().Cast<ПричинаИзмененияЛП>().ToList();
            _comboDataSourceПричина = new ComboDataSource<ПричинаИзмененияЛП>(cbПричина);
            _comboDataSourceПричина.Null();
            _comboDataSourceПричина.Items = _причиныИзмененияЛП;
            // Maps a selected item to its Код and a code back to the first item with that Код; an
            // unknown code yields null.
            ПричинаИзмененияCode = new DataSourceTransformer<ПричинаИзмененияЛП, string>(
                _comboDataSourceПричина,
                item => item?.Код,
                code => _причиныИзмененияЛП.FirstOrDefault(x => x.Код == code));

            // Re-raises the button click as the view's own event with the form as sender.
            simpleButtonОбновитьИнформациюИзСправочника.Click += (s, a) => ОбновитьИнформациюИзСправочника(this, EventArgs.Empty);
            // Toggles the hidden codes group. The form unfixes its size first so FixSize can pin
            // it to the new layout height.
            SetupExtendedMode(() =>
            {
                UnfixSize();
                layoutControlGroupКоды.SetVisible(!layoutControlGroupКоды.GetVisible());
                FixSize();
            });

            _okeiService = okeiService;
        }

        #endregion

        /// <summary>
        /// The item and its spacer share one row, so both are toggled together.
        /// </summary>
        public void SetSumaryPQVisibility(bool visible)
        {
            layoutControlItemSummaryPackageQuantity.SetVisible(visible);
            emptySpaceItemSummaryPackageQuantity.SetVisible(visible);
        }

        public void SetЗагруженоИзЕисMode(bool загруженоИзЕис)
        {
            this.загруженоИзЕис = загруженоИзЕис;

            UnfixSize();

            checkEditЖНВЛП.Properties.ReadOnly = загруженоИзЕис;
            textEditТорговоеНаименование.Properties.ReadOnly = загруженоИзЕис;
            textEditЛекарственнаяФорма.Properties.ReadOnly = загруженоИзЕис;

            // The lookup control is disabled rather than set read-only. The NumericUpDown is both
            // set read-only and disabled.
            единицаИзмеренияLookupControl.Enabled = !загруженоИзЕис;
            textEditЗначениеДозировки.Properties.ReadOnly = загруженоИзЕис;

            textEditНомерРегУдостоверения.Properties.ReadOnly = загруженоИзЕис;
            textEditВладелецРегУдостоверения.Properties.ReadOnly = загруженоИзЕис;

            textEditПроизводитель.Properties.ReadOnly = загруженоИзЕис;
            странаПроизводителяComboBoxEdit.Properties.ReadOnly = загруженоИзЕис;

            textEditПервичнаяУпаковка.Properties.ReadOnly = загруженоИзЕис;
            textEditКолвоВПервичнойУпаковке.Properties.ReadOnly = загруженоИзЕис;
            textEditКолвоВоВторичнойУпаковке.ReadOnly = загруженоИзЕис;
            textEditКомплектностьУпаковки.Properties.ReadOnly = загруженоИзЕис;

            textEditПолнаяФормаДозировки.Properties.ReadOnly = загруженоИзЕис;

            textEditКолвоВоВторичнойУпаковке.Enabled = !загруженоИзЕис;

            textEditМНН.Properties.ReadOnly = загруженоИзЕис;

            // The refresh button appears only when the data came from the reference and refreshing
            // is allowed.
            simpleButtonОбновитьИнформациюИзСправочника.Visible = загруженоИзЕис && AllowОбновлятьИнформациюИзСправочника;
            // The "loaded from reference" banner and the change-reason row are never visible
            // together.
            layoutControlItemЗагруженоИзСправочника.SetVisible(загруженоИзЕис);
            причинаИзмененияLayoutControlItem.SetVisible(!загруженоИзЕис);
            FixSize();
        }

        /// <summary>
        /// Sets both limits to an empty Size before a layout change; FixSize pins them again
        /// afterwards.
        /// </summary>
        private void UnfixSize()
        {
            MinimumClientSize = new Size();
            MaximumClientSize = MinimumClientSize;
        }

        /// <summary>
        /// Minimum equals maximum, which pins the client size. With the designer sizes, a 700×736
        /// layout and a 43-high button panel give 700×779.
        /// </summary>
        private void FixSize()
        {
            int h = rootLayoutControl.Height;
            MinimumClientSize = new Size(rootLayoutControl.Width, h + buttonPanel.Height);
            MaximumClientSize = MinimumClientSize;
        }

        protected override string EntityName => "Лекарственный препарат";

        /// <summary>
        /// Subscriptions go straight to the button's Click, so handlers receive the button, not the
        /// form, as sender.
        /// </summary>
        public event EventHandler AssignЛекарственныйПрепаратИзСправочника
        {
            add { simpleButtonЗаполнитьИзСправочника.Click += value; }
            remove { simpleButtonЗаполнитьИзСправочника.Click -= value; }
        }

        /// <summary>
        /// Any hyperlink in the banner raises Редактировать; the link's target is not checked.
        /// </summary>
        private void labelControlПривязка_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            Редактировать(this, EventArgs.Empty);
        }
    }
}
