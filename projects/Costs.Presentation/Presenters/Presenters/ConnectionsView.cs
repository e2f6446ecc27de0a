/*
 * Shows a non-modal window with labels for the server address, the server's machine and the
 * licensed workplace count, above a read-only grid of running instances. Data arrives only through
 * the Set methods and Fill, which overwrite what is shown; the view itself loads nothing. The
 * button just raises RefreshClick, and what happens next depends on whoever subscribes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Licensing;
using DevExpress.XtraEditors;
using Mirivex.Controls;

namespace Costs.Presentation.Presenters.Presenters
{
    /// <summary>
    /// The connections window: the server's address and instance, the clients connected to it and
    /// the licence's workplace limit; "Обновить" asks the presenter to reload.
    /// </summary>
    public class ConnectionsView : BaseView, IConnectionsView
    {
        private readonly LabelControl serviceUrlLabel = new LabelControl { Dock = DockStyle.Top };
        private readonly LabelControl serverInfoLabel = new LabelControl { Dock = DockStyle.Top };
        private readonly LabelControl maxWorkPlacesLabel = new LabelControl { Dock = DockStyle.Top };
        /// <summary>
        /// With AutoGenerateColumns off, only the four columns added in the constructor appear.
        /// </summary>
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };
        private readonly SimpleButton refreshButton = new SimpleButton { Text = "Обновить", Dock = DockStyle.Right, Width = 100 };

        public event EventHandler RefreshClick;

        public ConnectionsView()
        {
            Name = "ConnectionsView";
            Text = "Подключения";
            ClientSize = new Size(700, 400);
            StartPosition = FormStartPosition.CenterParent;

            // nameof ties each column's DataPropertyName to a record property, so renaming a
            // property keeps the binding.
            AddColumn(nameof(ЗапущенныйЭкзмеплярRecord.UserDomainName), "Домен");
            AddColumn(nameof(ЗапущенныйЭкзмеплярRecord.UserName), "Пользователь");
            AddColumn(nameof(ЗапущенныйЭкзмеплярRecord.MachineName), "Компьютер");
            AddColumn(nameof(ЗапущенныйЭкзмеплярRecord.SessionId), "Сеанс");

            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(refreshButton);
            Controls.Add(grid);
            Controls.Add(buttons);
            Controls.Add(maxWorkPlacesLabel);
            Controls.Add(serverInfoLabel);
            Controls.Add(serviceUrlLabel);
            // The Fill grid is brought to the front so it docks last and takes only the space the
            // labels and button panel leave.
            grid.BringToFront();

            // Listeners get the view as sender, not the button.
            refreshButton.Click += (s, e) => RefreshClick?.Invoke(this, EventArgs.Empty);
        }

        private void AddColumn(string property, string caption)
        {
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = caption });
        }

        public void SetMaxWorkPlaces(int? count)
        {
            // A null count blanks the label instead of showing a number.
            maxWorkPlacesLabel.Text = count.HasValue ? "Рабочих мест по лицензии: " + count.Value : string.Empty;
        }

        public void Fill(IList<ЗапущенныйЭкзмеплярRecord> list)
        {
            // The grid binds to a copy, so later changes to the passed list do not alter the rows;
            // null clears the grid.
            grid.DataSource = list == null ? null : new List<ЗапущенныйЭкзмеплярRecord>(list);
        }

        public void SetServerInfo(ЗапущенныйЭкзмеплярRecord serverInfo)
        {
            serverInfoLabel.Text = serverInfo == null ? "Сервер: нет сведений" : "Сервер: " + serverInfo.MachineName;
        }

        public void SetServiceUrl(string serviceUrl)
        {
            // A null url leaves just the prefix, because concatenating null adds nothing.
            serviceUrlLabel.Text = "Адрес сервера: " + serviceUrl;
        }
    }
}
