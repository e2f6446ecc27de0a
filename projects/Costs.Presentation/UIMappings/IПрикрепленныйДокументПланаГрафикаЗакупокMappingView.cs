/*
 * Declares the same Description and FileInfo members as
 * IПрикрепленныйДокументПланаГрафикаMappingView, but as a separate interface.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IПрикрепленныйДокументПланаГрафикаЗакупокMappingView
    {
        IDataSource<string> Description { get; }
        IDataSource<Domain.AttachedFileInfo> FileInfo { get; }
    }
}
