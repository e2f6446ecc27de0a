/*
 * Declares a configurable list control over CustomОтчетСМПЗакупкаDto rows. InitGrid builds the
 * columns, UpdateList replaces the shown rows, and GetSelection returns the picked ones, alongside
 * a decimal Сумма source. Actions are enabled and shown per member of the enum below. Open,
 * refresh, add, remove, selection and sum-edit events let a presenter react.
 */
using System;
using System.Collections.Generic;

namespace Costs.Presentation.View.ListControls
{
    public interface ICustomОтчетСМПListControl : Mirivex.Controls.Config.IConfigurable
    {
        Mirivex.UICommon.IDataSource<decimal> Сумма { get; }

        string Caption { get; set; }

        string Description { get; set; }

        void InitGrid(Mirivex.Controls.GroupList.ColumnBuilder<Tools.Core.CustomОтчетСМПЗакупкаDto> columnBuilder);

        void UpdateList(IEnumerable<Tools.Core.CustomОтчетСМПЗакупкаDto> dtos);

        IList<Tools.Core.CustomОтчетСМПЗакупкаDto> GetSelection();

        void SetActionAccess(CustomОтчетСМПListControlActions action, bool enabled);

        void SetActionVisibility(CustomОтчетСМПListControlActions action, bool visible);

        event EventHandler OpenClicked;

        event EventHandler RefreshClicked;

        event EventHandler AddClicked;

        event EventHandler RemoveClicked;

        event EventHandler SelectionChanged;

        event EventHandler EditSum;
    }

    public enum CustomОтчетСМПListControlActions
    {
        /// <summary>
        /// Display texts sit in Description attributes and match the 223 variant member for member.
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
