/*
 * Writes each column that is not ignored as one Column element with its visibility, visible
 * position, width, sort order, sort index and group index, and reads such a string back onto the
 * same view. Both directions go through the Columns filter, so an ignored name only takes effect
 * for saves and restores made after IgnoreColumn. Restoring is lenient: blank or unparseable text
 * does nothing, unknown names are skipped and a missing attribute keeps the column's current
 * value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList
{
    /// <summary>
    /// Saves and restores the column setup of a grid view (visibility, order, width, sorting,
    /// grouping) as an XML string; columns named by IgnoreColumn are neither saved nor restored.
    /// </summary>
    internal class GridViewConfigSerializer
    {
        private readonly GridView _view;
        /// <summary>
        /// A set, so ignoring the same field name twice has no further effect.
        /// </summary>
        private readonly HashSet<string> _ignored = new HashSet<string>();

        public GridViewConfigSerializer(GridView view)
        {
            _view = view ?? throw new ArgumentNullException(nameof(view));
        }

        public void IgnoreColumn(string fieldName)
        {
            _ignored.Add(fieldName);
        }

        /// <summary>
        /// Evaluated on every use, so the ignore set is read at each save and restore.
        /// </summary>
        private IEnumerable<GridColumn> Columns => _view.Columns.Cast<GridColumn>().Where(c => !_ignored.Contains(c.FieldName));

        public string GetSerializedConfig()
        {
            var root = new XElement("GridViewConfig",
                Columns.Select(c => new XElement("Column",
                    new XAttribute("FieldName", c.FieldName),
                    new XAttribute("Visible", c.Visible),
                    new XAttribute("VisibleIndex", c.VisibleIndex),
                    new XAttribute("Width", c.Width),
                    new XAttribute("SortOrder", c.SortOrder),
                    new XAttribute("SortIndex", c.SortIndex),
                    new XAttribute("GroupIndex", c.GroupIndex))));
            // Produces a single line with no indentation, suited to storing as one config value.
            return root.ToString(SaveOptions.DisableFormatting);
        }

        public void ConfigureFromSerializedConfig(string config)
        {
            if (string.IsNullOrWhiteSpace(config))
                return;
            XElement root;
            try { root = XElement.Parse(config); }
            catch (System.Xml.XmlException) { return; } // a config of another format is ignored
            // ToDictionary throws if two remaining columns share a FieldName.
            var byName = Columns.ToDictionary(c => c.FieldName);
            // Entries are applied in ascending saved position, with a missing position sorting
            // first as -1, so assigning positions one at a time builds the saved order; saved
            // positions 2, 0, 1 are set in the order 0, 1, 2.
            foreach (var e in root.Elements("Column").OrderBy(x => (int?)x.Attribute("VisibleIndex") ?? -1))
            {
                // A missing FieldName becomes an empty string, and like any unknown name it is
                // skipped.
                if (!byName.TryGetValue((string)e.Attribute("FieldName") ?? "", out var c))
                    continue;
                c.Visible = (bool?)e.Attribute("Visible") ?? c.Visible;
                // Position is restored only for a column that is visible after the line above.
                if (c.Visible) c.VisibleIndex = (int?)e.Attribute("VisibleIndex") ?? c.VisibleIndex;
                c.Width = (int?)e.Attribute("Width") ?? c.Width;
                c.GroupIndex = (int?)e.Attribute("GroupIndex") ?? c.GroupIndex;
                c.SortIndex = (int?)e.Attribute("SortIndex") ?? c.SortIndex;
                // Null or unrecognised sort order text makes TryParse fail, and the column keeps
                // its current order.
                if (Enum.TryParse((string)e.Attribute("SortOrder"), out ColumnSortOrder order))
                    c.SortOrder = order;
            }
        }
    }
}
