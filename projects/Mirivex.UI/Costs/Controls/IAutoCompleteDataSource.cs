/*
 * Contract a compact combo box works through to reach its data source. It exposes the hosting
 * control, the width and the tooltip position, and the tooltip cycle: set tooltips, refresh and
 * read them, announce them through ShowToolTip, and react to the index the user picks.
 */
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Costs.Controls
{
    /// <summary>
    /// Размывает связь между ComboboxCompact и его Datasource.
    /// </summary>
    public interface IAutoCompleteDataSource
    {
        Control Control { get; }
        String LocationName { get; set; }
        String AttributeName { get; }
        Int32 Width { get; }
        Point ToolTipLocation { get; }
        event ObjectHandler<IList<Object>> ShowToolTip;
        void SetToolTips(IEnumerable<Object> obj);
        IEnumerable<Object> UpdateAndGetToolTips();
        void OnToolTipSelect(object sender, ObjectEventArgs<int> eventArgs);
    }
}
