using JetBrains.Annotations;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// When Run returns null the caller must not save anything.
    /// </summary>
    public interface ICustomizableImportFromExcelPresenter<T> where T : new()
    {
        /// <summary>
        /// Настроить привязку, запустить валидацию. Если ошибок нет -
        /// вернуть выбранные записи, которые можно будет сохранить
        /// (или не выбранные записи в случае вызова IgnoreErrors).
        /// Либо вернуть null, если валидация была провалена.
        /// </summary>
        [CanBeNull]
        System.Collections.Generic.IList<T> Run();
    }
}
