/*
 * Fetches the list of running instances from the server connection service and collapses it into
 * one grid row per machine and user pair, with a count of instances. The same LoadConnections
 * method runs when the form is first shown and again on each Refresh click. If the fetch fails,
 * the error is logged and shown in the red label, and the grid, empty label and total keep their
 * previous values.
 */
using Mirivex.Clr;
using Costs.Licensing;
using Costs.ServerControlCenter.ServiceInterfaces;
using Mirivex.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Costs.ServerControlCenter.Forms
{
    /// <summary>
    /// One grid row. The property names match the DataPropertyName values of the designer columns,
    /// so renaming a property silently empties its column.
    /// </summary>
    public class ConnectionInfo
    {
        public string MachineName { get; set; } = string.Empty;

        public string UserName { get; set; } = string.Empty;

        public int InstancesCount { get; set; }
    }

    public static class ConnectionsInfoMapper
    {
        public static IReadOnlyList<ConnectionInfo> Map(IList<ЗапущенныйЭкзмеплярRecord> connections)
        {
            // Grouping uses the exact, case-sensitive pair of names, and nulls are replaced only
            // after grouping, so a null name and an empty name form separate rows that both show
            // as blank. Example: records (A,u), (A,u), (B,v) give rows A/u with count 2 and B/v
            // with count 1, sorted by machine and then by user.
            return connections
                .GroupBy(x => new
                {
                    MachineName = x.MachineName,
                    UserName = x.UserName
                })
                .Select(x => new ConnectionInfo
                {
                    MachineName = x.Key.MachineName ?? string.Empty,
                    UserName = x.Key.UserName ?? string.Empty,
                    InstancesCount = x.Count()
                })
                .OrderBy(x => x.MachineName)
                .ThenBy(x => x.UserName)
                .ToList();
        }
    }

    public partial class ConnectionsForm : Form
    {
        private readonly ICostsServerConnectionService serverConnectionService;
        private readonly ILog log;

        public ConnectionsForm(ICostsServerConnectionService serverConnectionService, ILog log)
        {
            this.InitializeComponent();

            this.serverConnectionService = serverConnectionService;
            this.log = log;

            // Loading starts on Shown rather than in the constructor, so the window is already on
            // screen while the request runs.
            this.Shown += async (_, _) =>
            {
                await LoadConnections();
            };

            this.buttonRefresh.Click += async (_, _) =>
            {
                await LoadConnections();
            };

            this.buttonClose.Click += (_, _) =>
            {
                this.Close();
            };
        }

        private async Task LoadConnections()
        {
            // Refresh stays disabled while a load is running, so a second click cannot start an
            // overlapping load; the finally block re-enables it on every path.
            this.buttonRefresh.Enabled = false;
            this.labelError.Visible = false;

            try
            {
                IList<ЗапущенныйЭкзмеплярRecord> connections = await this.serverConnectionService.GetConnections();
                IReadOnlyList<ConnectionInfo> mappedConnections = ConnectionsInfoMapper.Map(connections);

                this.dataGridViewConnections.DataSource = mappedConnections;
                this.labelEmpty.Visible = mappedConnections.Count == 0;
                // The total is the sum of instance counts, not the row count. Example: rows with
                // counts 2 and 1 show 3.
                this.labelTotal.Text = $"Всего активных соединений: {mappedConnections.Sum(x => x.InstancesCount)}";
            }
            catch (Exception ex)
            {
                this.log.Error("Не удалось получить список активных подключений: {0}", ex);
                this.labelError.Text = "Не удалось получить список активных подключений. Проверьте работу локального сервера и повторите попытку.";
                this.labelError.Visible = true;
            }
            finally
            {
                this.buttonRefresh.Enabled = true;
            }
        }
    }
}
