/*
 * Shows upload tasks in a read-only grid, with a toolbar above it and a detail panel below. Every
 * user action becomes a plain event for whoever drives the view, and the view holds no logic of
 * its own. The list comes in through FillList, and the selection is read from the focused row and
 * restored by task Id. The customer column gets its text from a provider that can be replaced. A
 * ten-second timer runs from Shown until FormClosed and raises TimerTick so the listener can
 * reload the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ИнтеграцияООС;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.ИсторияВыгрузокВЕис
{
    /// <summary>
    /// Upload history: the task list with its toolbar (refresh, manual XML sending, cancelling, all
    /// users), a refresh timer and the details of the selected task below the list.
    /// </summary>
    public class ИсторияВыгрузокView : BaseView, IИсторияВыгрузокView
    {
        private readonly GridControl grid = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView;
        private readonly UploadTaskDetailView detailView = new UploadTaskDetailView { Dock = DockStyle.Bottom, Height = 260 };
        private readonly Splitter splitter = new Splitter { Dock = DockStyle.Bottom };
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отменить выгрузку", AutoSize = true, Dock = DockStyle.Left };
        private readonly CheckEdit showAllUsersCheck = new CheckEdit { Text = "Задачи всех пользователей", AutoSize = true, Dock = DockStyle.Left };
        /// <summary>
        /// This is the Windows Forms timer, so Tick runs on the UI thread. 10000 ms means one tick
        /// every 10 seconds.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 10000 };
        /// <summary>
        /// The default provider returns null, so the customer column keeps the grid's own text
        /// until a provider is set.
        /// </summary>
        private Func<int, string> заказчикNameProvider = id => null;

        public event EventHandler RefreshClicked;
        public event EventHandler TimerTick;
        public event EventHandler XmlSenderClicked;
        public event EventHandler SelectionChanged;
        public event EventHandler CancelClicked;
        public event EventHandler ShowAllUsersClicked;

        public ИсторияВыгрузокView()
        {
            Name = "ИсторияВыгрузокView";
            Text = "История выгрузок в ЕИС";
            ClientSize = new Size(900, 600);

            gridView = new GridView(grid);
            grid.MainView = gridView;
            gridView.OptionsBehavior.Editable = false;
            // Columns are bound through nameof, so a renamed UploadTask property also renames the
            // bound field.
            gridView.Columns.AddVisible(nameof(UploadTask.Created), "Создана");
            gridView.Columns.AddVisible(nameof(UploadTask.ТипЗагрузки), "Тип документа");
            gridView.Columns.AddVisible(nameof(UploadTask.RequestDocumentName), "Документ");
            gridView.Columns.AddVisible(nameof(UploadTask.Заказчик), "Заказчик");
            gridView.Columns.AddVisible(nameof(UploadTask.UploadState), "Состояние");
            gridView.Columns.AddVisible(nameof(UploadTask.Modified), "Изменена");
            gridView.Columns.AddVisible(nameof(UploadTask.UserId), "Пользователь");
            gridView.CustomColumnDisplayText += (s, e) =>
            {
                // Only customer cells whose value is an int get new text. If the provider returns
                // null, the default text stays, so id 42 still shows as "42".
                if (e.Column.FieldName == nameof(UploadTask.Заказчик) && e.Value is int id)
                {
                    e.DisplayText = заказчикNameProvider(id) ?? e.DisplayText;
                }
            };
            gridView.FocusedRowChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);

            var refreshButton = new SimpleButton { Text = "Обновить", AutoSize = true, Dock = DockStyle.Left };
            var xmlSenderButton = new SimpleButton { Text = "Отправить XML вручную", AutoSize = true, Dock = DockStyle.Left };
            refreshButton.Click += (s, e) => RefreshClicked?.Invoke(this, EventArgs.Empty);
            xmlSenderButton.Click += (s, e) => XmlSenderClicked?.Invoke(this, EventArgs.Empty);
            cancelButton.Click += (s, e) => CancelClicked?.Invoke(this, EventArgs.Empty);
            showAllUsersCheck.CheckedChanged += (s, e) => ShowAllUsersClicked?.Invoke(this, EventArgs.Empty);

            // WinForms docks the last-added control first. Refresh therefore ends up leftmost,
            // followed by the XML button, Cancel and the checkbox.
            var toolbar = new Panel { Dock = DockStyle.Top, Height = 32, Padding = new Padding(4) };
            toolbar.Controls.Add(showAllUsersCheck);
            toolbar.Controls.Add(cancelButton);
            toolbar.Controls.Add(xmlSenderButton);
            toolbar.Controls.Add(refreshButton);

            // The grid fills whatever space is left after the toolbar, the detail panel and the
            // splitter take theirs, because it is added first and docked last.
            Controls.Add(grid);
            Controls.Add(splitter);
            Controls.Add(detailView);
            Controls.Add(toolbar);

            timer.Tick += (s, e) => TimerTick?.Invoke(this, EventArgs.Empty);
            // The timer ticks only while the form is open, so no TimerTick is raised before the
            // form is shown or after it is closed.
            Shown += (s, e) => timer.Start();
            FormClosed += (s, e) => timer.Stop();
        }

        public void SetCancelVisible(bool visible)
        {
            cancelButton.Visible = visible;
        }

        public UploadTask GetSelected()
        {
            return gridView.GetFocusedRow() as UploadTask;
        }

        public void SetSelected(UploadTask toSelect)
        {
            // A null task leaves the current focus unchanged.
            if (toSelect == null)
            {
                return;
            }
            // Matching by Id rather than by reference lets a task from an older list find its row
            // in a freshly filled list. If the Id is not found, focus stays where it was.
            var handle = gridView.LocateByValue(nameof(UploadTask.Id), toSelect.Id);
            if (handle != GridControl.InvalidRowHandle)
            {
                gridView.FocusedRowHandle = handle;
            }
        }

        public IUploadTaskDetailView DetailView => detailView;

        public void SetDetailViewVisibility(bool visible)
        {
            detailView.Visible = visible;
            // The splitter is hidden along with the panel so it does not sit alone at the bottom.
            splitter.Visible = visible;
        }

        public void FillList(IEnumerable<UploadTask> tasks)
        {
            // ToList reads the sequence once, here, so the grid binds to a fixed list instead of
            // re-running a lazy query.
            grid.DataSource = tasks.ToList();
        }

        public IValidationFailsView GetValidationFailsView()
        {
            return detailView.GetValidationFailsView();
        }

        public Func<int, string> ЗаказчикNameProvider
        {
            // A null value is replaced by a provider that returns null, so the display-text
            // handler never calls a null delegate.
            set => заказчикNameProvider = value ?? (id => null);
        }

        /// <summary>
        /// Read straight from the checkbox, so a listener of ShowAllUsersClicked already sees the
        /// new state.
        /// </summary>
        public bool ShowAllUsers => showAllUsersCheck.Checked;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is disposed only on the disposing path; the form closing only stops
                // it.
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
