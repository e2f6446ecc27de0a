/*
 * Declares a configurable list control over CustomОтчетСМП223ЗакупкаDto rows. InitGrid sets up
 * columns from a ColumnBuilder, UpdateList fills the rows, and GetSelection returns the selected
 * ones. A Сумма source carries a decimal total. Each action in the enum below can be enabled or
 * hidden on its own, and the control raises events for open, refresh, add, remove, selection
 * change and sum editing.
 */
using System;
using System.Collections.Generic;

namespace Costs.Presentation.View.ListControls
{
    public interface ICustomОтчетСМП223ListControl : Mirivex.Controls.Config.IConfigurable
    {
        Mirivex.UICommon.IDataSource<decimal> Сумма { get; }

        string Caption { get; set; }

        string Description { get; set; }

        void InitGrid(Mirivex.Controls.GroupList.ColumnBuilder<Tools.Core.CustomОтчетСМП223ЗакупкаDto> columnBuilder);

        void UpdateList(IEnumerable<Tools.Core.CustomОтчетСМП223ЗакупкаDto> dtos);

        IList<Tools.Core.CustomОтчетСМП223ЗакупкаDto> GetSelection();

        void SetActionAccess(CustomОтчетСМП223ListControlActions action, bool enabled);

        void SetActionVisibility(CustomОтчетСМП223ListControlActions action, bool visible);

        event EventHandler OpenClicked;

        event EventHandler RefreshClicked;

        event EventHandler AddClicked;

        event EventHandler RemoveClicked;

        event EventHandler SelectionChanged;

        event EventHandler EditSum;
    }

    public enum CustomОтчетСМП223ListControlActions
    {
        /// <summary>
        /// Each action carries its display text in a Description attribute.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Обновить")]
        Refresh,

        [Mirivex.Clr.Standard.Description("Добавить закупки для учета")]
        Add,

        [Mirivex.Clr.Standard.Description("Не учитывать закупку")]
        Remove,

        [Mirivex.Clr.Standard.Description("Открыть")]
        Open
    }
}
