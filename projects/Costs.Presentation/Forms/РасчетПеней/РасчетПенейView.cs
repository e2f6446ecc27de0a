/*
 * Edits the inputs of a penalty calculation and shows its result, acting as the view side of
 * IРасчетПенейView. Editing the price, the performed amount or the law raises РассчитатьNeeded.
 * Editing a date first raises that date's own event and then the same request. The presenter
 * answers by setting CalculationResult, FixedDate and CalculationFormula. All editor handlers
 * share the filling flag: loading Parameters silences them and raises one recalculation request at
 * the end. The last penalty sum shown is cached and handed back through Parameters.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Forms.РасчетПеней.Calculator;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.РасчетПеней
{
    /// <summary>
    /// Penalty calculator: contract price, the part performed, the overdue period and the law. Any
    /// change of the inputs asks the presenter to recalculate; the result shows the overdue days, the
    /// penalty and the key-rate periods used.
    /// </summary>
    public class РасчетПенейView : BaseView, IРасчетПенейView
    {
        private readonly CalcEdit ценаКонтрактаEdit = new CalcEdit { Dock = DockStyle.Top };
        private readonly CalcEdit фактическиИсполненоEdit = new CalcEdit { Dock = DockStyle.Top };
        private readonly DateEdit датаНачалаEdit = new DateEdit { Dock = DockStyle.Top };
        private readonly DateEdit датаКонцаEdit = new DateEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit законCombo = new ComboBoxEdit { Dock = DockStyle.Top };
        /// <summary>
        /// Hidden until FixedDate reports a start date that differs from the one entered.
        /// </summary>
        private readonly LabelControl fixedDateLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 36, Visible = false };
        private readonly LabelControl resultLabel = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 60 };
        private readonly MemoEdit formulaMemo = new MemoEdit { Dock = DockStyle.Top, Height = 70 };
        private readonly GridControl ratesGrid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView ratesView;
        private readonly SimpleButton сохранитьВКонтрактButton = new SimpleButton { Text = "Сохранить в контракт", Dock = DockStyle.Left, Width = 170 };
        private readonly LabelControl сохранитьПениLabel = new LabelControl
        {
            Text = "Карточка этой закупки открыта: сохраните пени в ней.", Dock = DockStyle.Left, AutoSize = false, Width = 320, Visible = false
        };
        private readonly Panel inputs = new Panel { Dock = DockStyle.Top, Height = 300 };
        /// <summary>
        /// Sum from the last CalculationResult or the last loaded Parameters. Parameters returns it
        /// as CуммаПеней, so it can lag behind the editors until the next result arrives.
        /// </summary>
        private decimal? суммаПеней;
        /// <summary>
        /// True while the Parameters setter writes the editors, so their change handlers raise
        /// nothing field by field.
        /// </summary>
        private bool filling;

        public event EventHandler OnFromDateChanged;
        public event EventHandler OnToDateChanged;
        public event EventHandler СтавкаЦбLinkClicked;
        public event EventHandler ПечатьClicked;
        public event EventHandler РассчитатьNeeded;
        public event EventHandler СохранитьВКонтрактClicked;

        public РасчетПенейView()
        {
            Name = "РасчетПенейView";
            Text = "Расчет пеней";
            ClientSize = new Size(640, 720);

            // Item order matters: index 1 is read and written as 223-ФЗ, and any other index as
            // 44-ФЗ.
            законCombo.Properties.Items.Add("44-ФЗ");
            законCombo.Properties.Items.Add("223-ФЗ");

            // Top-docked controls added later sit higher, so the fields are added bottom-up. On
            // screen the contract price comes first and the law last, with fixedDateLabel just
            // above the law.
            AddField("Закон", законCombo);
            inputs.Controls.Add(fixedDateLabel);
            AddField("Дата окончания просрочки", датаКонцаEdit);
            AddField("Дата начала просрочки", датаНачалаEdit);
            AddField("Фактически исполнено, р.", фактическиИсполненоEdit);
            AddField("Цена контракта, р.", ценаКонтрактаEdit);

            ratesView = new GridView(ratesGrid);
            ratesGrid.MainView = ratesView;
            ratesView.OptionsBehavior.Editable = false;
            // Columns bind by the property names of ПениCalculationDateRange, taken with nameof so
            // that renaming a property keeps the binding.
            ratesView.Columns.AddVisible(nameof(ПениCalculationDateRange.FromDate), "С");
            ratesView.Columns.AddVisible(nameof(ПениCalculationDateRange.ToDate), "По");
            ratesView.Columns.AddVisible(nameof(ПениCalculationDateRange.DaysInRange), "Дней");
            ratesView.Columns.AddVisible(nameof(ПениCalculationDateRange.UsedKeyRate), "Ключевая ставка");
            ratesView.Columns.AddVisible(nameof(ПениCalculationDateRange.Penalties), "Пени, р.");

            var ставкаЦбLink = new HyperlinkLabelControl { Text = "Ключевая ставка ЦБ РФ", Dock = DockStyle.Top };
            ставкаЦбLink.Click += (s, e) => СтавкаЦбLinkClicked?.Invoke(this, EventArgs.Empty);
            formulaMemo.Properties.ReadOnly = true;

            var печатьButton = new SimpleButton { Text = "Печать", Dock = DockStyle.Right, Width = 100 };
            печатьButton.Click += (s, e) => ПечатьClicked?.Invoke(this, EventArgs.Empty);
            сохранитьВКонтрактButton.Click += (s, e) => СохранитьВКонтрактClicked?.Invoke(this, EventArgs.Empty);
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
            buttons.Controls.Add(сохранитьПениLabel);
            buttons.Controls.Add(сохранитьВКонтрактButton);
            buttons.Controls.Add(печатьButton);

            // The Fill grid is added first, so it is laid out last and takes the space left over.
            // From the top the screen shows inputs, result, formula, link and grid, with the
            // buttons docked at the bottom.
            Controls.Add(ratesGrid);
            Controls.Add(ставкаЦбLink);
            Controls.Add(formulaMemo);
            Controls.Add(resultLabel);
            Controls.Add(inputs);
            Controls.Add(buttons);

            // Price, performed amount and law go through RaiseРассчитать, which drops the request
            // while filling. The date handlers below check filling themselves because they raise
            // their own date event before the request.
            ценаКонтрактаEdit.EditValueChanged += (s, e) => RaiseРассчитать();
            фактическиИсполненоEdit.EditValueChanged += (s, e) => RaiseРассчитать();
            законCombo.SelectedIndexChanged += (s, e) => RaiseРассчитать();
            датаНачалаEdit.EditValueChanged += (s, e) =>
            {
                if (filling) return;
                OnFromDateChanged?.Invoke(this, EventArgs.Empty);
                RaiseРассчитать();
            };
            датаКонцаEdit.EditValueChanged += (s, e) =>
            {
                if (filling) return;
                OnToDateChanged?.Invoke(this, EventArgs.Empty);
                RaiseРассчитать();
            };
        }

        /// <summary>
        /// The editor is added before its caption, so with Top docking the caption appears above
        /// the editor.
        /// </summary>
        private void AddField(string caption, Control editor)
        {
            inputs.Controls.Add(editor);
            inputs.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Top });
        }

        private void RaiseРассчитать()
        {
            if (!filling)
            {
                РассчитатьNeeded?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// An empty editor value, null or DBNull, becomes null; anything else is converted, so a
        /// boxed double 1500.5 gives 1500.5m.
        /// </summary>
        private static decimal? ToDecimal(object value)
        {
            return value == null || value is DBNull ? (decimal?)null : Convert.ToDecimal(value);
        }

        /// <summary>
        /// Any value that is not a DateTime, null included, reads as no date.
        /// </summary>
        private static DateTime? ToDate(object value)
        {
            return value is DateTime date ? date : (DateTime?)null;
        }

        public ПениCalculationResult CalculationResult
        {
            set
            {
                // Cached before the null check so that clearing the result also clears the sum
                // returned by Parameters.
                суммаПеней = value?.СуммаПеней;
                if (value == null)
                {
                    resultLabel.Text = "";
                    ratesGrid.DataSource = null;
                    return;
                }
                // N2 gives two decimals with the current culture's group separator, so 12345.6
                // shows as 12,345.60 under an English culture.
                resultLabel.Text = string.Format(
                    "Неисполненные обязательства: {0:N2} р.\r\nКоличество дней просрочки: {1}\r\nСумма пеней: {2:N2} р.",
                    value.НеисполненныеОбязательства, value.КоличествоДнейПросрочки, value.СуммаПеней);
                // The rates are copied into a list, so the grid shows them as they were at this
                // moment.
                ratesGrid.DataSource = value.КлючевыеСтавки.ToList();
            }
        }

        public РасчетПениViewParameters Parameters
        {
            // Built fresh from the editors on every read. A law index of -1, with nothing
            // selected, reads as 44-ФЗ.
            get => new РасчетПениViewParameters
            {
                ЦенаКонтракта = ToDecimal(ценаКонтрактаEdit.EditValue),
                ФактическиИсполнено = ToDecimal(фактическиИсполненоEdit.EditValue),
                ДатаНачалаПросрочки = ToDate(датаНачалаEdit.EditValue),
                ДатаКонцаПросрочки = ToDate(датаКонцаEdit.EditValue),
                ЗаконType = законCombo.SelectedIndex == 1 ? ПениCalculationЗаконType.Fz223 : ПениCalculationЗаконType.Fz44,
                CуммаПеней = суммаПеней
            };
            set
            {
                // Set before any editor is written so no change handler fires. It is reset in
                // finally so an exception while writing cannot leave the view silent.
                filling = true;
                try
                {
                    ценаКонтрактаEdit.EditValue = value?.ЦенаКонтракта;
                    фактическиИсполненоEdit.EditValue = value?.ФактическиИсполнено;
                    датаНачалаEdit.EditValue = value?.ДатаНачалаПросрочки;
                    датаКонцаEdit.EditValue = value?.ДатаКонцаПросрочки;
                    // A null value selects index 0, which the getter reads back as 44-ФЗ.
                    законCombo.SelectedIndex = value?.ЗаконType == ПениCalculationЗаконType.Fz223 ? 1 : 0;
                    суммаПеней = value?.CуммаПеней;
                }
                finally
                {
                    filling = false;
                }
                // One request for the whole load instead of one per field; OnFromDateChanged and
                // OnToDateChanged are not raised by loading.
                RaiseРассчитать();
            }
        }

        public bool FormEnabled
        {
            set
            {
                inputs.Enabled = value;
                // Disabling the form also disables the button, but enabling the form leaves the
                // button as it was; only SetСохранитьВКонтрактEnabled turns it back on.
                сохранитьВКонтрактButton.Enabled = value && сохранитьВКонтрактButton.Enabled;
            }
        }

        public ПениCalculatorFromDateFix FixedDate
        {
            set
            {
                // The note is hidden when there is no fix or when the start date was left
                // unchanged.
                if (value == null || value.FixedDate == value.OriginalDate)
                {
                    fixedDateLabel.Visible = false;
                    return;
                }
                // Shows the start date and the last day of the performance period, each before and
                // after the shift, as day.month.year.
                fixedDateLabel.Text = string.Format(
                    "Дата начала просрочки перенесена с {0:dd.MM.yyyy} на {1:dd.MM.yyyy} (последний день срока исполнения {2:dd.MM.yyyy} → {3:dd.MM.yyyy}).",
                    value.OriginalDate, value.FixedDate, value.LastPaymentDate, value.FixedLastPaymentDate);
                fixedDateLabel.Visible = true;
            }
        }

        public string CalculationFormula
        {
            get => formulaMemo.Text;
            set => formulaMemo.Text = value;
        }

        public void SetСохранитьВКонтрактEnabled(bool enabled)
        {
            сохранитьВКонтрактButton.Enabled = enabled;
        }

        public void SetСохранитьПениLayoutControlItemVisible(bool visible)
        {
            сохранитьПениLabel.Visible = visible;
        }

        public void SetСохранитьВКонтрактButtonText(string text)
        {
            сохранитьВКонтрактButton.Text = text;
        }
    }
}
