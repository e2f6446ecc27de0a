/*
 * Exposes НомерРасчетногоСчета, НомерЛицевогоСчета and БИК as string data sources, with no format
 * enforced by their type.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IПлатежныеРеквизитыMappingView
    {
        IDataSource<string> НомерРасчетногоСчета { get; }
        IDataSource<string> НомерЛицевогоСчета { get; }
        IDataSource<string> БИК { get; }
    }
}
