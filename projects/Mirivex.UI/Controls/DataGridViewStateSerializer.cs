/*
 * Saves and restores DataGridView column widths and display order as plain text, one
 * "name,width,displayIndex" record per column, each ending with a tab. Deserialize matches records
 * to columns by name.
 */
using System;
using System.Windows.Forms;
using Mirivex.Controls.Config;

namespace Mirivex.Controls
{
    public class DataGridViewStateSerializer
    {
        public string Serialize(DataGridView dataGridView)
        {
            string state = string.Empty;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                // Two columns produce, for example, "Id,50,0\tName,120,1\t".
                state += $"{column.Name},{column.Width},{column.DisplayIndex}\t";
            }

            return state;
        }

        public void Deserialize(DataGridView dataGridView, string serializedState)
        {
            // RemoveEmptyEntries drops the empty piece after the trailing tab.
            var array = serializedState.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var state in array)
            {
                var parameters = state.Split(new[] { ',' });
                string columnName = parameters[0];
                // Records whose name matches no column are skipped, so older state still loads
                // after columns are removed.
                var column = dataGridView.Columns[columnName];
                if (column != null)
                {
                    column.Width = int.Parse(parameters[1]);
                    // The index is clamped to the last column, so state saved from a grid with
                    // more columns cannot set an out-of-range DisplayIndex.
                    column.DisplayIndex = Math.Min(int.Parse(parameters[2]), dataGridView.Columns.Count - 1);
                }
            }
        }
    }
}
