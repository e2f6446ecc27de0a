/*
 * A panel of three labelled text editors and a check box for the budget account. Each editor is
 * wrapped in an autocomplete string source, and a lambda data source over GetValue and SetValue
 * exposes all four values as one object. Reads check the predicate given to Init on every call.
 * Writes always reach the editors, and null clears them. Enumerating the control yields its three
 * autocomplete sources, so a container can reach them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Costs.Controls;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии
{
    /// <summary>
    /// The account for the application security paid into the budget: the administrator's ИНН, КПП and КБК, and
    /// whether the customer itself is the administrator. The three text fields offer their earlier entries
    /// (autocomplete). While the section is hidden (Init's predicate false) the value read back is null.
    /// </summary>
    public class AccountBudget : XtraUserControl, IAutoCompleteDataSourceContainer
    {
        /// <summary>
        /// Built anew by GetValue on each read, so changing a returned instance does not reach the
        /// editors.
        /// </summary>
        public class AccountBudgetData
        {
            public string ИНН { get; set; }
            public string КПП { get; set; }
            public string КБК { get; set; }
            public bool ЗаказчикЯвляетсяАдмином { get; set; }
        }

        private readonly TextEdit textEditИНН = new TextEdit { Name = "AccountBudgetИНН", Dock = DockStyle.Top };
        private readonly TextEdit textEditКПП = new TextEdit { Name = "AccountBudgetКПП", Dock = DockStyle.Top };
        private readonly TextEdit textEditКБК = new TextEdit { Name = "AccountBudgetКБК", Dock = DockStyle.Top };
        private readonly CheckEdit checkEditЗаказчикЯвляетсяАдмином = new CheckEdit { Dock = DockStyle.Top };
        private readonly AutoCompleteStringDataSource иннDataSource;
        private readonly AutoCompleteStringDataSource кппDataSource;
        private readonly AutoCompleteStringDataSource кбкDataSource;
        private readonly LambdaDataSource<AccountBudgetData> valueDataSource;
        /// <summary>
        /// Defaults to visible, so the value can be read even if Init is never called.
        /// </summary>
        private Func<bool> isVisible = () => true;

        public AccountBudget()
        {
            checkEditЗаказчикЯвляетсяАдмином.Properties.Caption = "Заказчик является администратором доходов бюджета";
            // Top-docked controls added later end up higher, so adding them in reverse shows, from
            // the top, the ИНН label and editor, then КПП, then КБК, and last the check box.
            Controls.Add(checkEditЗаказчикЯвляетсяАдмином);
            Controls.Add(textEditКБК);
            Controls.Add(new LabelControl { Text = "КБК", Dock = DockStyle.Top });
            Controls.Add(textEditКПП);
            Controls.Add(new LabelControl { Text = "КПП", Dock = DockStyle.Top });
            Controls.Add(textEditИНН);
            Controls.Add(new LabelControl { Text = "ИНН", Dock = DockStyle.Top });

            // The sources are created after the editors exist because each one wraps its editor's
            // text.
            иннDataSource = new AutoCompleteStringDataSource(textEditИНН);
            кппDataSource = new AutoCompleteStringDataSource(textEditКПП);
            кбкDataSource = new AutoCompleteStringDataSource(textEditКБК);
            // Reads of ValueDataSource go to GetValue and writes go to SetValue.
            valueDataSource = new LambdaDataSource<AccountBudgetData>(GetValue, SetValue);
        }

        public IDataSource<AccountBudgetData> ValueDataSource => valueDataSource;

        /// <summary>
        /// The predicate is stored, not evaluated, so later visibility changes take effect on the
        /// next read.
        /// </summary>
        public void Init(Func<bool> isVisible)
        {
            this.isVisible = isVisible;
        }

        private AccountBudgetData GetValue()
        {
            // A hidden section reports null even when its editors still hold text.
            if (!isVisible())
            {
                return null;
            }
            return new AccountBudgetData
            {
                ИНН = иннDataSource.Value,
                КПП = кппDataSource.Value,
                КБК = кбкDataSource.Value,
                ЗаказчикЯвляетсяАдмином = checkEditЗаказчикЯвляетсяАдмином.Checked
            };
        }

        private void SetValue(AccountBudgetData data)
        {
            // A null argument clears all three fields and unchecks the box through the
            // null-conditional reads.
            иннDataSource.Value = data?.ИНН;
            кппDataSource.Value = data?.КПП;
            кбкDataSource.Value = data?.КБК;
            checkEditЗаказчикЯвляетсяАдмином.Checked = data?.ЗаказчикЯвляетсяАдмином ?? false;
        }

        /// <summary>
        /// Yields the sources in the order ИНН, КПП, КБК. The check box has no autocomplete source
        /// and is not enumerated.
        /// </summary>
        public IEnumerator<IAutoCompleteDataSource> GetEnumerator()
        {
            yield return иннDataSource;
            yield return кппDataSource;
            yield return кбкDataSource;
        }

        /// <summary>
        /// The non-generic enumerator delegates to the generic one.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
