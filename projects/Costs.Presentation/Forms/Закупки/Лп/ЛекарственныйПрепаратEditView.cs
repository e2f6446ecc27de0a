/*
 * Edit form for one medicinal product record. The constructor wraps each editor from
 * InitializeComponent in a data source, and the IDataSource properties expose those sources, so
 * the caller reads and writes field values through them and not through the controls.
 * SetЗагруженоИзЕисMode switches the form between an editable state and a locked state with a
 * "loaded from reference" banner. Every change of layout visibility sits between UnfixSize and
 * FixSize, so the window is re-locked to the new layout height. The hyperlink and the two buttons
 * are surfaced to the caller as events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Costs.Presentation.Presenters.DataSources;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.Controls.Utility;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Costs.Decree.Dictionary;
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.Forms.Закупки.Лп
{
    public partial class ЛекарственныйПрепаратEditView : Mirivex.Controls.EditorView, IЛекарственныйПрепаратEditView, Costs.Presentation.UIMappings.IЛекарственныйПрепаратMappingView
    {
        public IDataSource<string> ВнешнийКодМНН { get; private set; }
        public IDataSource<string> ВнешнийКодТН { get; private set; }
        public IDataSource<string> МНН { get; private set; }
        public IDataSource<string> КодМНН { get; private set; }
        public IDataSource<bool> IsЖНВЛП { get; private set; }
        public IDataSource<string> ТорговоеНаименование { get; private set; }
        public IDataSource<string> КодТН { get; private set; }
        public IDataSource<string> ЛекарственнаяФорма { get; private set; }
        public IDataSource<string> ЕдиницаИзмеренияДозировкиКодОКЕИ { get; private set; }
        /// <summary>
        /// Unlike the neighbouring properties, this one is built by a factory the caller passes to
        /// the constructor, not created directly here.
        /// </summary>
        public IDataSource<ЕдиницаИзмерения> ЕдиницаИзмеренияДозировки { get; set; }

        public IDataSource<decimal> ЗначениеДозировки { get; private set; }
        public IDataSource<string> НомерРегУдостоверения { get; private set; }
        public IDataSource<string> ВладелецРегУдостоверения { get; private set; }
        public IDataSource<string> Производитель { get; private set; }
        public IDataSource<string> ПолнаяФормаДозировки { get; private set; }
        /// <summary>
        /// Exposes the combo data source itself, so the default country and item list set in the
        /// constructor apply to this property.
        /// </summary>
        public IDataSource<Страна> Страна => СтранаComboBoxDataSource;

        private ComboBoxEditDataSource<Страна> СтранаComboBoxDataSource;

        private readonly List<Costs.Decree.Dictionary.ПричинаИзмененияЛП> _причиныИзмененияЛП;
        private readonly ComboDataSource<Costs.Decree.Dictionary.ПричинаИзмененияЛП> _comboDataSourceПричина;
        /// <summary>
        /// Written by SetЗагруженоИзЕисMode alongside the read-only state of the editors.
        /// </summary>
        private bool загруженоИзЕис;

        public IDataSource<string> ПервичнаяУпаповка { get; private set; }
        public IDataSource<decimal> КолвоВПервичнойУпаковке { get; private set; }
        /// <summary>
        /// Nullable, unlike КолвоВПервичнойУпаковке, because no NotNull step is applied to its
        /// source; its editor is made read-only in the constructor.
        /// </summary>
        public IDataSource<decimal?>  SumaryPackagingQuantity { get; private set; }
        public IDataSource<int> КолвоВоВторичнойУпаковке { get; private set; }
        public IDataSource<string> КомплектностьУпаковки { get; private set; }
        public IDataSource< string> ПричинаИзмененияCode { get; private set; }

        public IDataSource<decimal?> Количество { get; private set; }

        public IDataSource<decimal?> КоэффициентКратности { get; private set; }

        /// <summary>
        /// Initialised with empty delegates so they can be raised without a null check when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler Редактировать = delegate { };
        public event EventHandler ОбновитьИнформациюИзСправочника = delegate { };

        /// <summary>
        /// Read only inside SetЗагруженоИзЕисMode, so changing it after that call does not affect
        /// the button until the mode is set again.
        /// </summary>
        public bool AllowОбновлятьИнформациюИзСправочника { get; set; } = true;

        public ЛекарственныйПрепаратEditView(
            Func<IList<Страна>> страныProvider,
            Func<TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>, bool, IDataSource<ЕдиницаИзмерения>> createЕдиницаИзмеренияController)
        {
            InitializeComponent();

            // Must run after InitializeComponent, because the factory receives the lookup control
            // that the designer code creates.
            ЕдиницаИзмеренияДозировки = createЕдиницаИзмеренияController(единицаИзмеренияLookupControl, true);

            ВнешнийКодМНН = new StringDataSourceEx(textEditВнешнийКодМНН);
            ВнешнийКодТН = new StringDataSourceEx(textEditВнешнийКодТН);
            КодМНН = new StringDataSourceEx(textEditКодМНН);
            КодТН = new StringDataSourceEx(textEditКодТН);
            МНН = new StringDataSourceEx(textEditМНН);
            IsЖНВЛП = new CheckEditDataSource(checkEditЖНВЛП);
            ТорговоеНаименование = new StringDataSourceEx(textEditТорговоеНаименование);
            ЛекарственнаяФорма = new StringDataSourceEx(textEditЛекарственнаяФорма);
            // NotNull(0) yields the non-nullable IDataSource<decimal> the property type needs,
            // with 0 standing in for an empty editor.
            ЗначениеДозировки = new DecimalDataSource(textEditЗначениеДозировки, defaultValue: 0).NotNull(0);;
            НомерРегУдостоверения = new StringDataSourceEx(textEditНомерРегУдостоверения);
            ВладелецРегУдостоверения = new StringDataSourceEx(textEditВладелецРегУдостоверения);
            Производитель = new StringDataSourceEx(textEditПроизводитель);

            // Countries are sorted by name before being loaded into the combo; the default is
            // picked from this same sorted list by the helper.
            var страны = страныProvider().OrderBy(x => x.Наименование).ToList();
            СтранаComboBoxDataSource = new ComboBoxEditDataSource<Страна>(странаПроизводителяComboBoxEdit, true);
            СтранаComboBoxDataSource.InitValues(страны);
            СтранаComboBoxDataSource.SetDefault(СписокСтранHelpers.РоссийскаяФедерация(страны));

            ПервичнаяУпаповка = new StringDataSourceEx(textEditПервичнаяУпаковка);
            // OnlyPositive and Precision(11) are applied before NotNull(0), and the result is
            // non-nullable like ЗначениеДозировки.
            КолвоВПервичнойУпаковке = new DecimalDataSource(textEditКолвоВПервичнойУпаковке, defaultValue: 0).OnlyPositive().Precision(11).NotNull(0);
            textEditSumaryPQ.Properties.ReadOnly = true;
            DecimalDataSource sumaryPackagingQuantityDataSource;
            // Kept in a typed local so SetVisibilityInfo can be called on it. The callback reads
            // the layout item's visibility at call time, so it follows SetSumaryPQVisibility.
            SumaryPackagingQuantity = sumaryPackagingQuantityDataSource = new DecimalDataSource(textEditSumaryPQ,defaultValue: 0).OnlyPositive().Precision(11);
            sumaryPackagingQuantityDataSource.SetVisibilityInfo(()=> layoutControlItemSummaryPackageQuantity.GetVisible());
            // Bounds 0..int.MaxValue match the Maximum given to this NumericUpDown in the designer
            // code.
            КолвоВоВторичнойУпаковке = new IntDataSource(textEditКолвоВоВторичнойУпаковке,0) {Max = int.MaxValue, Min = 0};
            ПолнаяФормаДозировки = new StringDataSourceEx(textEditПолнаяФормаДозировки);
            КомплектностьУпаковки = new StringDataSourceEx(textEditКомплектностьУпаковки);
            // The reason list is materialised once. The same list serves as the combo items and as
            // the lookup table for ПричинаИзмененияCode.
            _причиныИзмененияЛП = Costs.Decree.Dictionary.КлассификаторStandard.ПричиныИзмененияЛП.GetList().Cast<Costs.Decree.Dictionary.ПричинаИзмененияЛП>().ToList();
            _comboDataSourceПричина = new ComboDataSource<Costs.Decree.Dictionary.ПричинаИзмененияЛП>(cbПричина);
            _comboDataSourceПричина.Null();
            _comboDataSourceПричина.Items = _причиныИзмененияЛП;

            // Item to code: null maps to null, otherwise the item's Код. Code to item: the first
            // entry with an equal Код; for an unknown or null code, FirstOrDefault returns null.
            ПричинаИзмененияCode = new DataSourceTransformer<Costs.Decree.Dictionary.ПричинаИзмененияЛП, string>(_comboDataSourceПричина, item=>item==null ?(string)null : item.Код,
                code=> _причиныИзмененияЛП.FirstOrDefault(x=>x.Код == code ));

            Количество = new DecimalDataSource(textEditКоличество, defaultValue: 0).OnlyPositive().Precision(11);
            КоэффициентКратности = new DecimalDataSource(textEditКоэффициентКратности, defaultValue: 0).OnlyPositive().Precision(11);

            simpleButtonОбновитьИнформациюИзСправочника.Click += (s, a) => ОбновитьИнформациюИзСправочника(this, EventArgs.Empty);

            // The codes group starts hidden (Visibility Never in the designer code), and each
            // extended-mode toggle flips it. The resize calls around the toggle let the window
            // grow or shrink to fit.
            SetupExtendedMode(() =>
            {
                UnfixSize();
                layoutControlGroupКоды.SetVisible(!layoutControlGroupКоды.GetVisible());
                FixSize();
            });
        }

        /// <summary>
        /// The field and its spacer are toggled together, so hiding the row does not leave a stray
        /// empty item behind.
        /// </summary>
        public void SetSumaryPQVisibility(bool visible)
        {
            layoutControlItemSummaryPackageQuantity.SetVisible(visible);
            emptySpaceItemSummaryPackageQuantity.SetVisible(visible);
        }

        /// <summary>
        /// When true, the descriptive editors become read-only, the unit lookup and
        /// secondary-package counter are disabled, the banner shows and the reason combo hides;
        /// false reverses all of this. The update button shows only when both this flag and
        /// AllowОбновлятьИнформациюИзСправочника are true.
        /// </summary>
        public void SetЗагруженоИзЕисMode(bool загруженоИзЕис)
        {
            this.загруженоИзЕис = загруженоИзЕис;

            // Size limits are lifted before the visibility changes below and restored after them,
            // so FixSize measures the final layout.
            UnfixSize();

            checkEditЖНВЛП.Properties.ReadOnly = загруженоИзЕис;
            textEditТорговоеНаименование.Properties.ReadOnly = загруженоИзЕис;
            textEditЛекарственнаяФорма.Properties.ReadOnly = загруженоИзЕис;
            единицаИзмеренияLookupControl.Enabled = !загруженоИзЕис;
            textEditЗначениеДозировки.Properties.ReadOnly = загруженоИзЕис;
            textEditНомерРегУдостоверения.Properties.ReadOnly = загруженоИзЕис;
            textEditВладелецРегУдостоверения.Properties.ReadOnly = загруженоИзЕис;
            textEditПроизводитель.Properties.ReadOnly = загруженоИзЕис;
            странаПроизводителяComboBoxEdit.Properties.ReadOnly = загруженоИзЕис;
            textEditПервичнаяУпаковка.Properties.ReadOnly = загруженоИзЕис;
            textEditКолвоВПервичнойУпаковке.Properties.ReadOnly = загруженоИзЕис;
            textEditКолвоВоВторичнойУпаковке.ReadOnly = загруженоИзЕис;
            textEditКомплектностьУпаковки.Properties.ReadOnly = загруженоИзЕис;;
            textEditПолнаяФормаДозировки.Properties.ReadOnly = загруженоИзЕис;
            textEditКолвоВоВторичнойУпаковке.Enabled = !загруженоИзЕис;

            textEditМНН.Properties.ReadOnly = загруженоИзЕис;
            simpleButtonОбновитьИнформациюИзСправочника.Visible = загруженоИзЕис && AllowОбновлятьИнформациюИзСправочника;

            layoutControlItemЗагруженоИзСправочника.SetVisible(загруженоИзЕис);
            причинаИзмененияLayoutControlItem.SetVisible(!загруженоИзЕис);

            FixSize();
        }

        
        /// <summary>
        /// A default (zero) Size for both limits removes the size lock so the layout can resize
        /// freely.
        /// </summary>
        private void UnfixSize()
        {
            MinimumClientSize = default(Size);
            MaximumClientSize = MinimumClientSize;
        }

        /// <summary>
        /// Locks the client area to the layout size plus the button panel height. With the designer
        /// sizes, 700x784 plus a 43-high panel gives 700x827.
        /// </summary>
        private void FixSize()
        {
            var editHeight = rootLayoutControl.Height;
            MinimumClientSize = new Size(rootLayoutControl.Width, editHeight + buttonPanel.Height);
            MaximumClientSize = MinimumClientSize;
        }

        protected override string EntityName => "Лекарственный препарат";


        /// <summary>
        /// Handlers are attached straight to the button's Click, so they receive the button, not
        /// the view, as sender.
        /// </summary>
        public event EventHandler AssignЛекарственныйПрепаратИзСправочника
        {
            add { simpleButtonЗаполнитьИзСправочника.Click += value; }
            remove { simpleButtonЗаполнитьИзСправочника.Click -= value; }
        }

        /// <summary>
        /// Raises Редактировать for any hyperlink clicked in the banner; the link target in the
        /// event args is not checked.
        /// </summary>
        private void labelControlПривязка_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            Редактировать(this, EventArgs.Empty);
        }
    }
}
