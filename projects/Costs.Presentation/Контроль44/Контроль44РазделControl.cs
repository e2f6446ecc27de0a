/*
 * Shows one control section's money figures as a table of labels and clickable amounts. ShowValues
 * formats the amounts from a values object, works out what is left to buy or how much the limit
 * was exceeded, and hides the limit rows when they do not apply. Boolean properties switch
 * captions and row visibility; ShowValues reads НужноАНеМожно, можноИлиНужноText and Раздел, so
 * set those before calling it. Clicking an amount raises a matching event. ShowDrillDownPosition
 * marks one amount link with a background colour, and HideDrillDownPosition clears the mark.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Controls.Utility;

namespace Costs.Presentation.Контроль44
{
    using System.Drawing;

    using Mirivex.Controls;

    using ClientApiРаздел44 = Costs.ClientApi.Контроль44.Контроль44ЗначенияПодраздел;

    public partial class Контроль44РазделControl : XtraUserControl
    {
        /// <summary>
        /// Backing field for ПроводитсяVisible; the constructor sets it to true to match the
        /// designer, where the row is visible.
        /// </summary>
        private bool проводитсяVisible;
        /// <summary>
        /// Taken from linkВПланеГрафике right after InitializeComponent, before any link is marked.
        /// Every HideDrillDownPosition call resets a link's background to this colour.
        /// </summary>
        private Color NormalLinkBackColor;
        private string hintText;
        private bool учитываемыйОбъемAsLink;
        /// <summary>
        /// When true, the БезУчетаКбк setter hides both the "remaining to pay" row and the "paid"
        /// row.
        /// </summary>
        private bool безУчетаКбк;
        /// <summary>
        /// Picks which branch ShowValues uses to word and colour the remainder row.
        /// </summary>
        private bool нужноАНеМожно;
        private bool планируетсяКПроведениюАНеОстатокВПланеГрафике;

        /// <summary>
        /// The constructor sets this to red when it is empty. In "можно" mode it colours an
        /// overrun; in "нужно" mode it colours a positive amount still required.
        /// </summary>
        public Color ПревышениеColor { get; set; }
        /// <summary>
        /// Background for the marked drill-down link; the constructor defaults it to yellow.
        /// </summary>
        public Color PositionedLinkBackColor { get; set; }
        public string HintText
        {
            get
            {
                return hintText;
            }
            set
            {
                hintText = value;
                // Each set builds a new one-item tooltip and replaces the previous one on the hint
                // button.
                var superTip = new DevExpress.Utils.SuperToolTip();
                var superToolTipItemCaption = new DevExpress.Utils.ToolTipItem();
                superToolTipItemCaption.Text = value;
                superTip.Items.Clear();
                superTip.Items.Add(superToolTipItemCaption);
                hintButton.SuperTip = superTip;
                // The hint row is shown only for non-empty text, so null or "" hides the button.
                ControlHelper.SetVisible(layoutControlItemHint, !string.IsNullOrEmpty(value));
            }
        }

        /// <summary>
        /// Not stored anywhere: the getter compares the caption text. Any other code that changes
        /// labelControlTotalVolume.Text also changes what this property returns.
        /// </summary>
        public bool isSMP
        {
            get
            {
                return labelControlTotalVolume.Text == "Учитываемый объем";
            } 

            set
            {
                if (value)                
                    labelControlTotalVolume.Text = "Учитываемый объем";
                else                
                    labelControlTotalVolume.Text = "СГОЗ";
            }      
        }

        /// <summary>
        /// Caption for the remainder row. The НужноАНеМожно setter switches it, and ShowValues
        /// writes it into labelLabelЕщеМожно.
        /// </summary>
        string можноИлиНужноText = "Еще можно закупить";

        public Контроль44РазделControl()
        {            
            InitializeComponent();
            // The hint stays hidden until HintText receives a non-empty value.
            ControlHelper.SetVisible(layoutControlItemHint,false);
            isSMP = false;

            // This auto-property has no initializer, so here it still holds Color.Empty and the
            // yellow default is applied. Callers can override it after construction.
            if (PositionedLinkBackColor == Color.Empty)
            {
                PositionedLinkBackColor = Color.Yellow;
            }

            NormalLinkBackColor = linkВПланеГрафике.BackColor;

            if (ПревышениеColor == Color.Empty)
            {
                ПревышениеColor = Color.Red;
            }

            // Puts the link item into the same table column as the plain-label item (column 1).
            // Hiding one and showing the other then swaps them within the same cell. By default
            // the link form is shown.
            layoutControlItemLinkУчитываемыйОбъем.OptionsTableLayoutItem.ColumnIndex =
                layoutControlItemLabelУчитываемыйОбъем.OptionsTableLayoutItem.ColumnIndex;
            layoutControlItemLabelУчитываемыйОбъем.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            проводитсяVisible = true;

            linkВПланеГрафике.Appearance.LinkColor = ThemeHelper.GetHyperlinkColor();
            linkОплаченоСумма.Appearance.LinkColor = ThemeHelper.GetHyperlinkColor();
            linkОсталосьОплатить.Appearance.LinkColor = ThemeHelper.GetHyperlinkColor();
            linkУчитываемыйОбъем.Appearance.LinkColor = ThemeHelper.GetHyperlinkColor();
            linkПроводится.Appearance.LinkColor = ThemeHelper.GetHyperlinkColor();

            // Clears the designer placeholder texts so that no amounts appear before the first
            // ShowValues call.
            labelУчитываемыйОбъем.Text = "";
            labelВсегоМожноСумма.Text = "";
            labelВсегоЗакупокСумма.Text = "";
            linkВПланеГрафике.Text = "";
            linkПроводится.Text = "";
            linkОсталосьОплатить.Text = "";
            linkОплаченоСумма.Text = "";
            labelValueЕщёМожно.Text = "";
            linkУчитываемыйОбъем.Text = "";
            labelВсегоМожноПроцент.Text = "";
            labelВсегоЗакупокПроцент.Text = "";
        }

        #region Properties
        public bool УчитываемыйОбъемAsLink
        {
            get
            {
                return учитываемыйОбъемAsLink;
            }
            set
            {
                учитываемыйОбъемAsLink = value;

                // Exactly one of the two items is visible: the link when value is true, the plain
                // label otherwise.
                layoutControlItemLinkУчитываемыйОбъем.Visibility = value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemLabelУчитываемыйОбъем.Visibility = !value ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always: DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        public bool БезУчетаКбк
        {
            get
            {
                return безУчетаКбк;
            }
            set
            {
                безУчетаКбк = value;
                var layoutVisibility = !безУчетаКбк
                                           ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                           : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemLinkОсталосьОплатить.Visibility = layoutVisibility;
                layoutControlItemLabelОсталосьОплатить.Visibility = layoutVisibility;
                layoutControlItemLabelОплачено.Visibility = layoutVisibility;
                layoutControlItemLinkОплаченоСумма.Visibility = layoutVisibility;
            }
        }

        
        public bool НужноАНеМожно
        {
            get
            {
                return нужноАНеМожно;
            }
            set
            {
                нужноАНеМожно = value;
                if (нужноАНеМожно)
                {
                    можноИлиНужноText = "Еще нужно закупить";
                    labelLabelВсегоМожно.Text = "Всего нужно закупить";
                }
                else
                {
                    можноИлиНужноText = "Еще можно закупить";
                    labelLabelВсегоМожно.Text = "Всего можно закупить";
                }

                // The caption is rewritten only while it contains "Еще". A "Превышение" caption,
                // or an empty one left by a hidden-limit ShowValues call, stays until the next
                // ShowValues.
                if(labelLabelЕщеМожно.Text.Contains("Еще"))
                    labelLabelЕщеМожно.Text = можноИлиНужноText;
            }
        }

        #region Обертки над методами layoutControl1.ResumeLayout()/SuspendLayout() для вызова методов снаружи контрола

        /// <summary>
        /// Pairs with BeginUpdate so callers can batch several property changes into a single
        /// relayout. ShowValues suspends and resumes layout on its own.
        /// </summary>
        internal void EndUpdate()
        {
            this.layoutControl1.ResumeLayout(true);
        }
        internal void BeginUpdate()
        {
            this.layoutControl1.SuspendLayout();
        }
        #endregion

        public bool ПланируетсяКПроведениюАНеОстатокВПланеГрафике
        {
            get { return планируетсяКПроведениюАНеОстатокВПланеГрафике; }
            set
            {
                планируетсяКПроведениюАНеОстатокВПланеГрафике = value;
                // Only the caption changes; the link next to it still shows ОстатокВПланеГрафике.
                labelControlОстатокВПг.Text = value ? "Планируется к проведению" : "Остаток в плане-графике";
            }
        }

        public bool ПроводитсяVisible
        {
            get
            {
                return проводитсяVisible;
            }
            set
            {
                проводитсяVisible = value;

                layoutControlItemLabelПроводится.Visibility = проводитсяVisible
                                                                  ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                                  : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemLinkПроводится.Visibility = проводитсяVisible
                                                                 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                                 : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        public bool ОстатокВПланеГрафикеVisible
        {
            // Reads only the link item's visibility. The setter always changes the caption item
            // and the link item together.
            get { return this.layoutControlItemLinkВПланеГрафике.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
            set
            {
                this.layoutControlItemLabelОстатокВПг.Visibility = value
                                                                       ? DevExpress.XtraLayout.Utils.LayoutVisibility
                                                                             .Always
                                                                       : DevExpress.XtraLayout.Utils.LayoutVisibility
                                                                             .Never;
                this.layoutControlItemLinkВПланеГрафике.Visibility = value
                                                                         ? DevExpress.XtraLayout.Utils.LayoutVisibility
                                                                               .Always
                                                                         : DevExpress.XtraLayout.Utils.LayoutVisibility
                                                                               .Never;
            }
        }

        public bool СмпWarningVisible
        {
            get
            {
                return this.layoutControlItemСмпЕпWarning.Visibility ==
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            set
            {
                this.layoutControlItemСмпЕпWarning.Visibility = value
                                                                    ? DevExpress.XtraLayout.Utils.LayoutVisibility
                                                                          .Always
                                                                    : DevExpress.XtraLayout.Utils.LayoutVisibility
                                                                          .Never;
            }
        }
        #endregion

        public void ShowValues(ClientApiРаздел44 значения)
        {
            this.layoutControl1.SuspendLayout();
            // The same text goes to both the link and the plain label, so whichever one
            // УчитываемыйОбъемAsLink shows is current.
            this.linkУчитываемыйОбъем.Text = labelУчитываемыйОбъем.Text = FormatСумма(значения.УчитываемыйОбъем);
            this.linkВПланеГрафике.Text = FormatСумма(значения.ОстатокВПланеГрафике);
            this.labelВсегоЗакупокСумма.Text = FormatСумма(значения.ВсегоЗакупок);
            this.labelВсегоМожноСумма.Text = FormatСумма(значения.ОграничениеВсего);

            // The limit rows are hidden only when there is no percentage limit and Раздел is
            // ЗапросКотировок. Раздел must be assigned before this call.
            bool showControl = значения.ОграничениеПоПроценту || Раздел != Domain.Caculators.ТипКонтроляПо44фз.ЗапросКотировок;

            // Percent cells appear only for percentage limits; otherwise they are emptied and
            // hidden, leaving column 2 blank in those rows.
            if (значения.ОграничениеПоПроценту)
            {
                this.layoutControlItemВсегоЗакупокПроцент.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.labelВсегоЗакупокПроцент.Text = FormatПроцент(значения.ВсегоЗакупокПроцент);

                this.layoutControlItemВсегоМожноПроцент.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.labelВсегоМожноПроцент.Text = FormatПроцент(значения.ОграничениеВсегоПроцент);
            }
            else
            {
                this.layoutControlItemВсегоЗакупокПроцент.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.labelВсегоЗакупокПроцент.Text = string.Empty;

                this.layoutControlItemВсегоМожноПроцент.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.labelВсегоМожноПроцент.Text = string.Empty;
            }

            // Items 4 and 5 form the "total allowed" row; items 18 and 19 form the remainder row.
            this.layoutControlItem4.Visibility = showControl ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem5.Visibility = showControl ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem18.Visibility = showControl ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlItem19.Visibility = showControl ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // These three amounts are written whether or not the limit rows are shown.
            this.linkОплаченоСумма.Text = FormatСумма(значения.Оплачено);
            this.linkПроводится.Text = FormatСумма(значения.Проводится);
            this.linkОсталосьОплатить.Text = FormatСумма(значения.ОсталосьОплатить);
            // если контроль не отображается - дальше ничего не делаем
            if (!showControl)
            {
                // The remainder row is emptied and its colour reset. Layout must still be resumed
                // before returning, or layoutControl1 would stay suspended.
                this.labelLabelЕщеМожно.Text = string.Empty;
                this.labelValueЕщёМожно.Text = string.Empty;
                this.labelValueЕщёМожно.ForeColor = this.labelLabelЕщеМожно.ForeColor;

                this.layoutControl1.ResumeLayout(true);

                return;
            }
            if (!нужноАНеМожно)
            {
                // Example: a limit of 1000 and purchases of 1200 give diff = -200. The row then
                // reads "Превышение" with 200.00 in ПревышениеColor. A diff of exactly 0 counts as
                // "can still buy 0.00" in the normal colour.
                decimal diff = значения.ОграничениеВсего - значения.ВсегоЗакупок;
                if (diff >= 0.0M)
                {
                    this.labelValueЕщёМожно.Text = FormatСумма(diff);
                    this.labelLabelЕщеМожно.Text = можноИлиНужноText;
                    this.labelValueЕщёМожно.ForeColor = this.labelLabelЕщеМожно.ForeColor;
                }
                else
                {
                    labelValueЕщёМожно.Text = FormatСумма(-diff);
                    labelLabelЕщеМожно.Text = "Превышение";
                    labelValueЕщёМожно.ForeColor = ПревышениеColor;
                }
            }
            else
            {
                // In "нужно" mode a positive diff is an amount still required and is highlighted.
                // For example, 1000 - 700 shows 300.00 in ПревышениеColor. Any overrun is shown as
                // 0.00 in the normal colour.
                decimal diff = значения.ОграничениеВсего - значения.ВсегоЗакупок;
                if (diff >= 0.0M)
                {
                    this.labelValueЕщёМожно.Text = FormatСумма(diff);
                    this.labelLabelЕщеМожно.Text = можноИлиНужноText;
                    this.labelValueЕщёМожно.ForeColor = ПревышениеColor;
                }
                else
                {
                    this.labelValueЕщёМожно.Text = FormatСумма(0);
                    this.labelLabelЕщеМожно.Text = можноИлиНужноText;
                    this.labelValueЕщёМожно.ForeColor = this.labelLabelЕщеМожно.ForeColor;
                }
            }

            this.layoutControl1.ResumeLayout(true);
        }

        private string FormatПроцент(decimal? value)
        {
            // A missing percentage is shown as "?" rather than 0.
            if (!value.HasValue)
            {
                return "?";
            }
            return FormatПроцент(value.Value);
        }

        public event EventHandler УчитываемыйОбъемСмпValueClicked;
        public event EventHandler ВПланеГрафикеValueClicked;
        public event EventHandler ПроводитсяValueClicked;
        public event EventHandler ОсталосьОплатитьValueClicked;
        public event EventHandler ОплаченоValueClicked;

        private string FormatСумма(decimal value)
        {
            // N2 gives two decimals, with group and decimal separators from the current culture.
            // For example, 1234.5 becomes "1,234.50 р." under an invariant-style culture.
            return string.Format("{0:N2} р.", value);
        }

        private string FormatПроцент(decimal value)
        {
            // The value is a fraction: 0.153 is multiplied by 100 and shown as "15.30 %", with the
            // current culture's separators.
            return string.Format("{0:N2} %", value * 100);
        }

        public string HeaderText
        {
            get { return this.labelHeader.Text; }
            set { this.labelHeader.Text = value; }
        }

        public string SubheaderText
        {
            get { return this.labelSubheader.Text; }
            set { this.labelSubheader.Text = value; }
        }
        /// <summary>
        /// Read by ShowValues to decide whether the limit rows are visible.
        /// </summary>
        public Domain.Caculators.ТипКонтроляПо44фз Раздел { get; set; }

        private void linkВПланеГрафике_LinkClicked(object sender, EventArgs e)
        {
            FireEvent(this.ВПланеГрафикеValueClicked);
        }

        /// <summary>
        /// The delegate is passed in as a parameter, so the null check and the call see the same
        /// value. The event args are always null, so handlers must not read e.
        /// </summary>
        private void FireEvent(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, null);
            }
        }

        private void linkУчитываемыйОбъем_LinkClicked(object sender, EventArgs e)
        {
            this.FireEvent(this.УчитываемыйОбъемСмпValueClicked);
        }

        private void linkПроводится_LinkClicked(object sender, EventArgs e)
        {
            this.FireEvent(this.ПроводитсяValueClicked);
        }

        private void linkОсталосьОплатить_LinkClicked(object sender, EventArgs e)
        {
            this.FireEvent(this.ОсталосьОплатитьValueClicked);
        }

        private void linkОплачено_LinkClicked(object sender, EventArgs e)
        {
            this.FireEvent(this.ОплаченоValueClicked);
        }

        /// <summary>
        /// Resets all five amount links to NormalLinkBackColor.
        /// </summary>
        public void HideDrillDownPosition()
        {
            HideDrillDownPosition(linkВПланеГрафике);
            HideDrillDownPosition(linkПроводится);
            HideDrillDownPosition(linkОсталосьОплатить);
            HideDrillDownPosition(linkОплаченоСумма);
            HideDrillDownPosition(linkУчитываемыйОбъем);
        }

        void ShowDrillDownPosition(HyperlinkLabelControl link)
        {
            link.BackColor = PositionedLinkBackColor;
        }

        void HideDrillDownPosition(HyperlinkLabelControl link)
        {
            link.BackColor = NormalLinkBackColor;
        }

        public void ShowDrillDownPosition(DrillDownType drillDownType)
        {
            // Any earlier mark is cleared first, so at most one link is marked. An unknown type
            // still clears the marks before the exception is thrown.
            this.HideDrillDownPosition();

            HyperlinkLabelControl link = null;
            switch (drillDownType)
            {
                case DrillDownType.ВПланеГрафике:
                    link = linkВПланеГрафике;
                    break;
                case DrillDownType.Проводится:
                    link = linkПроводится;
                    break;
                case DrillDownType.ОсталосьОплатить:
                    link = linkОсталосьОплатить;
                    break;
                case DrillDownType.Оплачено:
                    link = this.linkОплаченоСумма;
                    break;
                case DrillDownType.УчитываемыйОбъемСмп:
                    link = this.linkУчитываемыйОбъем;
                    break;
                default:
                    throw new InvalidOperationException();
            }
            this.ShowDrillDownPosition(link);
        }

        /// <summary>
        /// Hidden from the designer's property grid. It exposes the "total purchases" amount label
        /// itself to outside code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Control СуммаControl
        {
            get { return labelВсегоЗакупокСумма; }
        }
    }
}
