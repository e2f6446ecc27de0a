/*
 * Describes an import property that refers to an entity. It carries its own scheme and a create
 * action, and can look the entity up in a repository or post it there.
 */
namespace Costs.Tools.ExcelImport
{
    public enum EntityCreateAction
    {
        NoAction, FindInRepository, CreateNew
    }

    public interface IEntityImportProperty : IImportProperty
    {
        IImportScheme Scheme { get; }

        EntityCreateAction CreateAction { get; }

        object FindInRepository(object item);

        void PostToRepository(object value);
    }
}
