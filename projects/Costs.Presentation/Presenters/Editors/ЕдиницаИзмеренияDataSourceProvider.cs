/*
 * Delegate that picks a ЕдиницаИзмерения data source from two flags, этоЛекарства and
 * выбранЛекарственныйПрепарат.
 */
using Costs.Domain.ReadonlyСправочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Editors
{
    public delegate IDataSource<ЕдиницаИзмерения> ЕдиницаИзмеренияDataSourceProvider(bool этоЛекарства, bool выбранЛекарственныйПрепарат);
}
