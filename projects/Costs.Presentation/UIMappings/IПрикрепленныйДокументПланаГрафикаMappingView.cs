/*
 * Exposes a string Description and an AttachedFileInfo as data sources for one attached document.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IПрикрепленныйДокументПланаГрафикаMappingView
    {
        IDataSource<string> Description { get; }
        IDataSource<Domain.AttachedFileInfo> FileInfo { get; }
    }
}
