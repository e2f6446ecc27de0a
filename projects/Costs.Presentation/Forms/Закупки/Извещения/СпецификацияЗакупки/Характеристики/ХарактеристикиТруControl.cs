/*
 * Compact panel that summarises a characteristics collection with a count label and an info
 * tooltip, and edits it through a dialog. The collection lives in `_харs` and is exposed through
 * `DataSource`. Setting a value raises `ValueSet`, which redraws the label and tooltip. `Init`
 * must run before any value is set or the edit button is clicked, because the redraw and the edit
 * both call the delegates it stores. The height is fixed once, when the window handle is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Характеристики;
using DevExpress.XtraEditors;
using Mirivex.UICommon;
using DataSource = Mirivex.UICommon.LambdaDataSource<System.Collections.Generic.ICollection<Costs.Domain.Характеристики.ХарактеристикаОбъектаЗакупки>>;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    public partial class ХарактеристикиТруControl : XtraUserControl
    {
        private DataSource _характеристикиDs;
        private ICollection<ХарактеристикаОбъектаЗакупки> _харs;
        private Boolean _инструкцияХарактеристикиОбязательна;
        private ХарактеристикиVmEditorFactory _createХарактеристикиVmEditor;
        private Func<КлассификаторКода> _getКлассификаторKind;
        private Func<String> _getОкпд2OrКтруКод;

        public IDataSource<ICollection<ХарактеристикаОбъектаЗакупки>> DataSource => _характеристикиDs;

        public ХарактеристикиТруControl()
        {
            InitializeComponent();
            // Before the first set the getter returns null. After any set the collection is
            // non-null, because a null value is replaced by an empty list.
            _характеристикиDs = new DataSource(() => _харs, x => _харs = x ?? new List<ХарактеристикаОбъектаЗакупки>());
            _характеристикиDs.ValueSet += _характеристикиDs_ValueSet;

            HandleCreated += ХарактеристикиТруControl_HandleCreated;

            simpleButtonEdit.Click += SimpleButtonEdit_Click;
        }

        /// <summary>
        /// Stores the flag, editor factory and classifier/code getters. The getters are read on
        /// every refresh and every edit, so the current classifier and code are used each time.
        /// </summary>
        internal void Init(Boolean инструкцияХарактеристикиОбязательна, ХарактеристикиVmEditorFactory createХарактеристикиVmEditor, Func<КлассификаторКода> getКлассификаторKind, Func<String> getОкпд2OrКтруКод)
        {
            _инструкцияХарактеристикиОбязательна = инструкцияХарактеристикиОбязательна;
            _createХарактеристикиVmEditor = createХарактеристикиVmEditor;
            _getКлассификаторKind = getКлассификаторKind;
            _getОкпд2OrКтруКод = getОкпд2OrКтруКод;
        }

        internal void UpdateView() => UpdateView_();

        private void SimpleButtonEdit_Click(Object sender, EventArgs e)
        {
            var кодКтру = GetКодКтру();
            // The factory receives a КТРУ code only for the КТРУ classifier and null otherwise.
            var editor = _createХарактеристикиVmEditor(кодКтру, _getКлассификаторKind(), _инструкцияХарактеристикиОбязательна);
            var vm = new ХарактеристикиVm
            {
                Классификатор = _getКлассификаторKind(),
                КодКтруИлиОкпд = _getОкпд2OrКтруКод(),
                Характеристики = _характеристикиDs.Value,
            };

            // The editor is disposed whether or not the user confirms. On cancel the data source
            // is left untouched.
            using (editor)
            {
                if (editor.Edit(vm, out var @out))
                {
                    // The edited collection replaces the current one, and `FireValueChanged` then
                    // notifies subscribers of the change.
                    _характеристикиDs.Value = @out.Характеристики;
                    _характеристикиDs.FireValueChanged();
                }
            }
        }

        private String GetКодКтру()
        {
            if (_getКлассификаторKind() != КлассификаторКода.КТРУ)
                return null;

            return _getОкпд2OrКтруКод();
        }

        private void _характеристикиDs_ValueSet(Object sender, EventArgs e) => UpdateView_();

        /// <summary>
        /// Label and tooltip are built from the same filtered list, so their counts agree.
        /// </summary>
        private void UpdateView_()
        {
            var characteristics = GetFilteredХарактеристики();
            var tooltipText = GetОписаниеХарактеристик(characteristics, _getКлассификаторKind() == КлассификаторКода.КТРУ);
            SetTooltipText(tooltipText);
            SetLabelText(characteristics.Count, characteristics.Count(x => x.ЕстьЗначенияХарактеристик()));
        }

        /// <summary>
        /// Example: 5 shown characteristics with 4 having values gives "Всего характеристик: 5  /
        /// Характеристик со значениями: 4". Zero characteristics gives "Характеристик нет".
        /// </summary>
        private void SetLabelText(Int32 count, Int32 countСоЗначениями)
        {
            var text = count == 0
                ? "Характеристик нет"
                : $"Всего характеристик: {count}  /  Характеристик со значениями: {countСоЗначениями}";
            labelControlLeft.Text = text;
        }

        /// <summary>
        /// Relies on the first `SuperTip` item being the `ToolTipItem` created in
        /// `InitializeComponent`.
        /// </summary>
        private void SetTooltipText(String характеристикиTooltipText) => ((DevExpress.Utils.ToolTipItem)this.simpleButtonInfo.SuperTip.Items[0]).Text = характеристикиTooltipText;

        /// <summary>
        /// Entries with `ИзСправочника` are shown only for the КТРУ classifier, and all other
        /// entries are always shown. Example: under a non-КТРУ classifier, 3 entries with 1 from
        /// the catalogue yields 2.
        /// </summary>
        private ICollection<ХарактеристикаОбъектаЗакупки> GetFilteredХарактеристики()
        {
            var all = _характеристикиDs.Value;
            if (all == null)
                return Array.Empty<ХарактеристикаОбъектаЗакупки>();

            var showRef = _getКлассификаторKind() == КлассификаторКода.КТРУ;
            var filtered = all
                .Where(x => (x.ИзСправочника && showRef) || !x.ИзСправочника)
                .ToArray();
            return filtered;
        }

        private void ХарактеристикиТруControl_HandleCreated(Object sender, EventArgs e)
        {
            AdjustControlSize();
        }

        /// <summary>
        /// Equal minimum and maximum sizes lock the height. The zero width places no width limit in
        /// WinForms.
        /// </summary>
        private void AdjustControlSize()
        {
            var size = CalcPreferedSize();
            MaximumSize = size;
            MinimumSize = size;
        }

        /// <summary>
        /// The height is the taller of the label and the button's best height plus the control's
        /// vertical padding. The label is then padded evenly to centre it. Example: label 13,
        /// button 22, padding 0 gives h = 22 and pad = (22 − 13) / 2 = 4.
        /// </summary>
        private System.Drawing.Size CalcPreferedSize()
        {
            var lab = labelControlLeft.Size.Height;
            var btn = simpleButtonEdit.CalcBestSize().Height;
            var h = Math.Max(lab, btn) + Padding.Vertical + 00;

            var pad = (h - lab - Padding.Vertical) / 2;
            labelControlLeft.Padding = new Padding(0, pad, 0, pad);

            return new System.Drawing.Size(0, h);
        }

        /// <summary>
        /// Builds a total line followed by numbered entries joined by three spaces, using each
        /// entry's `ToString`. Entries with values come first, and the stable sort keeps their
        /// relative order within each group.
        /// </summary>
        private static String GetОписаниеХарактеристик(ICollection<ХарактеристикаОбъектаЗакупки> filtered, Boolean showRef)
        {
            if (filtered == null || filtered.Count == 0)
                return "Характеристик нет";

            var tooltipText = $"Всего характеристик: {filtered.Count}\r\n";
            filtered = filtered.OrderBy(x => x.ЕстьЗначенияХарактеристик() ? 0 : 1).ToArray();
            var us = filtered.Select((x, i) => $"{i + 1}) {x}");
            var result = tooltipText + String.Join("   ", us);
            return result;
        }
    }
}
