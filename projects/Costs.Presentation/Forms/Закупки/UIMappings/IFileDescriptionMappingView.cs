/*
 * Exposes three bindable values for one attached file: a description string, the AttachedFileInfo
 * itself and a ТипПрикрепленногоФайла.
 */
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.UIMappings
{
    public interface IFileDescriptionMappingView
    {
        IDataSource<string> Description { get; }

        IDataSource<AttachedFileInfo> FileInfo { get; }

        IDataSource<ТипПрикрепленногоФайла> Тип { get; }
    }
}
