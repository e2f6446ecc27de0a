/*
 * List control for ПозицияПланаГрафикаЗакупок rows that combines validation display and
 * value-object list behaviour. It also implements ISynchronizeInvoke, so callers on other threads
 * can marshal calls onto the control's thread. The presenter shows, renames and enables actions
 * keyed by ПозицииПланГрафика20ListControl.Actions. It builds columns from a year data source and
 * module settings, and supplies a delegate mapping a string and an int to a nullable decimal.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.ПГ20;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.View.ListControls;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Lists
{
    public interface IПозицииПланГрафика20ListControl :
        IValidableListControl<ПозицияПланаГрафикаЗакупок>,
        IValueObjectListView<ПозицияПланаГрафикаЗакупок>,
        IValidableListControlBehavior,
        System.ComponentModel.ISynchronizeInvoke
    {
        event EventHandler RefreshClick;
        event EventHandler РедактироватьНесколькоClick;
        event EventHandler СкопироватьНаДругойГодClick;

        void SetActionVisibility(ПозицииПланГрафика20ListControl.Actions actions, bool visibility);
        void SetActionName(ПозицииПланГрафика20ListControl.Actions actions, string name);
        void SetActionEnabled(ПозицииПланГрафика20ListControl.Actions actions, bool enabled);
        void Invalidate();
        bool AllowCreateИзвещение { get; set; }

        ПозицияПланаГрафикаЗакупок SelectedValue { get; }

        IList<ПозицияПланаГрафикаЗакупок> GetFilteredItems();

        void InitializeColumns(IDataSource<int> год, IModuleSettings settings);

        Func<string, int, decimal?> GetИспользованоФинОбеспечениеDelegate { get; set; }
    }
}
