/*
 * Exposes the procurement fields as typed data sources over the designer-built editors, and raises
 * events when the glyph buttons on the two registry-number editors are clicked. The constructor
 * must call InitializeComponent before anything else, because the layout groups and data sources
 * read designer fields. The plan-schedule and plan blocks are shown or hidden as groups of layout
 * items, and each block's getter reports the state of one item from its group. Init supplies the
 * validator used by the plan-schedule number source.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.UICommon;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.Utility;
using Mirivex.Controls.ControlWrappers;

namespace Costs.Presentation.Forms.Закупки.ИнфаОЗакупке
{
    public partial class ИнфоОЗакупкеPageControl : DevExpress.XtraEditors.XtraUserControl, IИнфоОЗакупкеPageControl
    {
        public ИнфоОЗакупкеPageControl()
        {
            InitializeComponent();
            // The ИКЗ item belongs to this group, so hiding the plan-schedule link also hides the
            // ИКЗ field.
            _пгLayouts = new[] { layoutControlItemСвязьСПГLabel, layoutControlItemСвязьСПГHint, emptySpaceItemСвязьСПГ, layoutControlItemНомерПГ, layoutControlItemНомерППГ, layoutControlItemНомерЗакупкиВПГ, layoutControlItemИКЗ, simpleSeparatorПГ };
            _пзLayouts = new[] { simpleSeparatorПЗ, layoutControlItemСвязьСПЗLabel, layoutControlItemНомерПЗ, layoutControlItemНомерЗакупкиВПЗ };

            InitDataSources();

            buttonEditРеестровыйНомерЗакупк.ButtonClick += (s, a) => РеестровыйНомерИзвещенияLinkClick(this, EventArgs.Empty);
            buttonEditРеестровыйНомерКонтракта.ButtonClick += (s, a) => РеестровыйНомерКонтрактаLinkClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Call this before the plan-schedule number is validated. The validator lambda reads this
        /// field at call time, so setting it after construction still takes effect.
        /// </summary>
        public void Init(Func<string, CheckResult> validateРеестровыйНомерПланаГрафикаЯвный)
        {
            _validateРеестровыйНомерПланаГрафикаЯвный = validateРеестровыйНомерПланаГрафикаЯвный;
        }

        public void SetИнформацияОМноголотовойЗакупкеVisible(bool visible)
        {
            layoutControlItemМноголотоваяЗакупка.SetVisible(visible);
            layoutControlItemНомерЛота.SetVisible(visible);
        }

        void InitDataSources()
        {
            РеестровыйНомерКонтракта = new StringDataSourceEx(buttonEditРеестровыйНомерКонтракта, null).Trim();
            НомерЗакупкиВРамкахППГ = new NullIntDataSource(textEditНомерЗакупкиВПГ);
            НомерПланаЗакупок = new StringDataSourceEx(textEditНомерПЗ, null);
            НомерЗакупкиВРамкахППЗ = new NullLongDataSource(textEditНомерЗакупкиВПЗ);

            // The value must be exactly 36 digits. For example, "123" or 35 digits followed by a
            // letter fails with the given message.
            ИКЗ = new StringDataSourceEx(textEditИКЗ, null).ValidateByRegex("^\\d{36}$", "ИКЗ должен состоять из 36 цифр.");
            РеестровыйНомерЗакупки = new StringDataSourceEx(buttonEditРеестровыйНомерЗакупк, null).Trim();
            НомерПозицииВПланГрафике = new StringDataSourceEx(textEditНомерППГ, null);
            РеестровыйНомерПланаГрафикаЯвный = new StringDataSourceEx(textEditНомерПГ, null)
                .Validate(v => _validateРеестровыйНомерПланаГрафикаЯвный(v));

            МноголотоваяЗакупка = new CheckEditDataSource(checkEditМноголотоваяЗакупка, false);
            НомерЛота = new NullIntDataSource(textEditНомерЛота);
        }

        internal void SetСвязьСПгVisible(bool visible)
        {
            foreach (var c in _пгLayouts)
                c.SetVisible(visible);
        }

        internal void SetСвязьСПзVisible(bool visible)
        {
            foreach (var c in _пзLayouts)
                c.SetVisible(visible);
        }

        /// <summary>
        /// Relies on SetСвязьСПгVisible toggling the whole group together, so one item stands for
        /// the group.
        /// </summary>
        public bool GetПгVisible()
        {
            return layoutControlItemНомерПГ.GetVisible();
        }

        /// <summary>
        /// Same idea for the plan block, read through its number item.
        /// </summary>
        public bool GetПзVisible()
        {
            return layoutControlItemНомерПЗ.GetVisible();
        }

    }
}
