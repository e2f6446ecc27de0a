/*
 * A filter strip for the share-of-Russian-goods report. Its values are read through properties.
 * Changes are announced by events: FilterChanged for the customer, mode and flags, and
 * SelectedYearChanged for the year. Defaults are set before any handler is attached, so
 * construction raises no events. Init must be called once the strip sits on a form, because it
 * looks the form up as the lookup owner. Until Init runs there is no customer and customer changes
 * raise nothing. Shown then fills in the default customer if none is chosen.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using DevExpress.XtraEditors;
using Mirivex.Clr.Standard;
using Mirivex.Controls.DXLookupControls;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров
{
    /// <summary>
    /// The filter strip of the share-of-Russian-goods report: customer, reporting year, the report mode (law and
    /// appendix), "по спецификациям" and, in that mode, "только нуждающиеся в уточнении". Any change of the customer,
    /// mode or flags raises FilterChanged; a change of the year raises SelectedYearChanged.
    /// </summary>
    public class ДоляРоссийскихТоваровFilterControl : XtraUserControl
    {
        private readonly DXLookupControlЗаказчик заказчикLookup = new DXLookupControlЗаказчик { Width = 300 };
        private readonly SpinEdit годSpinEdit = new SpinEdit { Width = 70 };
        private readonly ComboBoxEdit режимComboBox = new ComboBoxEdit { Width = 260 };
        private readonly CheckEdit поСпецификациямCheckEdit = new CheckEdit { Width = 140 };
        /// <summary>
        /// The box starts hidden and is shown only through SetНуждаютсяВУточненииVisible.
        /// </summary>
        private readonly CheckEdit нуждаютсяВУточненииCheckEdit = new CheckEdit { Width = 200, Visible = false };
        /// <summary>
        /// This stays null until Init, and SelectedЗаказчик returns null meanwhile.
        /// </summary>
        private IDataSource<Заказчик> заказчик;

        public event EventHandler FilterChanged;
        public event EventHandler SelectedYearChanged;

        public ДоляРоссийскихТоваровFilterControl()
        {
            // The year is kept within 2000–2100 and starts at the current year.
            годSpinEdit.Properties.MinValue = 2000;
            годSpinEdit.Properties.MaxValue = 2100;
            годSpinEdit.Value = DateTime.Today.Year;
            // Disabling text entry means only the listed modes can be picked.
            режимComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // NotSpecified is left out, so the list holds only real modes in enum order.
            foreach (var режим in Enum.GetValues(typeof(ДоляРосТоваровРежим)).Cast<ДоляРосТоваровРежим>()
                         .Where(x => x != ДоляРосТоваровРежим.NotSpecified))
            {
                режимComboBox.Properties.Items.Add(new РежимItem(режим));
            }
            // The first listed mode is selected before the handlers below are attached, so no
            // FilterChanged fires here.
            режимComboBox.SelectedIndex = 0;
            поСпецификациямCheckEdit.Properties.Caption = "По спецификациям";
            нуждаютсяВУточненииCheckEdit.Properties.Caption = "Нуждаются в уточнении";

            var row1 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            row1.Controls.Add(new LabelControl { Text = "Заказчик" });
            row1.Controls.Add(заказчикLookup);
            row1.Controls.Add(new LabelControl { Text = "Отчетный год" });
            row1.Controls.Add(годSpinEdit);
            var row2 = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            row2.Controls.Add(new LabelControl { Text = "Режим" });
            row2.Controls.Add(режимComboBox);
            row2.Controls.Add(поСпецификациямCheckEdit);
            row2.Controls.Add(нуждаютсяВУточненииCheckEdit);
            // Both rows dock to the top. row2 is added first so that row1, added after it, docks
            // above it.
            Controls.Add(row2);
            Controls.Add(row1);

            // The year raises its own event and never raises FilterChanged.
            годSpinEdit.EditValueChanged += (s, e) => SelectedYearChanged?.Invoke(this, EventArgs.Empty);
            режимComboBox.SelectedIndexChanged += (s, e) => FilterChanged?.Invoke(this, EventArgs.Empty);
            поСпецификациямCheckEdit.CheckedChanged += (s, e) => FilterChanged?.Invoke(this, EventArgs.Empty);
            нуждаютсяВУточненииCheckEdit.CheckedChanged += (s, e) => FilterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Connects the customer list (the form the strip stands on is the lookup's owner).
        /// </summary>
        internal void Init(IUIFactory ui)
        {
            // FindForm finds the owner only once the strip is placed on a form; otherwise null is
            // passed as the owner.
            заказчик = ui.CreateЗаказчикLookupController(заказчикLookup, FindForm() as IView);
            заказчик.ValueChanged += (s, e) => FilterChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when the report window is first shown: the customer is set to its default.
        /// </summary>
        internal void Shown()
        {
            // The default is applied only when Init has run and no customer is chosen yet, so an
            // existing choice is kept.
            if (заказчик != null && заказчик.Value == null)
            {
                заказчик.ResetToDefault();
            }
        }

        public Заказчик SelectedЗаказчик => заказчик?.Value;

        public int ОтчетныйГод
        {
            // The spin value is cast to int, which drops any fraction.
            get => (int)годSpinEdit.Value;
            set => годSpinEdit.Value = value;
        }

        /// <summary>
        /// When no item is selected this yields NotSpecified.
        /// </summary>
        public ДоляРосТоваровРежим ДоляРосТоваровРежим =>
            (режимComboBox.SelectedItem as РежимItem)?.Режим ?? ДоляРосТоваровРежим.NotSpecified;

        public bool ПоСпецификациям => поСпецификациямCheckEdit.Checked;

        public bool ПоСпецификациямEnabled
        {
            get => поСпецификациямCheckEdit.Enabled;
            // Disabling the box does not clear its check, so ПоСпецификациям can still return
            // true.
            set => поСпецификациямCheckEdit.Enabled = value;
        }

        /// <summary>
        /// The second flag counts only together with the first. For example, if По спецификациям is
        /// off and the second box is on, this returns false. This holds even while the box is
        /// hidden.
        /// </summary>
        public bool НуждаютсяВУточнении => поСпецификациямCheckEdit.Checked && нуждаютсяВУточненииCheckEdit.Checked;

        public void SetНуждаютсяВУточненииVisible(bool visible)
        {
            // This changes visibility only and leaves the check state as it was.
            нуждаютсяВУточненииCheckEdit.Visible = visible;
        }

        private class РежимItem
        {
            public РежимItem(ДоляРосТоваровРежим режим)
            {
                Режим = режим;
            }

            public ДоляРосТоваровРежим Режим { get; }

            /// <summary>
            /// The combo shows each mode's description text.
            /// </summary>
            public override string ToString() => Режим.GetDescription();
        }
    }
}
