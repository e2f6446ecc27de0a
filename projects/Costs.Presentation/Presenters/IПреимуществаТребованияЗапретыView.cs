/*
 * Extends the preferences and requirements view with Ограничения, handled the same way. A factory
 * call builds one control per item with a label. Show and hide toggle it, SetОграничение fills its
 * text, and two queries return the selected items and those holding a value. SetЗапретыVisible and
 * SortNestedRequirements act on the view as a whole.
 */
using System.Collections.Generic;
using Costs.Controls;
using Costs.Domain;
using Costs.Presentation.View.Controls;
using Mirivex.UICommon;
using System.Windows.Forms;
using Costs.Infrastructure;

namespace Costs.Presentation.Presenters
{
    public interface IПреимуществаТребованияЗапретыView : IПреференцииТребованияView, IAutoCompleteDataSourceContainer
    {
        void SetЗапретыVisible(bool visible);
        void SortNestedRequirements();
        IТребованиеControl Ограничение(Ограничения ограничение, string label);
        void ShowОграничение(Ограничения ограничения);
        void HideОграничение(Ограничения ограничения);
        void SetОграничение(Ограничения ограничение, string content);
        IEnumerable<RestrictionsInfo> GetSelectedОграничения();
        IEnumerable<RestrictionsInfo> GetОграниченияWithValue();
    }
}
