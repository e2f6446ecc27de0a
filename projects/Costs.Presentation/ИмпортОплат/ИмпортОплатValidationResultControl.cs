/*
 * Builds a tab control with three pages keyed by ИмпортОплатValidationResultControlPage. Each page
 * holds a list box, and the first two also hold a row of buttons that only raise events. pages
 * keeps every page for the control's lifetime, and hiddenPages records which are out of the tab
 * strip. SetPageVisible rebuilds the strip from both and sets switchingPages meanwhile, so
 * PageChanged is not raised during a rebuild. The three Set methods each clear their list and
 * refill it from the data given, treating null as empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Tools.Core.ИмпортОплат;
using DevExpress.XtraEditors;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Costs.Presentation.ИмпортОплат
{
    /// <summary>
    /// Result panel of payment import validation: the errors of the focused record (with the
    /// actions that mend them), the error counts over all records, and the save log, each on its
    /// own page.
    /// </summary>
    public class ИмпортОплатValidationResultControl : XtraUserControl, IИмпортОплатValidationResultControl
    {
        private readonly TabControl tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly Dictionary<ИмпортОплатValidationResultControlPage, TabPage> pages = new Dictionary<ИмпортОплатValidationResultControlPage, TabPage>();
        /// <summary>
        /// Always a subset of the keys of pages; pages itself never loses an entry.
        /// </summary>
        private readonly HashSet<ИмпортОплатValidationResultControlPage> hiddenPages = new HashSet<ИмпортОплатValidationResultControlPage>();

        /// <summary>
        /// IntegralHeight is off so the list fills its docked area exactly instead of snapping to
        /// whole rows.
        /// </summary>
        private readonly ListBox recordErrorsList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly ListBox allErrorsList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        /// <summary>
        /// Each log line joins all messages of a record, so lines can be wider than the list.
        /// </summary>
        private readonly ListBox saveLogList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };

        private readonly SimpleButton выбратьКонтрактButton = new SimpleButton { Text = "Выбрать контракт", AutoSize = true };
        private readonly SimpleButton найтиКонтрактButton = new SimpleButton { Text = "Открыть контракт", AutoSize = true };
        private readonly SimpleButton снятьОтметкуСДубликатовButton = new SimpleButton { Text = "Снять отметку с дубликатов", AutoSize = true };
        private readonly SimpleButton настроитьУникальныйКлючButton = new SimpleButton { Text = "Настроить уникальный ключ", AutoSize = true };
        private readonly SimpleButton обновитьВсеОшибкиButton = new SimpleButton { Text = "Обновить", AutoSize = true };

        /// <summary>
        /// True only while SetPageVisible rebuilds the tabs.
        /// </summary>
        private bool switchingPages;

        public event EventHandler ВыбратьКонтракт;
        public event EventHandler НайтиКонтракт;
        public event EventHandler НастроитьУникальныйКлюч;
        public event EventHandler СнятьОтметкуСДубликатов;
        public event ObjectHandler<ИмпортОплатValidationResultControlPage> PageChanged;
        public event EventHandler ОбновитьВсеОшибки;

        public ИмпортОплатValidationResultControl()
        {
            var recordButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            recordButtons.Controls.AddRange(new Control[] { выбратьКонтрактButton, найтиКонтрактButton, снятьОтметкуСДубликатовButton, настроитьУникальныйКлючButton });
            var allButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            allButtons.Controls.Add(обновитьВсеОшибкиButton);

            AddPage(ИмпортОплатValidationResultControlPage.FocusedRecord, "Ошибки текущей записи", recordErrorsList, recordButtons);
            AddPage(ИмпортОплатValidationResultControlPage.All, "Ошибки всех записей", allErrorsList, allButtons);
            AddPage(ИмпортОплатValidationResultControlPage.SaveLog, "Журнал сохранения", saveLogList);
            Controls.Add(tabControl);

            выбратьКонтрактButton.Click += (s, e) => ВыбратьКонтракт?.Invoke(this, EventArgs.Empty);
            найтиКонтрактButton.Click += (s, e) => НайтиКонтракт?.Invoke(this, EventArgs.Empty);
            снятьОтметкуСДубликатовButton.Click += (s, e) => СнятьОтметкуСДубликатов?.Invoke(this, EventArgs.Empty);
            настроитьУникальныйКлючButton.Click += (s, e) => НастроитьУникальныйКлюч?.Invoke(this, EventArgs.Empty);
            обновитьВсеОшибкиButton.Click += (s, e) => ОбновитьВсеОшибки?.Invoke(this, EventArgs.Empty);
            tabControl.SelectedIndexChanged += (s, e) =>
            {
                // SelectedTab is null when every page is hidden or while the tabs are cleared.
                if (switchingPages || tabControl.SelectedTab == null)
                    return;
                // The Tag set in AddPage maps the tab back to its page key.
                PageChanged?.Invoke(this, new ObjectEventArgs<ИмпортОплатValidationResultControlPage>((ИмпортОплатValidationResultControlPage)tabControl.SelectedTab.Tag));
            };
        }

        private void AddPage(ИмпортОплатValidationResultControlPage page, string caption, params Control[] controls)
        {
            // The Tag stores the page key for the SelectedIndexChanged handler.
            var tabPage = new TabPage(caption) { Tag = page };
            // Docked controls lay out in reverse order of addition, so the list goes in first.
            foreach (var control in controls)
                tabPage.Controls.Add(control);
            // Adding the same page twice would overwrite its entry here.
            pages[page] = tabPage;
            tabControl.TabPages.Add(tabPage);
        }

        public void ActivatePage(ИмпортОплатValidationResultControlPage page)
        {
            // A hidden page is not in the tabs and cannot be selected, so it is shown first; if it
            // is already visible, nothing changes.
            SetPageVisible(page, true);
            tabControl.SelectedTab = pages[page];
        }

        /// <summary>
        /// A hidden page is taken out of the tabs and put back in its own place when shown again.
        /// </summary>
        public void SetPageVisible(ИмпортОплатValidationResultControlPage page, bool visible)
        {
            // HashSet Add and Remove return false when nothing changes, so showing a visible page
            // or hiding a hidden one leaves the tabs untouched. Example: hiding SaveLog a second
            // time returns here.
            if (visible ? !hiddenPages.Remove(page) : !hiddenPages.Add(page))
                return;
            switchingPages = true;
            try
            {
                // Rebuilt in order of the page enum values rather than the order of showing, so a
                // page shown again returns to its own place.
                tabControl.TabPages.Clear();
                foreach (var pair in pages.Where(x => !hiddenPages.Contains(x.Key)).OrderBy(x => x.Key))
                    tabControl.TabPages.Add(pair.Value);
            }
            finally
            {
                // Reset in finally so that a failure during the rebuild does not leave PageChanged
                // suppressed.
                switchingPages = false;
            }
        }

        public void SetRecordValidation(ДокументОбОплатеDto record, ValidationResult validationResult)
        {
            // Cleared first, so a null record or result leaves the page empty.
            recordErrorsList.Items.Clear();
            if (record == null || validationResult == null)
                return;
            foreach (var item in validationResult.Errors)
                recordErrorsList.Items.Add(item.Message);
        }

        public void SetAllRecordValidation(IEnumerable<ErrorsStatistics> validationResult)
        {
            allErrorsList.Items.Clear();
            // Each line reads as the error's description, a colon and how many records have that
            // error.
            foreach (var statistics in validationResult ?? Enumerable.Empty<ErrorsStatistics>())
                allErrorsList.Items.Add($"{statistics.Error.GetDescription()}: {statistics.Count}");
        }

        public void SetSaveLog(IEnumerable<SaveActionResult> list)
        {
            saveLogList.Items.Clear();
            foreach (var result in list ?? Enumerable.Empty<SaveActionResult>())
            {
                // A result with no ValidationResult still gets a line, with nothing after the
                // colon.
                var errors = result.ValidationResult?.Errors.Select(x => x.Message) ?? Enumerable.Empty<string>();
                // The record is shown through its ToString, followed by its messages separated by
                // semicolons.
                saveLogList.Items.Add($"{result.ДокументОбОплатеDto}: {string.Join("; ", errors)}");
            }
        }
    }
}
