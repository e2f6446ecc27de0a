/*
 * Grid control for the positions of a 223 purchase plan. It validates its list, raises refresh,
 * multi-edit and copy-to-year events, and toggles named actions. Because it implements
 * ISynchronizeInvoke, callers on other threads can marshal calls onto the control's thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Costs.Domain.ПЗ223;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Presenters.Lists;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    public interface IПозицииПланаЗакупок223ListControl : IValidableListControl<ПозицияПланаЗакупок223>,
                                                          ISynchronizeInvoke
    {
        event EventHandler RefreshClick;
        event EventHandler РедактироватьНесколькоClick;
        event EventHandler СкопироватьНаДругойГодClick;
        /// <summary>
        /// Visibility, name and enabled state are set one action at a time through the same action
        /// enum.
        /// </summary>
        void SetActionVisibility(ПозицииПланаЗакупок223ListControlActions actions, bool visibility);
        void SetActionName(ПозицииПланаЗакупок223ListControlActions actions, string name);
        void SetActionEnabled(ПозицииПланаЗакупок223ListControlActions actions, bool enabled);
        void Invalidate();
        /// <summary>
        /// Read and write, so the caller can both check and change whether creating a notice is
        /// allowed.
        /// </summary>
        bool AllowCreateИзвещение { get; set; }

        ПозицияПланаЗакупок223 SelectedValue { get; }
        /// <summary>
        /// Returns only the items left after the grid's filtering, unlike the full list source.
        /// </summary>
        IList<ПозицияПланаЗакупок223> GetFilteredItems();
        /// <summary>
        /// Receives the year as a data source rather than a number, plus the module settings used
        /// to build the columns.
        /// </summary>
        void InitializeColumns(IDataSource<int> год, IModuleSettings settings);
    }
}
