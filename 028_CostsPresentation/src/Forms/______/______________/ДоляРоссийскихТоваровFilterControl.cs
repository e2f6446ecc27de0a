using System;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Presentation.View;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров
{
    /// <summary>
    /// Filter panel of the share-of-Russian-goods report: customer and reporting year (the common year/customer
    /// filter), the law the report follows, "по спецификациям" (one row per specification instead of one per
    /// appendix code) and "нуждаются в уточнении" (only rows whose appendix code or name is blank), shown only
    /// when the rows are by specification. A change of the year raises SelectedYearChanged, any other change
    /// FilterChanged; neither is raised before Shown, so the values set while the report opens do not reload it.
    /// </summary>
    public class ДоляРоссийскихТоваровFilterControl : UserControl
    {
        private static readonly ДоляРосТоваровРежим[] Режимы =
        {
            ДоляРосТоваровРежим.ФЗ44,
            ДоляРосТоваровРежим.ФЗ223_12,
            ДоляРосТоваровРежим.ФЗ223_3,
        };

        private readonly ГодЗаказчикFilterControl годЗаказчикFilterControl = new ГодЗаказчикFilterControl { Dock = DockStyle.Left, Width = 520 };
        private readonly ComboBox режимComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly CheckBox поСпецификациямCheckBox = new CheckBox { Text = "По спецификациям", AutoSize = true };
        private readonly CheckBox нуждаютсяВУточненииCheckBox = new CheckBox { Text = "Нуждаются в уточнении", AutoSize = true, Visible = false };
        private bool нуждаютсяВУточненииVisible;
        private bool shown;

        public event EventHandler FilterChanged;
        public event EventHandler SelectedYearChanged;

        public ДоляРоссийскихТоваровFilterControl()
        {
            foreach (var режим in Режимы)
            {
                режимComboBox.Items.Add(new РежимItem(режим));
            }
            режимComboBox.SelectedIndex = 0;

            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.Add(new Label { Text = "Закон:", AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(режимComboBox);
            panel.Controls.Add(поСпецификациямCheckBox);
            panel.Controls.Add(нуждаютсяВУточненииCheckBox);
            Controls.Add(panel);
            Controls.Add(годЗаказчикFilterControl);

            годЗаказчикFilterControl.Год.ValueChanged += (s, e) => Raise(SelectedYearChanged);
            режимComboBox.SelectedIndexChanged += (s, e) => Raise(FilterChanged);
            поСпецификациямCheckBox.CheckedChanged += (s, e) => Raise(FilterChanged);
            нуждаютсяВУточненииCheckBox.CheckedChanged += (s, e) => Raise(FilterChanged);
        }

        public void Init(IUIFactory ui)
        {
            годЗаказчикFilterControl.Init(ui);
            годЗаказчикFilterControl.Заказчик.ValueChanged += (s, e) => Raise(FilterChanged);
        }

        /// <summary>
        /// From now on the changes raise their events.
        /// </summary>
        public void Shown()
        {
            shown = true;
        }

        public Заказчик SelectedЗаказчик => годЗаказчикFilterControl.Заказчик?.Value;

        public int ОтчетныйГод
        {
            get => годЗаказчикFilterControl.Год.Value;
            set => годЗаказчикFilterControl.Год.Value = value;
        }

        public ДоляРосТоваровРежим ДоляРосТоваровРежим => ((РежимItem)режимComboBox.SelectedItem).Режим;

        public bool ПоСпецификациям => поСпецификациямCheckBox.Checked;

        public bool ПоСпецификациямEnabled
        {
            get => поСпецификациямCheckBox.Enabled;
            set => поСпецификациямCheckBox.Enabled = value;
        }

        /// <summary>
        /// Counts only while the box is shown.
        /// </summary>
        public bool НуждаютсяВУточнении => нуждаютсяВУточненииVisible && нуждаютсяВУточненииCheckBox.Checked;

        public void SetНуждаютсяВУточненииVisible(bool visible)
        {
            нуждаютсяВУточненииVisible = visible;
            нуждаютсяВУточненииCheckBox.Visible = visible;
        }

        private void Raise(EventHandler handler)
        {
            if (shown)
            {
                handler?.Invoke(this, EventArgs.Empty);
            }
        }

        private sealed class РежимItem
        {
            public РежимItem(ДоляРосТоваровРежим режим)
            {
                Режим = режим;
            }

            public ДоляРосТоваровРежим Режим { get; }

            public override string ToString() => Режим.GetDescription();
        }
    }
}
